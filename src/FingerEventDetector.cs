/*
 * Base for detectors that turn finger state into events. On each frame, Update passes every finger
 * to ProcessFinger, and a subclass builds the event with GetEvent, points it at this object with
 * UpdateSelection and delivers it by Name with TrySendMessage.
 */
using UnityEngine;

public abstract class FingerEventDetector<T> : MonoBehaviour where T : FingerEvent, new()
{
	protected abstract void ProcessFinger( FingerGestures.Finger finger );

	void Update()
	{
		foreach( FingerGestures.Finger finger in FingerGestures.Instance.Fingers )
			ProcessFinger( finger );
	}

	protected T GetEvent( int fingerIndex )
	{
		FingerGestures.Finger finger = FingerGestures.Instance.Fingers[fingerIndex];
		return new T { Finger = finger, Position = finger.Position };
	}

	// Nothing here picks objects on screen: the event goes to the detector's own object.
	protected void UpdateSelection( T evt )
	{
		evt.Selection = gameObject;
	}

	protected void TrySendMessage( T evt )
	{
		evt.Selection.SendMessage( evt.Name, evt, SendMessageOptions.DontRequireReceiver );
	}
}
