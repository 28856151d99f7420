/// <summary>
/// Recognizes a drag by one finger. From Ready, a fresh press stores the start position, and a
/// later held frame at a different position sets Started with DeltaMove measured from that start.
/// After that, each held frame stores the step since the last position, sets InProgress and raises
/// the gesture, and a release sets Ended. For example, a press at (10,10) then (20,8) gives
/// DeltaMove (10,-2), and a move on to (25,4) gives (5,-4).
/// </summary>
public class DragRecognizer : ContinuousGestureRecognizer<DragGesture>
{
	protected override void Recognize( DragGesture gesture, FingerGestures.Finger finger )
	{
		if( gesture.State != GestureRecognitionState.Ready )
		{
			if( !finger.IsDown )
			{
				gesture.State = GestureRecognitionState.Ended;
				return;
			}

			gesture.LastDelta = finger.Position - gesture.LastPos;
			gesture.DeltaMove = gesture.LastDelta;
			gesture.LastPos = gesture.Position = finger.Position;
			gesture.State = GestureRecognitionState.InProgress;
			// Raised on each frame in progress: the Updated phase.
			RaiseEvent( gesture );
		}
		else if( !finger.IsDown )
		{
			// A press lifted without moving fails straight from Ready.
			if( finger.WasDown )
				gesture.State = GestureRecognitionState.Failed;
		}
		else if( !finger.WasDown )
		{
			gesture.StartPosition = gesture.Position = finger.Position;
		}
		else if( finger.Position != gesture.StartPosition )
		{
			gesture.LastPos = gesture.Position = finger.Position;
			gesture.DeltaMove = gesture.Position - gesture.StartPosition;
			gesture.State = GestureRecognitionState.Started;
		}
	}
}
