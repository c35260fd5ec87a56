// A small stand-in for the two classes of the car controller asset that the levels use. There is
// no physics: the player's move command puts the bus where it drives to.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}

public class RCCCarCamera : MonoBehaviour
{
	public string[] views = { "behind", "top", "inside" };
	public int view;

	// Moves to the next camera view, cycling.
	public void switchCamera()
	{
		view = (view + 1) % views.Length;
		Debug.Log("Camera view: " + views[view]);
	}
}
