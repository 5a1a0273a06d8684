/*
 * Turns each line from standard input into a pointer, button or mouse event on the scene's
 * scripts, or into a run of engine frames. After every known command it prints the state of the
 * hover panels, the marker, the cursor and the target.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;

var scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null)
{
    switch (line.Trim())
    {
        case "hover in": scene.hover.OnPointerEnter(new PointerEventData()); break;
        case "hover out": scene.hover.OnPointerExit(new PointerEventData()); break;
        case "left": scene.carousel.shiftleft(); break;
        case "right": scene.carousel.shiftright(); break;
        case "button in": scene.cursor.OnButtonCursorEnter(); break;
        case "button out": scene.cursor.OnButtonCursorExit(); break;
        case "target in": scene.target.gameObject.SendMessage("OnMouseEnter"); break;
        case "target out": scene.target.gameObject.SendMessage("OnMouseExit"); break;
        // The text after "wait " is parsed in the invariant culture, so "wait 0.5" gives 0.5 s,
        // which Engine.Step rounds to 30 frames; a wait whose number fails to parse falls to the
        // default case.
        case var wait when wait.StartsWith("wait ") && float.TryParse(wait[5..], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
            Engine.Step(seconds);
            break;
        default:
            Console.WriteLine("unknown input: " + line);
            // continue skips the state dump below, so unknown input prints only this message.
            continue;
    }
    var hover = scene.hover;
    Console.WriteLine($"hover: panel {hover.HoverPanel.activeSelf}, description {hover.Description.activeSelf}, backdrop {hover.Backdrop.activeSelf}, sound played {hover.hoversfx.isPlaying}");
    Console.WriteLine($"marker: position {scene.marker.transform.position}, scale {scene.marker.transform.localScale}");
    // Cursor.texture is null until some script calls SetCursor, and then "none" is printed.
    Console.WriteLine($"cursor: {Cursor.texture?.name ?? "none"} {Cursor.hotspot}");
    Console.WriteLine($"target: rings {string.Join(" ", Array.ConvertAll(scene.rings, ring => ring.color))}, icon {scene.icon.color}, bubble active {scene.bubble.activeSelf} alpha {scene.bubbleGroup.alpha.ToString("F2", CultureInfo.InvariantCulture)}");
}
