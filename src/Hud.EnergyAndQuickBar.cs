/*
 * Builds the HUD's inventory and quick-bar buttons for the Hud component. SetupHudEnergy fills the
 * backpack scroll layout with potion buttons. The quick-bar path runs UpdateQuickBar, which calls
 * ClearQuickBar, then ReadQuickBar, then rebuilds the buttons. ReadQuickBar turns the skill ids
 * from skills.GetQuickSkillsArray into one Hud flag per spell, and UpdateQuickBar and InQuickBar
 * both read those flags. EquipInventoryQuickBar and RemoveFromQuickBar change the quick slots and
 * then call UpdateQuickBar, so the flags, the buttons and the reserved screen rect stay in step.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class Hud : MonoBehaviour
{
	void SetupHudEnergy ()
	{
		// Shared by every potion entry created below, both the per-unit buttons and the four
		// trailing ones.
		string typeOfItem = "Other";
		UIStateButton sb = null;
		UIStateButton sb1 = null;
		UIStateButton sb2 = null;
		UIStateButton sb3 = null;
		// Runs before the loops because they read healthQuantity, health_halfQuantity,
		// manaQuantity and mana_halfQuantity.
		UpdateInventory ();
		// Each four-path array feeds UIStateButton.create, one image per button state; the
		// selected arrays use the _sel image in every slot.
		string[] normal = {"energy/active/health.png", "energy/active/health_sel.png", "energy/active/health.png", "energy/active/health_sel.png"};
		string[] selected = {"energy/active/health_sel.png", "energy/active/health_sel.png", "energy/active/health_sel.png", "energy/active/health_sel.png"};
		string[] normalHalf = {"energy/active/health_half.png", "energy/active/health_half_sel.png", "energy/active/health_half.png", "energy/active/health_half_sel.png"};
		string[] selectedHalf = {"energy/active/health_half_sel.png", "energy/active/health_half_sel.png", "energy/active/health_half_sel.png", "energy/active/health_half_sel.png"};
		string[] normalMana = {"energy/active/mana.png", "energy/active/mana_sel.png", "energy/active/mana.png", "energy/active/mana_sel.png"};
		string[] selectedMana = {"energy/active/mana_sel.png", "energy/active/mana_sel.png", "energy/active/mana_sel.png", "energy/active/mana_sel.png"};
		string[] normalManaHalf = {"energy/active/mana_half.png", "energy/active/mana_half_sel.png", "energy/active/mana_half.png", "energy/active/mana_half_sel.png"};
		string[] selectedManaHalf = {"energy/active/mana_half_sel.png", "energy/active/mana_half_sel.png", "energy/active/mana_half_sel.png", "energy/active/mana_half_sel.png"};
		//health
		for (int i = 0; i < healthQuantity; ++i) {
			UIStateButton s = UIStateButton.create (uiMix1, normal, selected, 0, 0, 0);
			s.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			s.rollOverState = false;
			s.specialB = false;
			CurentCollected cur = new CurentCollected ();
			cur.nameOfItem = "HealthBottleLarge";
			cur.CollectPerabName = "manaBottle";
			cur.typeOfItem = typeOfItem;
			cur.onHero = true;
			s.userData = cur;
			s.state = 0;
			s.onTouchUpInside += OnTouchUpInsideInventory;
			// The button goes to the layout through addChild and also into its children list; the
			// sound loop below and SelectMagicFromInventoryQB walk that list.
			backPackSVL.addChild (s);
			backPackSVL.children.Add (s);
		}
		for (int i = 0; i < health_halfQuantity; ++i) {
			UIStateButton s = UIStateButton.create (uiMix1, normalHalf, selectedHalf, 0, 0, 0);
			s.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			s.rollOverState = false;
			s.specialB = false;
			CurentCollected cur = new CurentCollected ();
			cur.nameOfItem = "HealthBottleSmall";
			cur.CollectPerabName = "manaBottle";
			cur.typeOfItem = typeOfItem;
			cur.onHero = true;
			s.userData = cur;
			s.state = 0;
			s.onTouchUpInside += OnTouchUpInsideInventory;
			backPackSVL.addChild (s);
			backPackSVL.children.Add (s);
		}
		//mana
		for (int i = 0; i < manaQuantity; ++i) {
			UIStateButton s = UIStateButton.create (uiMix1, normalMana, selectedMana, 0, 0, 0);
			s.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			s.rollOverState = false;
			s.specialB = false;
			CurentCollected cur = new CurentCollected ();
			cur.nameOfItem = "ManaBottleLarge";
			cur.CollectPerabName = "manaBottle";
			cur.typeOfItem = typeOfItem;
			cur.onHero = true;
			s.userData = cur;
			s.state = 0;
			s.onTouchUpInside += OnTouchUpInsideInventory;
			backPackSVL.addChild (s);
			backPackSVL.children.Add (s);
		}
		for (int i = 0; i < mana_halfQuantity; ++i) {
			UIStateButton s = UIStateButton.create (uiMix1, normalManaHalf, selectedManaHalf, 0, 0, 0);
			s.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			s.rollOverState = false;
			s.specialB = false;
			CurentCollected cur = new CurentCollected ();
			cur.nameOfItem = "ManaBottleSmall";
			cur.CollectPerabName = "manaBottle";
			cur.typeOfItem = typeOfItem;
			cur.onHero = true;
			s.userData = cur;
			s.state = 0;
			s.onTouchUpInside += OnTouchUpInsideInventory;
			backPackSVL.addChild (s);
			backPackSVL.children.Add (s);
		}
		// After the per-unit buttons come four more, one for each potion kind, added whatever the
		// quantities are. These do not set onHero, so it keeps the CurentCollected default.
		sb = UIStateButton.create (uiMix1, normal, selected, 0, 0, 0);
		sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		sb.rollOverState = false;
		sb.specialB = false;
		CurentCollected curd = new CurentCollected ();
		curd.nameOfItem = "HealthBottleLarge";
		curd.CollectPerabName = "manaBottle";
		curd.typeOfItem = typeOfItem;
		sb.userData = curd;
		sb.state = 0;
		sb.onTouchUpInside += OnTouchUpInsideInventory;
		backPackSVL.addChild (sb);
		backPackSVL.children.Add (sb);
		sb1 = UIStateButton.create (uiMix1, normalHalf, selectedHalf, 0, 0, 0);
		sb1.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		sb1.rollOverState = false;
		sb1.specialB = false;
		curd = new CurentCollected ();
		curd.nameOfItem = "HealthBottleSmall";
		curd.CollectPerabName = "manaBottle";
		curd.typeOfItem = typeOfItem;
		sb1.userData = curd;
		sb1.state = 0;
		sb1.onTouchUpInside += OnTouchUpInsideInventory;
		backPackSVL.addChild (sb1);
		backPackSVL.children.Add (sb1);
		sb2 = UIStateButton.create (uiMix1, normalMana, selectedMana, 0, 0, 0);
		sb2.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		sb2.rollOverState = false;
		sb2.specialB = false;
		curd = new CurentCollected ();
		curd.nameOfItem = "ManaBottleLarge";
		curd.CollectPerabName = "manaBottle";
		curd.typeOfItem = typeOfItem;
		sb2.userData = curd;
		sb2.state = 0;
		sb2.onTouchUpInside += OnTouchUpInsideInventory;
		backPackSVL.addChild (sb2);
		backPackSVL.children.Add (sb2);
		sb3 = UIStateButton.create (uiMix1, normalManaHalf, selectedManaHalf, 0, 0, 0);
		sb3.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
		sb3.rollOverState = false;
		sb3.specialB = false;
		curd = new CurentCollected ();
		curd.nameOfItem = "ManaBottleSmall";
		curd.CollectPerabName = "manaBottle";
		curd.typeOfItem = typeOfItem;
		sb3.userData = curd;
		sb3.state = 0;
		sb3.onTouchUpInside += OnTouchUpInsideInventory;
		backPackSVL.addChild (sb3);
		backPackSVL.children.Add (sb3);
		// Runs after every button is added, so all backpack children get the click sound. The
		// foreach casts each child to UIStateButton.
		foreach (UIStateButton b in backPackSVL.children) {
			b.touchDownSound = click;
		}
		backPackSVL.hidden = false;
		// Shows the list and scrolls back to the start, then nudges it so the new content is laid
		// out.
		backPackSVL.scrollTo (0, false);
		backPackSVL.justALittleNudge ();
	}
	
	/// <summary>
	/// Rebuilds the quick bar from nothing on each call: old buttons are destroyed, flags are
	/// re-read, and a new UIVerticalLayout replaces quickBar.
	/// </summary>
	private void UpdateQuickBar ()
	{
		ClearQuickBar ();
		ReadQuickBar ();
		// Spacing is three times the vertical button scale, rounded to an int; a scale of 20 gives
		// 60, and 0.5 gives 1.5, which Convert rounds to 2.
		int elementSize = Convert.ToInt32 (3 * roundButtonsScaleY);
		quickBar = new UIVerticalLayout (elementSize);
		quickBar.children = new ArrayList ();
		// Buttons are added in this fixed if-order, not in quick-slot order. Each handler passes
		// the same spell id that ReadQuickBar's switch maps to this flag, so devine_touchHud casts
		// 2.
		if (devine_touchHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/devine_touch.png", "magic/active/devine_touch_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (2);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (frost_boltHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/frost_bolt.png", "magic/active/frost_bolt_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (3);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (irdion_blessingHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/irdion_blessing.png", "magic/active/irdion_blessing_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (1);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (stoneHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/stone.png", "magic/active/stone_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (4);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (paralysis_stiffHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/paralysis_stiff.png", "magic/active/paralysis_stiff_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (6);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (stormHud == true) {
			UIButton sb = UIStateButton.create (uiMix1, "magic/active/storm.png", "magic/active/storm_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (8);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (tunderboltHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/tunderbolt.png", "magic/active/tunderbolt_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (9);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (yars_pathHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/yars_path.png", "magic/active/yars_path_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (7);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (yars_willHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/yars_will.png", "magic/active/yars_will_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (10);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		if (yars_wrathHud == true) {
			UIButton sb = UIButton.create (uiMix1, "magic/active/yars_wrath.png", "magic/active/yars_wrath_sel.png", 0, 0, 0);
			sb.scale = new Vector3 (roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			sb.touchDownSound = click;
			sb.onTouchUpInside += delegate (UIButton obj) {
				heroInit.CastSpell (5);
			};
			quickBar.addChild (sb);
			quickBar.children.Add (sb);
		}
		
		// Sizes the layout to its buttons before anchoring it at a 1% margin from the top-right
		// corner.
		quickBar.matchSizeToContentSize ();
		quickBar.positionFromTopRight (0.01f, 0.01f);	
	}
	
	/// <summary>
	/// Does nothing before the first build, while quickBar is still null. Clearing children
	/// afterwards leaves the list empty before UpdateQuickBar replaces the layout.
	/// </summary>
	private void ClearQuickBar ()
	{
		if (quickBar != null) {
			foreach (UIButton b in quickBar.children) {
				quickBar.removeChild (b, true);
				b.destroy ();
			}
			quickBar.children.Clear ();
		}
	}
	
	/// <summary>
	/// Besides destroying the inventory quick-bar buttons, nulls every textMagic reference so that
	/// ClearTextForMagicInventory then skips them.
	/// </summary>
	private void ClearQuickBarForInventory ()
	{
		if (quickBarForInventory != null) {
			foreach (UIButton b in quickBarForInventory.children) {
				quickBarForInventory.removeChild (b, true);
				b.destroy ();
			}
			quickBarForInventory.children.Clear ();
		}
		textMagic1 = null;
		textMagic2 = null;
		textMagic3 = null;
		textMagic4 = null;
		textMagic5 = null;
		textMagic6 = null;
		textMagic7 = null;
		textMagic8 = null;
		textMagic9 = null;
		textMagic10 = null;
	}
	
	/// <summary>
	/// Every flag is reset first, so a spell removed from the slots drops out of the bar on the
	/// next rebuild.
	/// </summary>
	private void ReadQuickBar ()
	{
		devine_touchHud = false;
		frost_boltHud = false;
		irdion_blessingHud = false;
		stoneHud = false;
		paralysis_stiffHud = false;
		stormHud = false;
		tunderboltHud = false;
		yars_pathHud = false;
		yars_willHud = false;
		yars_wrathHud = false;
		// The previous rect is removed before a new one is built, so each rebuild replaces the
		// touch area in rectholder rather than adding to it.
		rectholder.RemoveRect (quickBarSide);
		int size = 0;
		Magic[] a = skills.GetQuickSkillsArray ();
		// size counts non-null slots only; duplicate ids each add to size but set the same flag.
		// Ids outside 1 to 10 add to size but set no flag.
		foreach (Magic m in a) {
			if (m != null) {
				size++;
				switch (m.id) {
				case 2:
					devine_touchHud = true;	
					break;
				case 3:
					frost_boltHud = true;	
					break;
				case 1:
					irdion_blessingHud = true;	
					break;
				case 4:
					stoneHud = true;
					break;
				case 6:
					paralysis_stiffHud = true;
					break;
				case 8:
					stormHud = true;
					break;
				case 9:
					tunderboltHud = true;
					break;
				case 7:
					yars_pathHud = true;
					break;
				case 10:
					yars_willHud = true;
					break;
				case 5:
					yars_wrathHud = true;
					break;
				}
			}
		}
		// Anchors the area at the right edge: x is Screen.width minus the backPackSB touch width,
		// the width is 1.4 times that, and the height is one button per filled slot. A 60x60 frame
		// with 3 skills gives Rect(Screen.width-60, 0, 84, 180).
		quickBarSide = new Rect (Screen.width - backPackSB.touchFrame.width, 0, backPackSB.touchFrame.width * 1.4f, backPackSB.touchFrame.height * size);
		rectholder.AddRect (quickBarSide);
	}
	
	/// <summary>
	/// Puts the id in the first empty slot among 0 to 2; when all three are full, slot 3 is
	/// overwritten whether or not it is empty. The array needs at least four entries.
	/// </summary>
	private void EquipInventoryQuickBar (int id)
	{
		Magic[] a = skills.GetQuickSkillsArray ();
		if (a [0] == null) {
			skills.SetQuickSkillArray (0, id);
		} else if (a [1] == null) {
			skills.SetQuickSkillArray (1, id);
		} else if (a [2] == null) {
			skills.SetQuickSkillArray (2, id);
		} else {
			skills.SetQuickSkillArray (3, id);
		}
		UpdateQuickBar ();
	}
	
	/// <summary>
	/// Clears only the first slot found holding id, checking 0 to 3 in order; an id that is not
	/// present changes nothing but still triggers a rebuild. The null is written into the array
	/// GetQuickSkillsArray returned.
	/// </summary>
	private void RemoveFromQuickBar (int id)
	{
		Magic[] a = skills.GetQuickSkillsArray ();
		if (a [0] != null && a [0].id == id) {
			a [0] = null;
		} else if (a [1] != null && a [1].id == id) {
			a [1] = null;
		} else if (a [2] != null && a [2].id == id) {
			a [2] = null;
		} else if (a [3] != null && a [3].id == id) {
			a [3] = null;
		}
		UpdateQuickBar ();
	}
	
	/// <summary>
	/// Answers from the flags ReadQuickBar last set, not from the skill slots, so it is current
	/// only after a rebuild. Unknown ids return false.
	/// </summary>
	private bool InQuickBar (int id)
	{
		bool value = false;
		switch (id) {
		case 2:
			value = devine_touchHud;
			break;
		case 3:
			value = frost_boltHud;	
			break;
		case 1:
			value = irdion_blessingHud;	
			break;
		case 4:
			value = stoneHud;
			break;
		case 6:
			value = paralysis_stiffHud;
			break;
		case 8:
			value = stormHud;
			break;
		case 9:
			value = tunderboltHud;
			break;
		case 7:
			value = yars_pathHud;
			break;
		case 10:
			value = yars_willHud;
			break;
		case 5:
			value = yars_wrathHud;
			break;
		default:
			value = false;
			break;
		}
		return value;
	}
	
	/// <summary>
	/// Only clears the text of labels that still exist; references nulled by
	/// ClearQuickBarForInventory are skipped.
	/// </summary>
	private void ClearTextForMagicInventory ()
	{
		if (textMagic1 != null) {
			textMagic1.clear ();
		}
		if (textMagic2 != null) {
			textMagic2.clear ();
		}
		if (textMagic3 != null) {
			textMagic3.clear ();
		}
		if (textMagic4 != null) {
			textMagic4.clear ();
		}
		if (textMagic5 != null) {
			textMagic5.clear ();
		}
		if (textMagic6 != null) {
			textMagic6.clear ();
		}
		if (textMagic7 != null) {
			textMagic7.clear ();
		}
		if (textMagic8 != null) {
			textMagic8.clear ();
		}
		if (textMagic9 != null) {
			textMagic9.clear ();
		}
		if (textMagic10 != null) {
			textMagic10.clear ();
		}
	}
	
	/// <summary>
	/// Marks the backpack entries whose nameOfItem equals the id as text (id 3 matches "3") with
	/// state 1 and onHero true. Other entries in state 0 or 1 go to 0, and entries in any other
	/// state are set to 2.
	/// </summary>
	private UIStateButton SelectMagicFromInventoryQB (int id)
	{
		UIStateButton result = null;
		if (backPackSVL != null) {
			foreach (UIStateButton s in backPackSVL.children) {
				if ((s.userData as CurentCollected).nameOfItem == id.ToString ()) {
					s.state = 1;
					(s.userData as CurentCollected).onHero = true;
					// If several entries match, the last one is returned; if none match, or the
					// layout is null, the result is null.
					result = s;
				} else {
					if (s.state == 0 || s.state == 1) {
						s.state = 0;
					} else {
						s.state = 2;
					}
				}
			}
		}
		backPackSVL.justALittleNudge ();
		return result;
	}
}
