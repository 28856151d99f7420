/*
 * Abstract source of per-finger down state and screen position.
 */
using UnityEngine;

public abstract class FGInputProvider : MonoBehaviour
{
	public abstract int MaxSimultaneousFingers { get; }
	/// <summary>
	/// Callers query each index from zero below MaxSimultaneousFingers.
	/// </summary>
	public abstract void GetInputState( int fingerIndex, out bool down, out Vector2 position );
}
