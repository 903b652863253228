/*
 * Rotates this object about z from m3_button_clock.clockAngle, read late-bound each frame. Up to
 * 324 the angle is -3.333 × clockAngle. Between 324 and 360 a decaying sine wobble is used, and
 * from 360 on the angle is 0.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
[Serializable]
public class m3_pointer2 : MonoBehaviour
{
	private float wobbleAngle;
	public void  Update ()
	{
		// The wobble's amplitude is 5 × (5 - clockAngle × 5 / 360). It falls from 2.5 degrees at
		// clockAngle 324 to 0 at 360. It is computed every frame but used only in that range.
		wobbleAngle = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", 5 * Mathf.Sin(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Multiply", 47.1238899230957F, UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle")), 5), 1800))), RuntimeServices.InvokeBinaryOperator("op_Subtraction", 5, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"), 5), 360))));
		// At clockAngle 324 the angle is about -1079.9, roughly three full turns.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"), 324f))) {
			object angle = RuntimeServices.InvokeBinaryOperator("op_Multiply", -3.33300018310547F, UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"));
			Vector3 angles = this.transform.eulerAngles;
			this.transform.eulerAngles = new Vector3(angles.x, angles.y, RuntimeServices.UnboxSingle(angle));
		} else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"), 324f)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"), 360))) {
			Vector3 angles = this.transform.eulerAngles;
			this.transform.eulerAngles = new Vector3(angles.x, angles.y, wobbleAngle);
		} else {
			Vector3 angles = this.transform.eulerAngles;
			this.transform.eulerAngles = new Vector3(angles.x, angles.y, 0);
		}
	}
}
