// Stand-in for the EasyTouch touch joystick (a device, not rebuilt): whoever drives the host raises
// On_JoystickMove with an axis, and On_JoystickMoveEnd on release.
using System;
using UnityEngine;

public class MovingJoystick
{
    public Vector2 joystickAxis;

    /// <summary>The angle from straight up, positive to the right.</summary>
    public float Axis2Angle(bool inDegree)
    {
        double angle = Math.Atan2(joystickAxis.x, joystickAxis.y);
        return (float)(inDegree ? angle * 180 / Math.PI : angle);
    }
}

public static class EasyJoystick
{
    public delegate void JoystickMoveHandler(MovingJoystick move);

    public static event JoystickMoveHandler On_JoystickMove;
    public static event JoystickMoveHandler On_JoystickMoveEnd;

    public static void RaiseMove(Vector2 axis) => On_JoystickMove?.Invoke(new MovingJoystick { joystickAxis = axis });
    public static void RaiseMoveEnd() => On_JoystickMoveEnd?.Invoke(new MovingJoystick());
}
