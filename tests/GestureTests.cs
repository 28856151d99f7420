using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GestureTests
{
	class Receiver : MonoBehaviour
	{
		/// <summary>
		/// Filled by SendMessage, which finds the private OnFingerDown by name.
		/// </summary>
		public List<FingerEvent> received = new List<FingerEvent>();

		void OnFingerDown( FingerEvent evt )
		{
			received.Add( evt );
		}
	}

	// A discrete gesture as a game would write one: it starts on a press and ends on release.
	class Tap : DiscreteGesture { }

	class TapRecognizer : DiscreteGestureRecognizer<Tap>
	{
		protected override void Recognize( Tap gesture, FingerGestures.Finger finger )
		{
			// A fresh press starts the tap, held frames continue it, and a release ends it.
			if( finger.IsDown && !finger.WasDown )
				gesture.State = GestureRecognitionState.Started;
			else if( finger.IsDown && gesture.State != GestureRecognitionState.Ready )
				gesture.State = GestureRecognitionState.InProgress;
			else if( !finger.IsDown && finger.WasDown )
				gesture.State = GestureRecognitionState.Ended;
		}
	}

	static GameObject Fingers()
	{
		Input.mouseDown = false;
		GameObject input = new GameObject( "Input" );
		input.AddComponent<FGMouseInputProvider>();
		input.AddComponent<FingerGestures>();
		return input;
	}

	static void Mouse( bool down, float x, float y )
	{
		Input.mouseDown = down;
		Input.mousePosition = new Vector3( x, y, 0 );
		Engine.RunFrame();
	}

	[Fact]
	public void APressRaisesFingerDownOnceAndSendsTheMessage()
	{
		GameObject input = Fingers();
		FingerDownDetector detector = input.AddComponent<FingerDownDetector>();
		Receiver receiver = input.AddComponent<Receiver>();
		List<FingerEvent> raised = new List<FingerEvent>();
		detector.OnFingerDown += raised.Add;

		Mouse( true, 3, 4 );
		// The second held frame has WasDown set, so it raises no new event.
		Mouse( true, 3, 4 );

		FingerEvent evt = Assert.Single( raised );
		Assert.Equal( 0, evt.Finger.Index );
		Assert.Equal( new Vector2( 3, 4 ), evt.Position );
		Assert.Same( evt, Assert.Single( receiver.received ) );
	}

	[Fact]
	public void DragRaisesStartedUpdatedAndEndedButAPressWithoutMoveRaisesNothing()
	{
		List<string> raised = new List<string>();
		Fingers().AddComponent<DragRecognizer>().OnGesture += drag => raised.Add( drag.Phase + " " + drag.DeltaMove + " " + drag.TotalMove );

		Mouse( true, 10, 10 );
		Mouse( true, 20, 8 );
		Mouse( true, 25, 4 );
		Mouse( false, 25, 4 );
		// This press is released without moving, so it fails from Ready and raises nothing.
		Mouse( true, 5, 5 );
		Mouse( false, 5, 5 );

		// Started holds (20,8) minus (10,10); Updated holds the step (25,4) minus (20,8), with the
		// total (15,-6) measured from (10,10); Ended repeats those values.
		Assert.Equal( new[] { "Started (10.0, -2.0) (10.0, -2.0)", "Updated (5.0, -4.0) (15.0, -6.0)", "Ended (5.0, -4.0) (15.0, -6.0)" }, raised );
	}

	[Fact]
	public void ADiscreteGestureRaisesOnlyWhenItEnds()
	{
		TapRecognizer recognizer = Fingers().AddComponent<TapRecognizer>();
		int raised = 0;
		recognizer.OnGesture += tap => raised++;

		Mouse( true, 1, 1 );
		// The held frame moves the tap to InProgress, but nothing is raised before Ended.
		Mouse( true, 1, 1 );
		Assert.Equal( 0, raised );
		Mouse( false, 1, 1 );
		Assert.Equal( 1, raised );
	}
}
