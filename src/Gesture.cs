using UnityEngine;

public abstract class Gesture
{
	GestureRecognitionState state = GestureRecognitionState.Ready;
	internal System.Action<Gesture> StateChanged;

	public GestureRecognitionState PreviousState { get; private set; }
	public Vector2 Position { get; internal set; }
	public Vector2 StartPosition { get; internal set; }

	/// <summary>
	/// Each change is handed to the recognizer, with the state it left in PreviousState.
	/// </summary>
	public GestureRecognitionState State
	{
		get { return state; }
		set
		{
			PreviousState = state;
			state = value;
			StateChanged( this );
		}
	}
}
