/*
 * Runs one item of the house shop strip. It places the item from its slot and a shared scroll
 * pointer, unlocks it by how many of the 14 item kinds have a nonzero choice, and follows the
 * origin of changeElements.rayHouse over the item and its three variant buttons.
 * elementTexture.name picks the kind, which is one index into both
 * menu_element_globals.buyElements and saveGame.shopOptions, whose column currentHouse+1 holds the
 * variant chosen in each house. Hovering a variant writes it into buyElements as a preview, and
 * leaving writes back the value saved in curElem. A click runs elBuying, which either buys at once
 * or opens the confirm window; Update routes the window's reply back through
 * h_wantBuy_window.wWantBuy and wwbData.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]

public class menu_element : MonoBehaviour
{
	#region Members
	/// <summary>
	/// The name selects the kind in every name chain below. With a name outside the fourteen
	/// listed, chooseElem, curElcheck and brightBuy do nothing, and elBuying writes no slot.
	/// </summary>
	public Texture2D elementTexture;
	/// <summary>
	/// Active is shown while the variant buttons are open, and Locked while locked is -1; see
	/// buyLockedTexture.
	/// </summary>
	public Texture2D elementTextureActive, elementTextureLocked;
	/// <summary>
	/// Slot in the strip. It sets the x position in Update and the unlock threshold in buyLocked;
	/// slots 0 to 3 need no count.
	/// </summary>
	public int curPos;
	/// <summary>
	/// Full prices of variants 1 to 3. Houses after the first pay half, rounded down, so 25 becomes
	/// 12.
	/// </summary>
	public int price1;
	public int price2;
	public int price3;
	/// <summary>
	/// This value also goes to brightElem on hover and to wwbData[0] when the confirm window opens.
	/// Update starts the confirmed purchase in every element whose curBr equals wwbData[0], so each
	/// item needs its own value for the reply to reach only it.
	/// </summary>
	public int curBr;		// Яркость элементов по отношению к доме
	/// <summary>
	/// Static, so every element shares this one flag. It is true from hover entry until the buttons
	/// close through the strip exit or a click.
	/// </summary>
	[System.NonSerialized]
	public static bool shopElActive = false;
	
	private Transform elem;
	private Transform small1;
	private Transform small2;
	private Transform small3;
	private Transform move;
	private Transform bright;
	private Transform brightSmall;
	private Transform glow;
	
	private bool smallActive = false;
	/// <summary>
	/// Set to 1 by a click and cleared only when the pointer leaves the item box, so the same click
	/// cannot reopen the buttons.
	/// </summary>
	private int smallClicked = 0;
	/// <summary>
	/// One-hot marker of the hovered variant; elBuying reads it to pick the variant and its price.
	/// </summary>
	private Array smallButtons = new Array(new object[] {0,0,0});
	private int curElem;
	/// <summary>
	/// Holds 0 until buyLockedTexture first runs and turns it into -1 (locked); buyLocked sets 1
	/// (unlocked). No path here lowers it from 1, so an unlocked item stays unlocked.
	/// </summary>
	private int locked = 0;
	private int countBuy = 0;
	private int countBuyLast = 0;
	private bool speakOnce = true;
	private bool onOverTime = true;
	private float onTime;
	/// <summary>
	/// Lock state captured by buyLocked in the first half second. Update compares it with locked to
	/// notice an unlock caused by a later purchase.
	/// </summary>
	private int firstLocked;
	private Texture2D btnsmall1;
	private Texture2D btnsmall2;
	
	// Позиция объекта в горизонтальном и вертикальном положении
	int prevPosX = 99;
	/// <summary>
	/// Last pointer values applied to x and y. The start value 99 forces the first placement as
	/// long as the pointer is not 99.
	/// </summary>
	int prevPosY = 99;
	
	// Кол-во зарубцованных облаков
	int cloudDestroy = 0;
	
	// Цена элемента в магазине
	private Transform priceObj;
	private Transform priceText1;
	private Transform priceText2;
	
	private Transform myTransform;
	
	// Проверка объекта на допустимость интенсивности свечения
	float pevIntens = 0f;
	/// <summary>
	/// Texture state last applied by buyLockedTexture: 1 none yet, 2 normal, 3 active. It keeps the
	/// material from being rewritten every frame.
	/// </summary>
	float intensity = 1f;
	
	private Array checkSBA = new Array(new object[] {0,0,0});
	
	/// <summary>
	/// These are fields, not locals. When elBuying finds no variant marked, as after a click has
	/// cleared smallButtons, it reuses the variant and price from its previous call.
	/// </summary>
	private int numBuying = 0;
	private int localPrice = 0;
	
	bool checkNew = true;
	/// <summary>
	/// Variant band (1 to 3) whose preview already ran. It is 0 for none and 11 after a click, so
	/// each band's preview and sound fire once on entry.
	/// </summary>
	int soundOnce = 0;
	int soundOnce2 = 0;
	float checkNewTime = 0;
	/// <summary>
	/// Seconds since the buttons opened; a click counts only after 0.1 s.
	/// </summary>
	float clickDelay;
	/// <summary>
	/// Seconds the unlock condition in Update has held; the wizard line follows after 2.
	/// </summary>
	float newDelay;
	
	#endregion
	
	// Чтение и запись ячеек сохранённых массивов
	static object getSlice(object row, int index)
	{
		// The saved tables are untyped objects. These helpers send indexing, equality and >
		// through Boo's RuntimeServices so they are resolved at run time; getSlice(row, 1) reads
		// column 1 of a row.
		return RuntimeServices.GetSlice(row, string.Empty, new object[] {index});
	}
	
	static void setSlice(object row, int index, object value)
	{
		RuntimeServices.SetSlice(row, string.Empty, new object[] {index, value});
	}
	
	static bool isEqual(object left, object right)
	{
		return RuntimeServices.EqualityOperator(left, right);
	}
	
	static bool isGreater(object left, object right)
	{
		return RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", left, right));
	}
	
	/// <summary>
	/// Caches child transforms and button textures, parks both highlights at z 150 until brightSet
	/// brings them to -5, hides the price, and arms the cloud sequence.
	/// </summary>
	public virtual void Start()
	{
		btnsmall1 = Resources.Load("house_location/textures/gui/button_small_active") as Texture2D;
		btnsmall2 = Resources.Load("house_location/textures/gui/button_small") as Texture2D;
		
		elem = transform.Find ("move/element");
		small1 = transform.Find ("move/small1");
		small2 = transform.Find ("move/small2");
		small3 = transform.Find ("move/small3");
		
		move = transform.Find ("move");
		
		bright = transform.Find ("move/bright");
		brightSmall = transform.Find ("move/bright_sm");
		glow = transform.Find ("move/p_glow");
		
		glow.particleSystem.enableEmission = false;

		priceObj = transform.Find ("move/priceElem");
		priceText1 = transform.Find ("move/priceElem/priceText");
		priceText2 = transform.Find ("move/priceElem/priceText_shadow");
		
		myTransform = transform;
		
		Vector3 brightPos = bright.transform.localPosition;
		brightPos.z = 150;
		bright.transform.localPosition = brightPos;
		Vector3 brightSmallPos = brightSmall.transform.localPosition;
		brightSmallPos.z = 150;
		brightSmall.transform.localPosition = brightSmallPos;
		
		// Moves the price label to y -222 and fills it with the price of variant 1.
		priceElem(false,1);
		
		// cloudDestroy becomes 1 for five kinds whose column 1, the first house, is still 0 in
		// shopOptions; elBuying then plays the cloud sequence on the purchase. The same indices 0,
		// 3, 6, 10 and 12 are the ones brightBuy passes with checkShop true.
		if( elementTexture.name == "buy_clock" && isEqual(getSlice(saveGame.shopOptions[0],1),0)
		|| elementTexture.name == "buy_elements" && isEqual(getSlice(saveGame.shopOptions[3],1),0)
		|| elementTexture.name == "buy_lamps" && isEqual(getSlice(saveGame.shopOptions[6],1),0)
		|| elementTexture.name == "buy_walls" && isEqual(getSlice(saveGame.shopOptions[10],1),0)
		|| elementTexture.name == "buy_wps" && isEqual(getSlice(saveGame.shopOptions[12],1),0) )
			cloudDestroy = 1;
		
	}
	
	
	// Элемент заблокирован
	public virtual void buyLockedTexture()
	{
		// On the first call locked is still 0, so the locked texture appears and locked becomes
		// -1. If buyLocked later unlocks the item, the branches below swap in the normal or the
		// active texture.
		if ( locked == 0 ) {
			elem.renderer.material.mainTexture = elementTextureLocked;
			locked = -1;
		}
		
		// Each swap happens once per state change because intensity records it. Sound 13 plays
		// when the buttons open, but soundOnce2 is reset only by a click, so it sounds again only
		// after one.
		if ( smallActive == false && locked > 0 && intensity != 2 ) {
			elem.renderer.material.mainTexture = elementTexture;
			elem.renderer.material.SetVector("_Color", new Vector4(1f, 1f, 1f, 1f));
			intensity = 2;
		}
		else if ( smallActive == true && locked > 0 && intensity != 3 ) {
			elem.renderer.material.mainTexture = elementTextureActive;
			elem.renderer.material.SetVector("_Color", new Vector4(1.1f, 1.1f, 1.1f, 1f));
			if ( soundOnce2 != 5 ) {
				music_sounds.numSound = 13;
				soundOnce2 = 5;
			}
			intensity = 3;
		}
	}
	
	// Букировка предмета
	public virtual void buyLocked()
	{
		// Блокировка элементов по их кол-ву
		if ( h_wantBuy_window.wWantBuy == 0 ) {
			// Recounts only while the confirm window is idle (wWantBuy 0).
			if ( curPos == 0 || curPos == 1 || curPos == 2 || curPos == 3 ) {		// Всегда локед - 1
				locked = 1;
				countBuyLast = 4;
			}
			else if ( curPos > 3 ) {
				// countBuy is a field. It is added to here and zeroed at the end of the method, so
				// each call starts its count from 0.
				for ( var i = 0; i < 14; i++ )
					if ( isGreater(menu_element_globals.buyElements[i], 0) ) countBuy += 1;
				
				// Slots 4 and 5 need 4 kinds chosen, 6 and 7 need 6, 8 and 9 need 8, 10 and 11
				// need 10, and any other slot needs 12. With 7 chosen, slots 4 to 7 unlock; slot 8
				// fails its own test and then the last one, since 7 is under 12.
				if ( (curPos == 4 || curPos == 5) && countBuy >= 4 ) {		// Для позиций 4 | 5 - купить 4
					locked = 1;
					countBuyLast = 6;
				}
				else if ( (curPos == 6 || curPos == 7) && countBuy >= 6 ) {		// Для позиций 6 | 7 - купить 6
					locked = 1;
					countBuyLast = 8;
				}
				else if ( (curPos == 8 || curPos == 9) && countBuy >= 8 ) {		// Для позиций 8 | 9 - купить 8
					locked = 1;
					countBuyLast = 10;
				}
				else if ( (curPos == 10 || curPos == 11) && countBuy >= 10 ) {		// Для позиций 10 | 11 - купить 10
					locked = 1;
					countBuyLast = 12;
				}
				else if ( countBuy >= 12 ) {		// Для позиций 12+ - в комнате есть все элементы
					locked = 1;
					countBuyLast = 0;
				}
				
				// Сохранение открытой ачивки
				if ( countBuy == 14 ) {
					if ( EnterYourName.currentHouse == 0 && isEqual(getSlice(saveGame.PlayerOptions[6],1), 0) ) {
						setSlice(saveGame.PlayerOptions[6],1,1);
						saveGame.mustSave = 4;
					}
					else if ( EnterYourName.currentHouse == 1 && isEqual(getSlice(saveGame.PlayerOptions[6],1), 1) ) {
						setSlice(saveGame.PlayerOptions[6],1,2);
						h_wizard.wizardSpeak = 3;
						h_wizard.wizardAnims = 13;
						saveGame.mustSave = 4;
					}
					else if ( EnterYourName.currentHouse == 2 && isEqual(getSlice(saveGame.achOptions[0],1), 0) ) {
						setSlice(saveGame.achOptions[0],1,1);
						h_wizard.wizardAnims = 13;
						h_menu_shop.newAcheve = true;
						saveGame.mustSave = 4;
					}
				}
			}
			// Only a recount in the first half second becomes the starting state; the checkNew
			// timer in Update makes the first recount at about 0.2 s.
			if ( Time.timeSinceLevelLoad < 0.5f ) firstLocked = locked;
		}
		countBuy = 0;
	}
	
	// Установка подсвеченных маленьких кнопок
	void showSmallButtons(int a,int b,int c)
	{
		// A nonzero argument gets the active button texture and zero gets the plain one.
		if ( a == 0 ) small1.renderer.material.mainTexture = btnsmall2;
		else small1.renderer.material.mainTexture = btnsmall1;
		if ( b == 0 ) small2.renderer.material.mainTexture = btnsmall2;
		else small2.renderer.material.mainTexture = btnsmall1;
		if ( c == 0 ) small3.renderer.material.mainTexture = btnsmall2;
		else small3.renderer.material.mainTexture = btnsmall1;
	}
	
	// Выбор элемента
	public virtual void chooseElem(int elem)
	{
		// Writes a variant into this kind's buyElements slot. Update passes 1 to 3 as a preview
		// while hovering, and passes curElem to put back the value saved at hover entry.
		if ( elementTexture.name == "buy_clock") menu_element_globals.buyElements[0] = elem;
		else if ( elementTexture.name == "buy_column") menu_element_globals.buyElements[1] = elem;
		else if ( elementTexture.name == "buy_door") menu_element_globals.buyElements[2] = elem;
		else if ( elementTexture.name == "buy_elements") menu_element_globals.buyElements[3] = elem;
		else if ( elementTexture.name == "buy_flowers") menu_element_globals.buyElements[4] = elem;
		else if ( elementTexture.name == "buy_ground") menu_element_globals.buyElements[5] = elem;
		else if ( elementTexture.name == "buy_lamps") menu_element_globals.buyElements[6] = elem;
		else if ( elementTexture.name == "buy_roof") menu_element_globals.buyElements[7] = elem;
		else if ( elementTexture.name == "buy_stairs") menu_element_globals.buyElements[8] = elem;
		else if ( elementTexture.name == "buy_steps") menu_element_globals.buyElements[9] = elem;
		else if ( elementTexture.name == "buy_walls") menu_element_globals.buyElements[10] = elem;
		else if ( elementTexture.name == "buy_window") menu_element_globals.buyElements[11] = elem;
		else if ( elementTexture.name == "buy_wps") menu_element_globals.buyElements[12] = elem;
		else if ( elementTexture.name == "buy_wps_ground") menu_element_globals.buyElements[13] = elem;
	}
	
	// Подсветка купленного элемента и его варианта
	void brightSet(int index, string fxName, bool checkShop)
	{
		// Brings the large highlight forward to z -5. It plays the kind's buy effect unless
		// checkShop is set and column 1 of that kind's shopOptions row is still 0.
		Vector3 pos = bright.transform.localPosition;
		pos.z = -5;
		bright.transform.localPosition = pos;
		if ( !checkShop || isGreater(getSlice(saveGame.shopOptions[index],1), 0) ) buyFX(fxName);
		
		pos = brightSmall.transform.localPosition;
		pos.z = -5;
		brightSmall.transform.localPosition = pos;
		// Places the small highlight on the chosen variant with y = 44 - 22 * variant: variant 1
		// gives 22, 2 gives 0 and 3 gives -22, matching the three button bands.
		object smallY = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 44, RuntimeServices.InvokeBinaryOperator("op_Multiply", 22, menu_element_globals.buyElements[index]));
		pos = brightSmall.transform.localPosition;
		pos.y = RuntimeServices.UnboxSingle(smallY);
		brightSmall.transform.localPosition = pos;
	}
	
	// Выделение элемента интерфейса при его покупке
	public virtual void brightBuy()
	{
		// Only the branch with the matching name runs, and only when that kind's variant is above
		// 0. Inside elBuying this runs before the new choice reaches shopOptions, so a first
		// purchase in house 0 of a checkShop kind finds column 1 at 0 and plays no buy effect
		// here.
		if ( elementTexture.name == "buy_clock" && isGreater(menu_element_globals.buyElements[0], 0) ) brightSet(0, "buy_clock", true);
		else if ( elementTexture.name == "buy_column" && isGreater(menu_element_globals.buyElements[1], 0) ) brightSet(1, "buy_column", false);
		else if ( elementTexture.name == "buy_door" && isGreater(menu_element_globals.buyElements[2], 0) ) brightSet(2, "buy_door", false);
		else if ( elementTexture.name == "buy_elements" && isGreater(menu_element_globals.buyElements[3], 0) ) brightSet(3, "buy_elements", true);
		else if ( elementTexture.name == "buy_flowers" && isGreater(menu_element_globals.buyElements[4], 0) ) brightSet(4, "buy_flowers", false);
		else if ( elementTexture.name == "buy_ground" && isGreater(menu_element_globals.buyElements[5], 0) ) brightSet(5, "buy_ground", false);
		else if ( elementTexture.name == "buy_lamps" && isGreater(menu_element_globals.buyElements[6], 0) ) brightSet(6, "buy_lamps", true);
		else if ( elementTexture.name == "buy_roof" && isGreater(menu_element_globals.buyElements[7], 0) ) brightSet(7, "buy_roof", false);
		else if ( elementTexture.name == "buy_stairs" && isGreater(menu_element_globals.buyElements[8], 0) ) brightSet(8, "buy_stairs", false);
		else if ( elementTexture.name == "buy_steps" && isGreater(menu_element_globals.buyElements[9], 0) ) brightSet(9, "buy_steps", false);
		else if ( elementTexture.name == "buy_walls" && isGreater(menu_element_globals.buyElements[10], 0) ) brightSet(10, "buy_walls", true);
		else if ( elementTexture.name == "buy_window" && isGreater(menu_element_globals.buyElements[11], 0) ) brightSet(11, "buy_window", false);
		else if ( elementTexture.name == "buy_wps" && isGreater(menu_element_globals.buyElements[12], 0) ) brightSet(12, "buy_wps", true);
		else if ( elementTexture.name == "buy_wps_ground" && isGreater(menu_element_globals.buyElements[13], 0) ) brightSet(13, "buy_wps_ground", false);
	}
	
	// Анимации покупки
	public virtual void buyFX(string path)
	{
		// Skipped during the first half second, so the highlights restored at load by brightBuy
		// play no effects. Otherwise loads a prefab from Resources under house_location/ and
		// spawns a copy.
		if ( Time.timeSinceLevelLoad > 0.5f ) {
			path = "house_location/"+path;
			var fx_object = Resources.Load(path) as GameObject;
			Instantiate(fx_object);
		}
	}
	
	// Анимация элемента интерфейса
	public virtual void moveAnim()
	{
		// Plays the strip's left or right move animation while either global flag is set; left
		// wins if both are.
		if (menu_element_globals.MoveAnimL == true) move.animation.Play ("GUI_shop_buy_moveL");
		else if (menu_element_globals.MoveAnimR == true) move.animation.Play ("GUI_shop_buy_moveR");
	}
	
	// Покупка элемента
	public virtual IEnumerator elBuying (int wwb) {
		// Takes the variant and price from the marked button. Houses after the first pay
		// (int)(price * 0.5f), so price2 15 gives 7, the same as the halved label.
		if ( isEqual(smallButtons[0], 1) && EnterYourName.currentHouse==0 ) { numBuying = 1; localPrice = price1; }
		else if ( isEqual(smallButtons[1], 1) && EnterYourName.currentHouse==0 ) { numBuying = 2; localPrice = price2; }
		else if ( isEqual(smallButtons[2], 1) && EnterYourName.currentHouse==0 ) { numBuying = 3; localPrice = price3; }
		
		if ( isEqual(smallButtons[0], 1) && EnterYourName.currentHouse>0 ) { numBuying = 1; localPrice = (int)(price1 * 0.5f); }
		else if ( isEqual(smallButtons[1], 1) && EnterYourName.currentHouse>0 ) { numBuying = 2; localPrice = (int)(price2 * 0.5f); }
		else if ( isEqual(smallButtons[2], 1) && EnterYourName.currentHouse>0 ) { numBuying = 3; localPrice = (int)(price3 * 0.5f); }
		
		// sameThing is 1 when the variant equals the one saved for this kind in the current
		// house's column, meaning it is already owned there.
		var sameThing=0;
		
		if ( elementTexture.name == "buy_clock" && isEqual(numBuying, getSlice(saveGame.shopOptions[0], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_column" && isEqual(numBuying, getSlice(saveGame.shopOptions[1], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_door" && isEqual(numBuying, getSlice(saveGame.shopOptions[2], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_elements" && isEqual(numBuying, getSlice(saveGame.shopOptions[3], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_flowers" && isEqual(numBuying, getSlice(saveGame.shopOptions[4], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_ground" && isEqual(numBuying, getSlice(saveGame.shopOptions[5], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_lamps" && isEqual(numBuying, getSlice(saveGame.shopOptions[6], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_roof" && isEqual(numBuying, getSlice(saveGame.shopOptions[7], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_stairs" && isEqual(numBuying, getSlice(saveGame.shopOptions[8], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_steps" && isEqual(numBuying, getSlice(saveGame.shopOptions[9], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_walls" && isEqual(numBuying, getSlice(saveGame.shopOptions[10], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_window" && isEqual(numBuying, getSlice(saveGame.shopOptions[11], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_wps" && isEqual(numBuying, getSlice(saveGame.shopOptions[12], EnterYourName.currentHouse+1)) ) sameThing = 1;
		else if ( elementTexture.name == "buy_wps_ground" && isEqual(numBuying, getSlice(saveGame.shopOptions[13], EnterYourName.currentHouse+1)) ) sameThing = 1;
		
		// Buys at once when points cover the price and either the confirm window is hidden or this
		// is the confirmed call (wwb 1). wWantBuy 4 marks the purchase done, and Update sets it
		// back to 0 at its next recount.
		if ( match3.allPointsCount >= localPrice && (h_wantBuy_window.wWantBuyHide == true || wwb == 1) ) {
			if ( sameThing == 0 ) {
				h_wizard.wizardAnimWhole = true;
				
				h_wantBuy_window.wWantBuy = 4;
				
				// The lastBuyStudy choice below passes curBr through, but curBr 6 becomes 0 once
				// column 1 of shopOptions[6] is nonzero.
				brightBuy();
				
				// Баг с одинаковым освещением при покупке источника света при портале и ночи
				if ( curBr != 6 ) wizPowerUp_study.lastBuyStudy = curBr;
				else if ( curBr == 6 && isEqual(getSlice(saveGame.shopOptions[6],1), 0) )
					wizPowerUp_study.lastBuyStudy = curBr;
				else wizPowerUp_study.lastBuyStudy = 0;
				
				menu_element_globals.brightElem = 99;
				// Points are deducted and copied into PlayerOptions[7] column 1. The choice then
				// goes to both the live buyElements slot and the saved row at column
				// currentHouse+1.
				match3.allPointsCount -= localPrice;
				setSlice(saveGame.PlayerOptions[7],1,match3.allPointsCount);
				
				if ( elementTexture.name == "buy_clock" ) {
					menu_element_globals.buyElements[0] = numBuying;
					setSlice(saveGame.shopOptions[0],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_column" ) {
					menu_element_globals.buyElements[1] = numBuying;
					setSlice(saveGame.shopOptions[1],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_door" ) {
					menu_element_globals.buyElements[2] = numBuying;
					setSlice(saveGame.shopOptions[2],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_elements" ) {
					menu_element_globals.buyElements[3] = numBuying;
					setSlice(saveGame.shopOptions[3],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_flowers" ) {
					menu_element_globals.buyElements[4] = numBuying;
					setSlice(saveGame.shopOptions[4],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_ground" ) {
					menu_element_globals.buyElements[5] = numBuying;
					setSlice(saveGame.shopOptions[5],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_lamps" ) {
					menu_element_globals.buyElements[6] = numBuying;
					setSlice(saveGame.shopOptions[6],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_roof" ) {
					menu_element_globals.buyElements[7] = numBuying;
					setSlice(saveGame.shopOptions[7],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_stairs" ) {
					menu_element_globals.buyElements[8] = numBuying;
					setSlice(saveGame.shopOptions[8],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_steps" ) {
					menu_element_globals.buyElements[9] = numBuying;
					setSlice(saveGame.shopOptions[9],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_walls" ) {
					menu_element_globals.buyElements[10] = numBuying;
					setSlice(saveGame.shopOptions[10],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_window" ) {
					menu_element_globals.buyElements[11] = numBuying;
					setSlice(saveGame.shopOptions[11],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_wps" ) {
					menu_element_globals.buyElements[12] = numBuying;
					setSlice(saveGame.shopOptions[12],EnterYourName.currentHouse+1,numBuying);
				}
				else if ( elementTexture.name == "buy_wps_ground" ) {
					menu_element_globals.buyElements[13] = numBuying;
					setSlice(saveGame.shopOptions[13],EnterYourName.currentHouse+1,numBuying);
				}
				saveGame.mustSave = 4;
				
				// Without the cloud flag the wizard plays animation 5. With it, animation 20 and
				// magic05 play, then a second later the kind's own effect, and cloudsDark gets a
				// single 1 at the kind's place: clock 0, lamps 1, walls 2, elements 3, wps 4.
				if ( cloudDestroy == 0 ) h_wizard.wizardAnims = 5;
				else if ( cloudDestroy == 1 ) {
					h_wizard.wizardAnims = 20;
					buyFX("magic05");
				
					yield return new WaitForSeconds(1f);
				
					if ( elementTexture.name == "buy_clock" ) {
						buyFX("magic05_clock");
						h_anim_env.cloudsDark = new Array(new object[] {1, 0, 0, 0, 0});
					}
					else if ( elementTexture.name == "buy_elements" ) {
						buyFX("magic05_elem");
						h_anim_env.cloudsDark = new Array(new object[] {0, 0, 0, 1, 0});
					}
					else if ( elementTexture.name == "buy_lamps" ) {
						buyFX("magic05_lamps");
						h_anim_env.cloudsDark = new Array(new object[] {0, 1, 0, 0, 0});
					}
					else if ( elementTexture.name == "buy_walls" ) {
						buyFX("magic05_walls");
						h_anim_env.cloudsDark = new Array(new object[] {0, 0, 1, 0, 0});
					}
					else if ( elementTexture.name == "buy_wps" ) {
						buyFX("magic05_wps");
						h_anim_env.cloudsDark = new Array(new object[] {0, 0, 0, 0, 1});
					}
				
					// Cleared after the sequence, so it runs at most once per element instance.
					cloudDestroy = 0;
				}
				// Stops here so the window and failure branches below do not also run after a
				// purchase.
				yield break;
			}
		}
		// Points cover the price, the window is shown and this is the first call: the confirm
		// window opens with curBr, the variant and the price. Update later matches curBr against
		// wwbData[0].
		if ( match3.allPointsCount >= localPrice && h_wantBuy_window.wWantBuyHide == false && wwb == 0 && sameThing == 0 ) {
			h_wantBuy_window.wWantBuy = 1;
			h_wantBuy_window.wwbData[0] = curBr;
			h_wantBuy_window.wwbData[1] = numBuying;
			h_wantBuy_window.wwbData[2] = localPrice;
		}
		else if ( sameThing == 1 ) {
			chooseElem(curElem);
			h_wizard.wizardSpeak = 9;
			menu_element_globals.brightElem = 99;
		}
		else {
			chooseElem(curElem);
			h_wizard.wizardSpeak = 1;
			menu_element_globals.brightElem = 99;
		}
	}
	
	// Показать/спрятать цену
	public virtual void priceElem(bool visible,int index)
	{
		// The label sits at y 58 when shown and at -222 when hidden, and the text and its shadow
		// get the same number. Houses after the first show the price / 2 by integer division, so
		// 25 shows 12, as elBuying charges. An index outside 1 to 3 leaves the text unchanged.
		if ( visible == true ) {
			Vector3 pos = priceObj.transform.localPosition;
			pos.y = 58;
			priceObj.transform.localPosition = pos;
		}
		else if ( visible == false ) {
			Vector3 pos = priceObj.transform.localPosition;
			pos.y = -222;
			priceObj.transform.localPosition = pos;
		}
		
		if ( index == 1 ) {
			if ( EnterYourName.currentHouse == 0 ) {
				((TextMesh)priceText1.GetComponent(typeof(TextMesh))).text = ""+price1;
				((TextMesh)priceText2.GetComponent(typeof(TextMesh))).text = ""+price1;
			}
			else if ( EnterYourName.currentHouse > 0 ) {
				((TextMesh)priceText1.GetComponent(typeof(TextMesh))).text = ""+(price1/2);
				((TextMesh)priceText2.GetComponent(typeof(TextMesh))).text = ""+(price1/2);
			}
		}
		else if ( index == 2 ) {
			if ( EnterYourName.currentHouse == 0 ) {
				((TextMesh)priceText1.GetComponent(typeof(TextMesh))).text = ""+price2;
				((TextMesh)priceText2.GetComponent(typeof(TextMesh))).text = ""+price2;
			}
			else if ( EnterYourName.currentHouse > 0 ) {
				((TextMesh)priceText1.GetComponent(typeof(TextMesh))).text = ""+(price2/2);
				((TextMesh)priceText2.GetComponent(typeof(TextMesh))).text = ""+(price2/2);
			}
		}
		else if ( index == 3 ) {
			if ( EnterYourName.currentHouse == 0 ) {
				((TextMesh)priceText1.GetComponent(typeof(TextMesh))).text = ""+price3;
				((TextMesh)priceText2.GetComponent(typeof(TextMesh))).text = ""+price3;	
			}
			else if ( EnterYourName.currentHouse > 0 ) {
				((TextMesh)priceText1.GetComponent(typeof(TextMesh))).text = ""+(price3/2);
				((TextMesh)priceText2.GetComponent(typeof(TextMesh))).text = ""+(price3/2);
			}
		}
	}
	
	// Получение значения текущего добавленного элемента в магазин
	public virtual void curElcheck()
	{
		// Stores the kind's current buyElements value at hover entry, so chooseElem(curElem) can
		// undo previews later.
		if ( elementTexture.name == "buy_clock") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[0]);
		else if ( elementTexture.name == "buy_column") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[1]);
		else if ( elementTexture.name == "buy_door") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[2]);
		else if ( elementTexture.name == "buy_elements") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[3]);
		else if ( elementTexture.name == "buy_flowers") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[4]);
		else if ( elementTexture.name == "buy_ground") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[5]);
		else if ( elementTexture.name == "buy_lamps") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[6]);
		else if ( elementTexture.name == "buy_roof") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[7]);
		else if ( elementTexture.name == "buy_stairs") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[8]);
		else if ( elementTexture.name == "buy_steps") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[9]);
		else if ( elementTexture.name == "buy_walls") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[10]);
		else if ( elementTexture.name == "buy_window") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[11]);
		else if ( elementTexture.name == "buy_wps") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[12]);
		else if ( elementTexture.name == "buy_wps_ground") curElem = RuntimeServices.UnboxInt32(menu_element_globals.buyElements[13]);
	}
	
	public virtual void Update()
	{
		clickDelay += Time.deltaTime;
		
		// While the shop lock is set nothing below runs, including the lock recount and the
		// texture updates.
		if ( h_menu_shop.menuShopLock == false ) {
			
			if ( prevPosX != menu_element_globals.elementsPointer ) {
				Vector3 pos = myTransform.position;
				// x = (curPos + pointer) * 118 - 250. Slot 3 with pointer -2 gives 118 - 250 =
				// -132. It is recomputed only when the pointer changes.
				pos.x = (curPos+menu_element_globals.elementsPointer)*118-250;
				myTransform.position = pos;
				prevPosX = menu_element_globals.elementsPointer;
			}
			
			// Visibility and hover handling wait one second after level load.
			if ( Time.timeSinceLevelLoad > 1 ) {
				// The second test reduces to x > -368, so for x > 222 both tests match. The first
				// sets y -777 and records the pointer, which blocks the second. As a result, x in
				// (-368, 222] gives y -316 and any other x gives -777, applied once per pointer
				// value.
				if ( elem.transform.position.x <= -368 || elem.transform.position.x > 222 ) {
					if ( prevPosY != menu_element_globals.elementsPointer ) {
						Vector3 pos = myTransform.localPosition;
						pos.y = -777;
						myTransform.localPosition = pos;
						prevPosY = menu_element_globals.elementsPointer;
					}
				}
				if ( elem.transform.position.x > -368 || elem.transform.position.x > 222 ) {
					if ( prevPosY != menu_element_globals.elementsPointer ) {
						Vector3 pos = myTransform.localPosition;
						pos.y = -316;
						myTransform.localPosition = pos;
						prevPosY = menu_element_globals.elementsPointer;
					}
				}
				// The large highlight renders only for x in [-368, 220).
				if ( myTransform.position.x < 220 && myTransform.position.x >= -368 ) bright.renderer.enabled = true;
				else bright.renderer.enabled = false;
				
				// Hover entry box: from 38 left to 76 right of the element and 33 above and below
				// it. The item must be unlocked, with closed buttons, not just clicked, and with
				// element x under 110.
				if ( changeElements.rayHouse.origin.x > elem.transform.position.x-38
				&& changeElements.rayHouse.origin.x < elem.transform.position.x+76
				&& changeElements.rayHouse.origin.y > elem.transform.position.y-33
				&& changeElements.rayHouse.origin.y < elem.transform.position.y+33
				&& smallActive == false && locked > 0 && smallClicked == 0 && elem.transform.position.x < 110 ) {
					smallActive = true;
					shopElActive = true;
					
					menu_element_globals.brightElem = curBr;
					clickDelay = 0;
					if ( !h_wizard.wizardAnimWhole ) h_wizard.wizardAnims = 10;
					// This must run before any preview writes to buyElements, so curElem holds the
					// real choice.
					curElcheck();
					
					onOverTime = true;
					music_sounds.numSound = 12;
					
					glow.particleSystem.enableEmission = true;
				}
				else if ( (changeElements.rayHouse.origin.y > -285 || changeElements.rayHouse.origin.x > 185 || changeElements.rayHouse.origin.x < -300)
				&& smallActive == true && locked > 0 && smallClicked == 0 ) {
					// Leaving the strip area (origin y above -285, or x outside -300 to 185)
					// closes the buttons and undoes any preview.
					smallActive = false;
					shopElActive = false;
					smallButtons = new Array(new object[] {0,0,0});
					showSmallButtons(0,0,0);
					chooseElem(curElem);
					menu_element_globals.brightElem = 99;
					priceElem(false,1);
					
					soundOnce = 0;
					smallClicked = 0;
					glow.particleSystem.enableEmission = false;
				}
				else if ( changeElements.rayHouse.origin.y < -355 || changeElements.rayHouse.origin.y > -270 ) {
					menu_element_globals.brightElem = 99;
				}
				
				// Variant column: x from 42 to 76 right of the element, split in y into three
				// 22-unit bands. The top band gives variant 1, the middle 2 and the bottom 3; a
				// point exactly ±11 from the element falls in no band.
				if ( changeElements.rayHouse.origin.x > elem.transform.position.x+42
				&& changeElements.rayHouse.origin.x < elem.transform.position.x+76
				&& changeElements.rayHouse.origin.y > elem.transform.position.y-33
				&& changeElements.rayHouse.origin.y < elem.transform.position.y+33
				&& smallActive == true && locked > 0 && smallClicked == 0 ) {
					if ( changeElements.rayHouse.origin.y > elem.transform.position.y+11
					&& changeElements.rayHouse.origin.y < elem.transform.position.y+33 ) {
						// soundOnce limits each band's preview, price and sound to the first frame
						// in that band.
						if ( soundOnce != 1 ) {
							chooseElem(1);
							smallButtons = new Array(new object[] {1,0,0});
							showSmallButtons(1,0,0);
							priceElem(true,1);
							music_sounds.numSound = 12;
							soundOnce = 1;
						}
					}
					else if ( changeElements.rayHouse.origin.y > elem.transform.position.y-11
					&& changeElements.rayHouse.origin.y < elem.transform.position.y+11 ) {
						if ( soundOnce != 2 ) {
							chooseElem(2);
							smallButtons = new Array(new object[] {0,1,0});
							showSmallButtons(0,1,0);
							priceElem(true,2);
							music_sounds.numSound = 12;
							soundOnce = 2;
						}
					}
					else if ( changeElements.rayHouse.origin.y > elem.transform.position.y-33
					&& changeElements.rayHouse.origin.y < elem.transform.position.y-11 ) {
						if ( soundOnce != 3 ) {
							chooseElem(3);
							smallButtons = new Array(new object[] {0,0,1});
							showSmallButtons(0,0,1);
							priceElem(true,3);
							music_sounds.numSound = 12;
							soundOnce = 3;
						}
					}
					
					if ( Input.GetMouseButtonDown(0) && clickDelay > 0.1f ) {
						// StartCoroutine runs elBuying up to its first yield right away, so it
						// reads smallButtons before the lines below clear them.
						StartCoroutine (elBuying(0));
						smallActive = false;
						shopElActive = false;
						smallButtons = new Array(new object[] {0,0,0});
						showSmallButtons(0,0,0);
						priceElem(false,1);
						music_sounds.numSound = 13;
						soundOnce = 11;
						soundOnce2 = 0;
						// Blocks hover entry until the pointer leaves the item box, where this is
						// cleared.
						smallClicked = 1;
						glow.particleSystem.enableEmission = false;
					}
				}
				else if ( changeElements.rayHouse.origin.x < elem.transform.position.x+42 || changeElements.rayHouse.origin.x > elem.transform.position.x+76 || changeElements.rayHouse.origin.y < elem.transform.position.y-33 || changeElements.rayHouse.origin.y > elem.transform.position.y+33 ) {
					// The pointer left the variant column but the buttons are still open: the
					// marker, preview and price are dropped while the buttons stay open.
					if ( smallActive == true && locked > 0 ) {
						smallButtons = new Array(new object[] {0,0,0});
						showSmallButtons(0,0,0);
						chooseElem(curElem);
						priceElem(false,1);
						
						soundOnce = 0;
					}
				}
				
				// Pointer outside the whole item box: the buttons close, and clearing smallClicked
				// allows a new hover entry.
				if (( changeElements.rayHouse.origin.x < elem.transform.position.x-38 || changeElements.rayHouse.origin.x > elem.transform.position.x+76 || changeElements.rayHouse.origin.y < elem.transform.position.y-33 || changeElements.rayHouse.origin.y > elem.transform.position.y+33 )) {
					if ( smallActive == true && locked > 0 ) {
						smallActive = false;
						soundOnce = 0;
						smallClicked = 0;
						glow.particleSystem.enableEmission = false;
					}
					if (( changeElements.rayHouse.origin.x < elem.transform.position.x-38 || changeElements.rayHouse.origin.x > elem.transform.position.x+76 || changeElements.rayHouse.origin.y < elem.transform.position.y-33 || changeElements.rayHouse.origin.y > elem.transform.position.y+33 )) if ( smallClicked == 1 && locked > 0 ) smallClicked = 0;
				}
			}
			// Saved choices are highlighted during the first 0.2 s; buyFX plays nothing this
			// early.
			if ( Time.timeSinceLevelLoad < 0.2f ) brightBuy();
			
			// Reply from the confirm window: 2 starts the purchase and 3 undoes the preview. Only
			// the element whose curBr equals wwbData[0] reacts.
			if ( h_wantBuy_window.wWantBuy == 2 && isEqual(curBr, h_wantBuy_window.wwbData[0]) ) {
				StartCoroutine (elBuying(1));
				// Setting 20 stops the purchase from starting again on the next frame.
				h_wantBuy_window.wWantBuy = 20;
			}
			else if ( h_wantBuy_window.wWantBuy == 3 && isEqual(curBr, h_wantBuy_window.wwbData[0]) ) {
				chooseElem(curElem);
				menu_element_globals.brightElem = 99;
				h_wantBuy_window.wWantBuy = 0;
			}
			// checkNew starts true, so the first recount comes about 0.2 s after Update begins.
			checkNewTime += Time.deltaTime;
			// The lock state is recomputed 0.2 seconds after the confirm window changes state.
			// This picks up new unlocks; the finished states 4 and 20 are reset to 0 first, as
			// buyLocked recounts only at 0.
			if ( checkNew == true && checkNewTime > 0.2f ) {
				if ( h_wantBuy_window.wWantBuy == 4 || h_wantBuy_window.wWantBuy == 20 ) h_wantBuy_window.wWantBuy = 0;
				buyLocked();
				checkNew = false;
			}
			// Any window activity rearms the recount, which then waits another 0.2 s.
			if ( h_wantBuy_window.wWantBuy > 0 && checkNew == false ) {
				checkNew = true;
				checkNewTime = 0;
			}
			
			// Кол-во заблокированных элементов после покупки(у главного меню) - для отображения смены облачка
			if ( firstLocked != locked && locked >= 0 && speakOnce == true && Time.timeSinceLevelLoad > 2 && curPos > 3 ) {
				
				// Fires once per element, through speakOnce, for slots above 3 whose locked value
				// differs from the starting state and is not -1, meaning an unlock after load. The
				// wizard line and the newBuying flag follow 2 s of this.
				newDelay += Time.deltaTime;
				if ( newDelay > 2 ) {
					h_wizard.wizardSpeak = 5;
					h_menu_shop.newBuying = true;
					speakOnce = false;
				}
			}
			
			// Runs every frame after the logic above; on its first call it also turns the initial
			// locked value 0 into -1.
			buyLockedTexture();
			moveAnim();
		}
	}
}
