using UnityEngine;

public class DragGesture : ContinuousGesture
{
	Vector2 deltaMove = Vector2.zero;
	internal Vector2 LastPos = Vector2.zero, LastDelta = Vector2.zero;

	public Vector2 DeltaMove
	{
		get { return deltaMove; }
		internal set { deltaMove = value; }
	}

	/// <summary>
	/// The cumulated finger movement since gesture started
	/// </summary>
	public Vector2 TotalMove
	{
		// Measured from StartPosition, e.g. start (10,10) and now (25,4) give (15,-6).
		get { return Position - StartPosition; }
	}
}
