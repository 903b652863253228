/*
 * Turns this object about z by -1.15 × m3_button_clock.clockAngle each frame, read late-bound.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
[Serializable]
public class m3_pointer1 : MonoBehaviour
{
	private float rotateAngle;
	public void  Update ()
	{
		rotateAngle = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", -1.15F, UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle")));
		// When the product reaches -360 (clockAngle ≈ 313 or more), z stays at 0.
		if (rotateAngle <= -360.0F) {
			Vector3 angles = this.transform.eulerAngles;
			this.transform.eulerAngles = new Vector3(angles.x, angles.y, 0);
		} else {
			Vector3 angles = this.transform.eulerAngles;
			this.transform.eulerAngles = new Vector3(angles.x, angles.y, rotateAngle);
		}
	}
}
