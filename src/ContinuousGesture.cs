/*
 * Maps the shared recognition state onto a simpler phase, so continuous gestures report started,
 * updated, ended or none.
 */
using UnityEngine;

public abstract class ContinuousGesture : Gesture
{
	protected ContinuousGesture() { }

	public ContinuousGesturePhase Phase
	{
		get
		{
			switch( State )
			{
				case GestureRecognitionState.Started:
					return ContinuousGesturePhase.Started;

				case GestureRecognitionState.InProgress:
					return ContinuousGesturePhase.Updated;

				case GestureRecognitionState.Failed:
				// A failed gesture reports Ended, the same as a normal finish.
				case GestureRecognitionState.Ended:
					return ContinuousGesturePhase.Ended;

				default:
					return ContinuousGesturePhase.None;
			}
		}
	}
}
