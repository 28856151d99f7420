/*
 * Base for recognizers of one finger. On each frame, Update runs Recognize on finger 0 with the
 * single gesture it owns, then returns an Ended or Failed gesture to Ready.
 */
using UnityEngine;

public abstract class GestureRecognizer<T> : MonoBehaviour where T : Gesture, new()
{
	T gesture = new T();

	public event System.Action<T> OnGesture;

	protected GestureRecognizer()
	{
		// Every State assignment, including the one made by Reset, comes back through
		// OnStateChanged.
		gesture.StateChanged = OnStateChanged;
	}

	protected abstract void Recognize( T gesture, FingerGestures.Finger finger );

	void Update()
	{
		Recognize( gesture, FingerGestures.Instance.Fingers[0] );

		if( gesture.State == GestureRecognitionState.Ended || gesture.State == GestureRecognitionState.Failed )
			Reset( gesture );
	}

	protected virtual void Reset( T gesture )
	{
		gesture.State = GestureRecognitionState.Ready;
	}

	protected virtual void OnStateChanged( Gesture sender )
	{
	}

	protected void RaiseEvent( T gesture )
	{
		if( OnGesture != null )
			OnGesture( gesture );
	}
}
