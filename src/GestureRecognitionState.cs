/// <summary>
/// States a gesture passes through; Ended and Failed are reset to Ready.
/// </summary>
public enum GestureRecognitionState
{
	Ready,
	Started,
	InProgress,
	Failed,
	Ended
}
