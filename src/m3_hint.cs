using UnityEngine;

/// <summary>
/// The hint marker (particles/match3/p_hint and p_hintChaine): it goes once a move sets
/// match3.hintDelete, and a new hint takes the place of the one before.
/// </summary>
public class m3_hint : MonoBehaviour
{
	static GameObject lastHint;

	public virtual void Start()
	{
		if (lastHint != null) Destroy(lastHint);
		lastHint = gameObject;
	}

	public virtual void Update()
	{
		if (match3.hintDelete) Destroy(gameObject);
	}
}
