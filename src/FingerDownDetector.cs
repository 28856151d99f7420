using UnityEngine;

public class FingerDownEvent : FingerEvent { }

[AddComponentMenu( "FingerGestures/Finger Events/Finger Down Detector" )]
public class FingerDownDetector : FingerEventDetector<FingerDownEvent>
{
	// name of the message to send when an event is detected
	public string MessageName = "OnFingerDown";

	// callback invoked when an event is detected;
	public event FingerEventHandler OnFingerDown;
	
	protected override void ProcessFinger( FingerGestures.Finger finger )
	{
		// True only on the frame the finger goes from up to down, so holding it does not repeat
		// the event.
		if( finger.IsDown && !finger.WasDown )
		{
			FingerDownEvent evt = GetEvent( finger.Index );

			evt.Name = MessageName;
									
			// Selection is updated first, so both the callback and the message see it.
			UpdateSelection( evt );

			if( OnFingerDown != null )
				OnFingerDown( evt );

			TrySendMessage( evt );
		}
	}
}
