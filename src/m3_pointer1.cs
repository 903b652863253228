using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
/// <summary>
/// Turns the clock hand at -1.15 times m3_button_clock.clockAngle.
/// </summary>
[Serializable]
public class m3_pointer1 : MonoBehaviour
{
	private float rotateAngle;
	public void  Update ()
	{
		rotateAngle = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", (object)(-1.15F), (object)UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle")));
		// At -360 or lower, past a clockAngle of about 313, the hand is held at 0.
		if (rotateAngle <= -360.0F) {
			float kB = 0;
			Vector3 kC = this.transform.eulerAngles;
			this.transform.eulerAngles = (kC = new Vector3(kC.x, kC.y, kB));
		} else {
			float kA = rotateAngle;
			Vector3 kD = this.transform.eulerAngles;
			this.transform.eulerAngles = (kD = new Vector3(kD.x, kD.y, kA));
		}
	}
}
