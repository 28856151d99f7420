/// <summary>
/// Raises the gesture event when a gesture starts, ends, or fails after having left Ready; a
/// gesture that fails straight from Ready never started, so it raises nothing.
/// </summary>
public abstract class ContinuousGestureRecognizer<T> : GestureRecognizer<T> where T : ContinuousGesture, new()
{
	protected ContinuousGestureRecognizer() { }

	protected override void Reset( T gesture )
	{
		base.Reset( gesture );
	}

	protected override void OnStateChanged( Gesture sender )
	{
		base.OnStateChanged( sender );

		T gesture = (T)sender;
		switch( gesture.State )
		{
			case GestureRecognitionState.Started:
				RaiseEvent( gesture );
				break;

			case GestureRecognitionState.Ended:
				RaiseEvent( gesture );
				break;

			case GestureRecognitionState.Failed:
				if( gesture.PreviousState != GestureRecognitionState.Ready )
					RaiseEvent( gesture );
				break;
		}
	}
}
