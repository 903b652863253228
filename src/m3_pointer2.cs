using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
/// <summary>
/// The second hand turns at -3.333 times clockAngle, so it makes one full turn, -1080 degrees, by
/// 324.
/// </summary>
[Serializable]
public class m3_pointer2 : MonoBehaviour
{
	private float tail;
	public void  Update ()
	{
		// In the last stretch the hand wobbles: the amplitude shrinks linearly to zero as
		// clockAngle reaches 360, at 342 it is 5 * (5 - 1710 / 360) = 1.25, and the phase grows
		// with clockAngle.
		tail = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", (object)(5 * Mathf.Sin(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", (object)RuntimeServices.InvokeBinaryOperator("op_Multiply", (object)RuntimeServices.InvokeBinaryOperator("op_Multiply", (object)47.1238899230957F, (object)UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle")), (object)5), (object)1800)))), (object)RuntimeServices.InvokeBinaryOperator("op_Subtraction", (object)5, (object)RuntimeServices.InvokeBinaryOperator("op_Division", (object)RuntimeServices.InvokeBinaryOperator("op_Multiply", (object)UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"), (object)5), (object)360))));
		// clockAngle is read late-bound each time, so it is compared as an object against 324 and
		// 360.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", (object)UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"), (object)324f))) {
			object iA;
			iA = RuntimeServices.InvokeBinaryOperator("op_Multiply", (object)(-3.33300018310547F), (object)UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"));
			Vector3 iB = this.transform.eulerAngles;
			this.transform.eulerAngles = (iB = new Vector3(iB.x, iB.y, RuntimeServices.UnboxSingle(iA)));
		} else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", (object)UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"), (object)324f)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", (object)UnityRuntimeServices.GetProperty(typeof(m3_button_clock), "clockAngle"), (object)360))) {
			float iC = tail;
			Vector3 iD = this.transform.eulerAngles;
			this.transform.eulerAngles = (iD = new Vector3(iD.x, iD.y, iC));
		} else {
			float iE = 0;
			Vector3 iF = this.transform.eulerAngles;
			this.transform.eulerAngles = (iF = new Vector3(iF.x, iF.y, iE));
		}
	}
}
