/*
 * Holds the per-finger state that detectors and recognizers read through the static Instance.
 * Awake sizes Fingers from the provider on the same object, so that provider has to be added
 * first. Each Update moves IsDown into WasDown before storing the new reading, so a press shows as
 * IsDown without WasDown for one frame only.
 */
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
	FGInputProvider inputProvider;

	public static FingerGestures Instance { get; private set; }
	public Finger[] Fingers { get; private set; }

	public class Finger
	{
		public int Index { get; internal set; }
		public bool IsDown { get; internal set; }
		public bool WasDown { get; internal set; }
		public Vector2 Position { get; internal set; }
	}

	void Awake()
	{
		Instance = this;
		inputProvider = GetComponent<FGInputProvider>();
		Fingers = new Finger[inputProvider.MaxSimultaneousFingers];

		for( int i = 0; i < Fingers.Length; i++ )
			Fingers[i] = new Finger { Index = i };
	}

	// Added before the detectors and recognizers, so it reads the fingers before they run.
	void Update()
	{
		foreach( Finger finger in Fingers )
		{
			bool down;
			Vector2 position;
			inputProvider.GetInputState( finger.Index, out down, out position );
			finger.WasDown = finger.IsDown;
			finger.IsDown = down;
			finger.Position = position;
		}
	}
}
