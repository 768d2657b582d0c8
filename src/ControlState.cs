/// <summary>
/// Lists the touch-control phases, from waiting for fingers to moving the character or the camera.
/// </summary>
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}
