/// <summary>
/// A one-shot gesture type with no data beyond the base Gesture.
/// </summary>
public class DiscreteGesture : Gesture
{
	public DiscreteGesture() { }
}
