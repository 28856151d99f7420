/*
 * Feeds the gestures from the mouse: one finger, down while the left button is held, at the mouse
 * position.
 */
using UnityEngine;

public class FGMouseInputProvider : FGInputProvider
{
	public override int MaxSimultaneousFingers
	{
		get { return 1; }
	}

	public override void GetInputState( int fingerIndex, out bool down, out Vector2 position )
	{
		down = Input.GetMouseButton( 0 );
		position = Input.mousePosition;
	}
}
