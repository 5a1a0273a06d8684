/*
 * Builds by hand the objects an inspector would otherwise wire, one GameObject per script. Public
 * fields are assigned directly, and private serialized fields are filled by reflection through
 * Set. The renderers and colors kept in readonly fields let Program and the tests compare the
 * scripts' effects against the starting and hover values. The constructor ends by running one
 * engine frame, so every active script has had Start and one Update before any input.
 */
using System.Reflection;
using UnityEngine;

/// <summary>The scene as the inspector wires it: one object for each script.</summary>
public class Scene
{
    public readonly Hover hover;
    public readonly Meowtunesshift carousel;
    public readonly SpriteRenderer marker;
    public readonly mousehover cursor;
    public readonly targethover target;
    public readonly SpriteRenderer[] rings = new SpriteRenderer[4];
    public readonly Color[] ringColors = { new Color(1, 1, 1), new Color(0.8f, 0.8f, 0.8f), new Color(0.6f, 0.6f, 0.6f), new Color(0.4f, 0.4f, 0.4f) };
    public readonly Color[] ringHoverColors = { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1), new Color(1, 1, 0) };
    public readonly Color iconColor = new Color(0.5f, 0.5f, 0.5f), iconHoverColor = new Color(1, 0.5f, 0);
    public readonly SpriteRenderer icon;
    public readonly GameObject bubble = new GameObject("SpeechBubble");
    public readonly CanvasGroup bubbleGroup;

    public Scene()
    {
        hover = new GameObject("Project").AddComponent<Hover>();
        hover.hoversfx = hover.gameObject.AddComponent<AudioSource>();
        // The panel, description and backdrop start inactive, so they are shown only once the
        // Hover script turns them on.
        hover.HoverPanel = Hidden("HoverPanel");
        hover.Description = Hidden("Description");
        hover.Backdrop = Hidden("Backdrop");

        carousel = new GameObject("Carousel").AddComponent<Meowtunesshift>();
        marker = new GameObject("Marker").AddComponent<SpriteRenderer>();
        Set(carousel, "sprite", marker);
        carousel.bigScale = carousel.smallScale = new Vector3(0, 0, 1);

        cursor = new GameObject("Cursor").AddComponent<mousehover>();
        cursor.cursor_normal = new Texture2D { name = "arrow" };
        cursor.cursor_OnButton = new Texture2D { name = "hand" };
        cursor.onButtonCursorHotSpot = new Vector2(8, 2);

        target = new GameObject("Target").AddComponent<targethover>();
        string[] parts = { "outer", "middle", "inner", "center" };
        for (int i = 0; i < 4; i++)
        {
            rings[i] = new GameObject(parts[i] + "Ring").AddComponent<SpriteRenderer>();
            rings[i].color = ringColors[i];
            // Field names are built from the part, so for i = 0 the ring goes into
            // outerspriteRenderer, outeroriginalColor and outerhoverColor.
            Set(target, parts[i] + "spriteRenderer", rings[i]);
            Set(target, parts[i] + "originalColor", ringColors[i]);
            Set(target, parts[i] + "hoverColor", ringHoverColors[i]);
        }
        icon = new GameObject("Icon").AddComponent<SpriteRenderer>();
        icon.color = iconColor;
        Set(target, "icon", icon);
        Set(target, "iconColor", iconColor);
        Set(target, "iconhoverColor", iconHoverColor);

        bubbleGroup = bubble.AddComponent<CanvasGroup>();
        bubbleGroup.alpha = 0;
        var fade = bubble.AddComponent<fadeinandout>();
        Set(fade, "canvasGroup", bubbleGroup);
        Set(fade, "delaybeforeobjectbecomesdeactivated", 0.5f);
        // The bubble is made inactive before the first frame, and the engine skips behaviours on
        // inactive objects, so fadeinandout gets no Start or Update until the bubble is activated.
        bubble.SetActive(false);
        Set(target, "speechbubble", bubble);
        Set(target, "fadeinandOut", fade);

        new GameObject("Projects").AddComponent<ProjectsMove>();

        Engine.Step(1 / 60f);
    }

    static GameObject Hidden(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// Only instance fields that are not public are looked up. A misspelt or public name makes
    /// GetField return null, and SetValue then throws a NullReferenceException.
    /// </summary>
    static void Set(object component, string field, object value) =>
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
}
