/*
 * Switches the cursor between a normal texture and a button texture; each hotspot is the pixel in
 * its texture that acts as the click point.
 */
using UnityEngine;

public class mousehover : MonoBehaviour
{
    public Texture2D cursor_normal;
    public Vector2 normalCursorHotSpot;
    public Texture2D cursor_OnButton;
    public Vector2 onButtonCursorHotSpot;

    
    public void OnButtonCursorEnter()
    {
        Cursor.SetCursor(cursor_OnButton, onButtonCursorHotSpot, CursorMode.Auto);
    }

    public void OnButtonCursorExit()
    {
        Cursor.SetCursor(cursor_normal, normalCursorHotSpot, CursorMode.Auto);
    }
}
