/*
 * Seven control states; WaitingForFirstTouch is first, so it is the default value.
 */
using UnityEngine;

public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers,
}
