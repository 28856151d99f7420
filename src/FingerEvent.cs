/*
 * The data for one finger event: its name, the finger, its position and the object that receives
 * it.
 */
using UnityEngine;

public delegate void FingerEventHandler( FingerEvent eventData );

public class FingerEvent
{
	public string Name { get; internal set; }
	public FingerGestures.Finger Finger { get; internal set; }
	public Vector2 Position { get; internal set; }
	public GameObject Selection { get; internal set; }
}
