// Stand-in for the CN Controls on-screen joystick package: there is no touch input here, so the
// host sets the stick position that GetAxis reads.
using UnityEngine;

public abstract class CNAbstractController : MonoBehaviour {
	/// <summary>Set by the host, each axis from -1 to 1.</summary>
	public Vector2 stickPosition;

	public float GetAxis(string axisName) {
		if(axisName == "Horizontal") {
			return stickPosition.x;
		}
		return axisName == "Vertical" ? stickPosition.y : 0;
	}
}

public class CNJoystick : CNAbstractController {
}
