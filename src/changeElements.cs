using System;
using UnityEngine;

/// <summary>
/// The house scene's pointer ray, rebuilt each frame from the pointer.
/// </summary>
[System.Serializable]
public class changeElements : MonoBehaviour
{
	[NonSerialized]
	public static Ray rayHouse;

	public virtual void Update()
	{
		rayHouse = Camera.main.ScreenPointToRay(Input.mousePosition);
	}
}
