/*
 * Fires the same events that Program reads from input, then steps the engine and checks the
 * results. xUnit creates a new SceneTests, and so a new Scene, for each fact. Static state such as
 * the cursor is shared between facts. Step lengths are seconds at 60 frames each; for example,
 * 0.55 s runs 33 frames.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class SceneTests
{
    readonly Scene scene = new Scene();

    [Fact]
    public void HoverShowsThePanelAndPlaysTheSoundThenHides()
    {
        var hover = scene.hover;
        hover.OnPointerEnter(new PointerEventData());
        Assert.True(hover.HoverPanel.activeSelf && hover.Description.activeSelf && hover.Backdrop.activeSelf);
        Assert.True(hover.hoversfx.isPlaying);
        hover.OnPointerExit(new PointerEventData());
        Assert.False(hover.HoverPanel.activeSelf || hover.Description.activeSelf || hover.Backdrop.activeSelf);
    }

    [Fact]
    public void CarouselShiftsTheMarkerAndScalesOnlyTheStartBig()
    {
        var marker = scene.marker.transform;
        var big = new Vector3(0.1f, 0.1f, 1);
        var small = new Vector3(0.07f, 0.07f, 1);
        // Each shift moves the marker 1.8 along x, and only x 0 gives the big scale. Right gives
        // 1.8, two lefts then give -1.8, and one right returns to 0.
        Assert.Equal(new Vector3(0, -4, 0), marker.position);
        Assert.Equal(big, marker.localScale);
        scene.carousel.shiftright();
        Assert.Equal(new Vector3(1.8f, -4, 0), marker.position);
        Assert.Equal(small, marker.localScale);
        scene.carousel.shiftleft();
        scene.carousel.shiftleft();
        Assert.Equal(new Vector3(-1.8f, -4, 0), marker.position);
        Assert.Equal(small, marker.localScale);
        scene.carousel.shiftright();
        Assert.Equal(new Vector3(0, -4, 0), marker.position);
        Assert.Equal(big, marker.localScale);
    }

    [Fact]
    public void CursorTakesTheHandOverButtonsAndTheArrowElsewhere()
    {
        scene.cursor.OnButtonCursorEnter();
        Assert.Equal("hand", Cursor.texture.name);
        Assert.Equal(new Vector2(8, 2), Cursor.hotspot);
        scene.cursor.OnButtonCursorExit();
        Assert.Equal("arrow", Cursor.texture.name);
        Assert.Equal(new Vector2(0, 0), Cursor.hotspot);
    }

    [Fact]
    public void TargetFadesTheRingsAndTheBubbleInAndOut()
    {
        scene.target.gameObject.SendMessage("OnMouseEnter");
        // The icon takes its hover color at once, before any frame, while the rings need 0.5 s (30
        // frames) to reach theirs.
        Assert.Equal(scene.iconHoverColor, scene.icon.color);
        Engine.Step(0.5f);
        Assert.Equal(scene.ringHoverColors, System.Array.ConvertAll(scene.rings, ring => ring.color));
        Engine.Step(0.55f);
        Assert.True(scene.bubble.activeSelf);
        Assert.Equal(1, scene.bubbleGroup.alpha);
        scene.target.gameObject.SendMessage("OnMouseExit");
        Engine.Step(1.05f);
        Assert.Equal(scene.ringColors, System.Array.ConvertAll(scene.rings, ring => ring.color));
        Assert.Equal(0, scene.bubbleGroup.alpha);
        // After alpha has reached 0, the bubble is inactive only once another 0.5 s (30 frames)
        // has passed.
        Engine.Step(0.5f);
        Assert.False(scene.bubble.activeSelf);
    }

    [Fact]
    public void BubbleFadingInAgainDuringItsFadeOutStaysShown()
    {
        scene.target.gameObject.SendMessage("OnMouseEnter");
        Engine.Step(1.05f);
        scene.target.gameObject.SendMessage("OnMouseExit");
        // The pointer re-enters 0.3 s (18 frames) into the fade-out. Two seconds later the bubble
        // must still be shown, with alpha compared to two decimal places.
        Engine.Step(0.3f);
        scene.target.gameObject.SendMessage("OnMouseEnter");
        Engine.Step(2);
        Assert.True(scene.bubble.activeSelf);
        Assert.Equal(1, scene.bubbleGroup.alpha, 2);
    }
}
