/// <summary>
/// Declares three serializable enums whose values name axes, character movement states and
/// touch-control phases.
/// </summary>
[System.Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z,
}

[System.Serializable]
public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
}

[System.Serializable]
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
