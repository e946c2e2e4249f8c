// Stand-in for the engine's on-screen touch joystick. Its position follows a held finger that went
// down on this object's GUITexture: each axis is the finger's offset from the rect's centre over
// half the rect's size, clamped to -1..1; zero with no finger.
using System;
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Vector2 position;
    int finger = -1;

    public void Update()
    {
        var rect = ((GUITexture)GetComponent(typeof(GUITexture))).GetScreenRect();
        bool held = false;
        position = Vector2.zero;
        foreach (var touch in Input.touches)
        {
            var p = touch.position;
            if (finger < 0 && touch.phase == TouchPhase.Began && p.x >= rect.x && p.x < rect.x + rect.width && p.y >= rect.y && p.y < rect.y + rect.height)
                finger = touch.fingerId;
            if (touch.fingerId != finger || touch.phase == TouchPhase.Ended)
                continue;
            held = true;
            position = new Vector2(Math.Clamp((p.x - rect.x - rect.width / 2) / (rect.width / 2), -1, 1),
                Math.Clamp((p.y - rect.y - rect.height / 2) / (rect.height / 2), -1, 1));
        }
        if (!held)
            finger = -1;
    }
}
