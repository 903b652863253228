using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The wizard's power-up lessons in the house. After a new purchase (lastBuyStudy set by
/// menu_element, not 0) with no lesson showing, the next power-up is given in save row 24 (1 break,
/// 2 colour swap, 3 lightning) and its lesson shown (study 20, 21, 22), and the game is saved. Once
/// all three are given, the next purchase shows lesson 25, whose OK sets lastBuyStudy to 99: the
/// lessons end there.
/// </summary>
[System.Serializable]
public class wizPowerUp_study : MonoBehaviour
{
	[NonSerialized]
	public static int lastBuyStudy;

	// Set once lesson 25's OK has given 99, which menu_element's next purchase writes over.
	[NonSerialized]
	static bool studyEnd;

	public virtual void Update()
	{
		if (lastBuyStudy == 99) studyEnd = true;
		if (studyEnd || lastBuyStudy == 0 || h_studying.study != 0) return;
		int given = Convert.ToInt32(((IList)saveGame.PlayerOptions[24])[1]);
		if (given < 3) {
			((IList)saveGame.PlayerOptions[24])[1] = given + 1;
			h_studying.study = 20 + given;
			saveGame.mustSave = 4;
		} else {
			h_studying.study = 25;
		}
		lastBuyStudy = 0;
	}
}
