using UnityEngine;

/// <summary>
/// A hidden object of gameMode_hidden's round (hiddenObjs/ho_*): a click during the round finds
/// it, lowering gameMode_hidden.objCount and moving it to y 999 and out of the depth hintMove
/// takes targets from (z 300), so hintMove counts it found.
/// </summary>
[System.Serializable]
public class h_hiddenObj : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (gameMode_hidden.gameModeHidden == 2 && h_menu_shop.menuShopLock == false && transform.position.y < 999)
		{
			transform.position = new Vector3(transform.position.x, 999, 0);
			gameMode_hidden.objCount--;
		}
	}
}
