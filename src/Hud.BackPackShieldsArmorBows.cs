/*
 * Builds the backpack's scrolling item list for two inventory views: one method fills it with
 * shield and bow buttons, the other with armor buttons. Each method calls UpdateInventory first.
 * Then, for every item whose Enabled flag is set, it creates a UIStateButton from per-state icon
 * paths and tags it with a CurentCollected record that holds the item's name, prefab name and
 * type. It sets state 0 or 2 from the item's Purchased flag and hooks the shared
 * OnTouchUpInsideInventory handler. The created buttons are attached to backPackSVL, every child
 * gets the click sound, and the list is shown and scrolled back to its start. Both methods work on
 * the same Hud fields: backPackSVL, uiMix1, the round-button scale values and click.
 */
using UnityEngine;

public partial class Hud : MonoBehaviour {
	
	/// <summary>
	/// Fills backPackSVL with up to five shield buttons followed by up to eight bow buttons. The
	/// shields are buckler, great, wooden, reinforced wooden and thorwalian. The bows are pelrerel,
	/// forest, golden, ice, knight, pesant, screaming and wooden. It does not clear the list first,
	/// so anything already in backPackSVL stays and is included in the sound loop at the end.
	/// </summary>
	private void SetupHudShield(){
		// Written into CurentCollected.typeOfItem for the five shield buttons, while type2 is used
		// for the eight bows. This is the only field that separates the two groups inside a
		// record.
		string typeOfItem = "Shield";
		string type2 = "Bow";
		// Every button local starts as null and is assigned only inside its item's Enabled block.
		// A disabled item therefore stays null and is skipped by the null checks in both attach
		// passes at the end.
		UIStateButton bucklerShieldButton=null;
		UIStateButton greatShieldButton=null;
		UIStateButton thorwalianShieldButton=null;
		UIStateButton woodenShieldButton=null;
		UIStateButton reinforcedShieldButton=null;
		UIStateButton bowOfPelrerelButton = null;
		UIStateButton forestBowButton = null;
		UIStateButton goldenBowButton = null;
		UIStateButton iceBowButton = null;
		UIStateButton knightBowButton = null;
		UIStateButton pesantBowButton = null;
		UIStateButton screamingBowButton = null;
		UIStateButton woodenBowButton = null;
		// Runs before any Enabled or Purchased flag is read below, so the branches see whatever
		// state it leaves behind.
		UpdateInventory();
	
		// Each item block follows the same pattern: build two five-entry icon arrays, create the
		// button, scale it, attach a CurentCollected record, pick its state and subscribe the
		// handler. A new item can be added by copying a block, declaring its null local above and
		// adding it to both attach passes.
		if(bucklerEnabled){
			//Shield icon state buttons
			string [] btnActive_bucklerShield = {"shield/active/buckler.png","shield/active/buckler_sel.png","shield/passive/buckler_de.png","shield/passive/buckler_de_sel.png","shield/passive/buckler_de_sel.png"};
			// The hover array lines up index by index with the normal array. Each slot holds the
			// _sel variant of the same icon, so hovering always shows the highlighted form of
			// whatever state the button is in.
			string [] btnHover_bucklerShield = {"shield/active/buckler_sel.png","shield/active/buckler_sel.png","shield/passive/buckler_de_sel.png","shield/passive/buckler_de_sel.png","shield/passive/buckler_de_sel.png"};			
			// The three trailing zeros are passed straight to UIStateButton.create. The button's
			// final place comes from the scrollable list it is added to later, not from these
			// values.
			bucklerShieldButton = UIStateButton.create(uiMix1, btnActive_bucklerShield, btnHover_bucklerShield, 0, 0, 0);
			// Every backpack button uses the same three Hud scale fields, so changing them resizes
			// all shield, bow and armor icons together.
			bucklerShieldButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			bucklerShieldButton.rollOverState = false;
			bucklerShieldButton.specialB = false;
			// A fresh record is made per button, so the buttons never share one object.
			// OnTouchUpInsideInventory is subscribed to every button in both methods, so the
			// record in userData is the only per-item data attached here for the handler to work
			// from.
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "Buckler";
			curentCollectedItem.CollectPerabName = "Buckler";
			curentCollectedItem.typeOfItem = typeOfItem;
			// The buckler uses the same string, "Buckler", for both its inventory name and its
			// prefab name.
			bucklerShieldButton.userData = curentCollectedItem;
			// Purchased items get state 0, which lines up with the first active icon path. Items
			// not yet purchased get state 2, which lines up with the first passive _de path.
			// States 1, 3 and 4 are never set here.
			if(bucklerPurchased){
				
				bucklerShieldButton.state = 0;
			}
			else{
			
				bucklerShieldButton.state = 2;
			}
			// Subscribed with +=, so calling this method again for a button object that already
			// exists would add a second handler. Each call here creates new buttons, which start
			// with only this one.
			bucklerShieldButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		if(great_shieldEnabled){
			// The great shield keeps the shield pattern: active icons under shield/active, and
			// passive icons under shield/passive with a _de suffix.
			string [] btnActive_greatShield = {"shield/active/great_shield.png","shield/active/great_shield_sel.png","shield/passive/great_shield_de.png","shield/passive/great_shield_de_sel.png","shield/passive/great_shield_de_sel.png"};
			string [] btnHover_greatShield = {"shield/active/great_shield_sel.png","shield/active/great_shield_sel.png","shield/passive/great_shield_de_sel.png","shield/passive/great_shield_de_sel.png","shield/passive/great_shield_de_sel.png"};			
			greatShieldButton = UIStateButton.create(uiMix1, btnActive_greatShield, btnHover_greatShield, 0, 0, 0);
			greatShieldButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			greatShieldButton.rollOverState = false;
			greatShieldButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "GreatShield";//THE NAME THAT APPEARS AT YOUR INVENTORY
			curentCollectedItem.CollectPerabName = "GreatShield";
			curentCollectedItem.typeOfItem = typeOfItem;
			greatShieldButton.userData = curentCollectedItem;
			// The great shield state comes only from great_shieldPurchased: true gives state 0,
			// false gives state 2.
			if(great_shieldPurchased){
			
				greatShieldButton.state = 0;
			}
			else{
				
				greatShieldButton.state = 2;
			}
			greatShieldButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		if(wooden_shieldEnabled){
			// The plain wooden shield's icon paths and records are separate from the wooden bow's
			// further down, which reads from the arrow folder.
			string [] btnActive_woodenShield = {"shield/active/wooden_shield.png","shield/active/wooden_shield_sel.png","shield/passive/wooden_shield_de.png","shield/passive/wooden_shield_de_sel.png","shield/passive/wooden_shield_de_sel.png"};
			string [] btnHover_woodenShield = {"shield/active/wooden_shield_sel.png","shield/active/wooden_shield_sel.png","shield/passive/wooden_shield_de_sel.png","shield/passive/wooden_shield_de_sel.png","shield/passive/wooden_shield_de_sel.png"};			
			woodenShieldButton = UIStateButton.create(uiMix1, btnActive_woodenShield, btnHover_woodenShield, 0, 0, 0);
			woodenShieldButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			woodenShieldButton.rollOverState = false;
			woodenShieldButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			// Here nameOfItem and CollectPerabName hold the same value, WoodenShield.
			curentCollectedItem.nameOfItem = "WoodenShield";
			curentCollectedItem.CollectPerabName = "WoodenShield";
			curentCollectedItem.typeOfItem = typeOfItem;
			woodenShieldButton.userData = curentCollectedItem;
			if(wooden_shieldPurchased){
			
				woodenShieldButton.state = 0;
			}
			else{
				
				woodenShieldButton.state = 2;
			}
			woodenShieldButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		if(reinforced_wooden_shieldEnabled){
			// The reinforced wooden shield has its own icon files and its own inventory name.
			string [] btnActive_reinforcedShield = {"shield/active/reinforced_wooden_shield.png","shield/active/reinforced_wooden_shield_sel.png","shield/passive/reinforced_wooden_shield_de.png","shield/passive/reinforced_wooden_shield_de_sel.png","shield/passive/reinforced_wooden_shield_de_sel.png"};
			string [] btnHover_reinforcedShield = {"shield/active/reinforced_wooden_shield_sel.png","shield/active/reinforced_wooden_shield_sel.png","shield/passive/reinforced_wooden_shield_de_sel.png","shield/passive/reinforced_wooden_shield_de_sel.png","shield/passive/reinforced_wooden_shield_de_sel.png"};			
			reinforcedShieldButton = UIStateButton.create(uiMix1, btnActive_reinforcedShield, btnHover_reinforcedShield, 0, 0, 0);
			reinforcedShieldButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			reinforcedShieldButton.rollOverState = false;
			reinforcedShieldButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "ReinforcedWoodenShield";
			// This prefab string is the same one the plain wooden shield sets, while nameOfItem
			// differs. Anything that looks items up by CollectPerabName receives the same value
			// for both.
			curentCollectedItem.CollectPerabName = "WoodenShield";
			curentCollectedItem.typeOfItem = typeOfItem;
			reinforcedShieldButton.userData = curentCollectedItem;
			if(reinforced_wooden_shieldPurchased){
			
				reinforcedShieldButton.state = 0;
			}
			else{
				
				reinforcedShieldButton.state = 2;
			}
			reinforcedShieldButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		// The flag and icon files are spelled thorwalian_sheild, while the record strings use
		// ThorwalianShield. Each side has to keep its own spelling to match whatever else reads
		// it.
		if(thorwalian_sheildEnabled){
			string [] btnActive_thorwalianShield = {"shield/active/thorwalian_sheild.png","shield/active/thorwalian_sheild_sel.png","shield/passive/thorwalian_sheild_de.png","shield/passive/thorwalian_sheild_de_sel.png","shield/passive/thorwalian_sheild_de_sel.png"};
			string [] btnHover_thorwalianShield = {"shield/active/thorwalian_sheild_sel.png","shield/active/thorwalian_sheild_sel.png","shield/passive/thorwalian_sheild_de_sel.png","shield/passive/thorwalian_sheild_de_sel.png","shield/passive/thorwalian_sheild_de_sel.png"};			
			thorwalianShieldButton = UIStateButton.create(uiMix1, btnActive_thorwalianShield, btnHover_thorwalianShield, 0, 0, 0);
			thorwalianShieldButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			thorwalianShieldButton.rollOverState = false;
			thorwalianShieldButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "ThorwalianShield";
			curentCollectedItem.CollectPerabName = "ThorwalianShield";
			curentCollectedItem.typeOfItem = typeOfItem;
			thorwalianShieldButton.userData = curentCollectedItem;
			// As with the other shields, the purchase flag only switches between state 0 and state
			// 2.
			if(thorwalian_sheildPurchased){
			
				thorwalianShieldButton.state = 0;
			}
			else{
			
				thorwalianShieldButton.state = 2;
			}
			thorwalianShieldButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		// The bow blocks take icons from the arrow folder and use a _passive suffix instead of the
		// shields' _de. Any new bow icon therefore has to follow arrow/active/name.png and
		// arrow/passive/name_passive.png.
		if(bowOfPelrerelEnabled){
			//Bow icon state buttons
			string [] btnActive_bowOfAnagor= {"arrow/active/bow_of_pelrerel.png","arrow/active/bow_of_pelrerel_sel.png","arrow/passive/bow_of_pelrerel_passive.png","arrow/passive/bow_of_pelrerel_passive_sel.png","arrow/passive/bow_of_pelrerel_passive_sel.png"};
			string [] btnHover_bowOfAnagor = {"arrow/active/bow_of_pelrerel_sel.png","arrow/active/bow_of_pelrerel_sel.png","arrow/passive/bow_of_pelrerel_passive_sel.png","arrow/passive/bow_of_pelrerel_passive_sel.png","arrow/passive/bow_of_pelrerel_passive_sel.png"};			
			bowOfPelrerelButton = UIStateButton.create(uiMix1, btnActive_bowOfAnagor, btnHover_bowOfAnagor, 0, 0, 0);
			bowOfPelrerelButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			bowOfPelrerelButton.rollOverState = false;
			bowOfPelrerelButton.specialB = false;
		
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "BowOfPelrerel";
			curentCollectedItem.CollectPerabName = "BowOfPelrerel";
			// The bows tag their records with type2 ("Bow") rather than typeOfItem, which is the
			// only difference between a bow record and a shield record.
			curentCollectedItem.typeOfItem = type2;
			bowOfPelrerelButton.userData = curentCollectedItem;
			if(bowOfPelrerelPurchased){
			
				bowOfPelrerelButton.state = 0;
			}
			else{
			
				bowOfPelrerelButton.state = 2;
			}
			bowOfPelrerelButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		if(forestBowEnabled){
			// The forest bow uses the same five-slot layout: two active entries, then three
			// passive entries where the last two repeat the selected passive icon.
			string [] btnActive_forestBow= {"arrow/active/forest_bow.png","arrow/active/forest_bow_sel.png","arrow/passive/forest_bow_passive.png","arrow/passive/forest_bow_passive_sel.png","arrow/passive/forest_bow_passive_sel.png"};
			string [] btnHover_forestBow = {"arrow/active/forest_bow_sel.png","arrow/active/forest_bow_sel.png","arrow/passive/forest_bow_passive_sel.png","arrow/passive/forest_bow_passive_sel.png","arrow/passive/forest_bow_passive_sel.png"};			
			forestBowButton = UIStateButton.create(uiMix1, btnActive_forestBow, btnHover_forestBow, 0, 0, 0);
			forestBowButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			forestBowButton.rollOverState = false;
			forestBowButton.specialB = false;
		
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "ForestBow";
			curentCollectedItem.CollectPerabName = "ForestBow";
			curentCollectedItem.typeOfItem = type2;
			forestBowButton.userData = curentCollectedItem;
			// Only forestBowPurchased decides between state 0 and state 2.
			if(forestBowPurchased){
			
				forestBowButton.state = 0;
			}
			else{
			
				forestBowButton.state = 2;
			}
			forestBowButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		if(goldenBowEnabled){
			// The golden bow's inventory and prefab names are both GoldenBow.
			string [] btnActive_goldenBow= {"arrow/active/golden_bow.png","arrow/active/golden_bow_sel.png","arrow/passive/golden_bow_passive.png","arrow/passive/golden_bow_passive_sel.png","arrow/passive/golden_bow_passive_sel.png"};
			string [] btnHover_goldenBow = {"arrow/active/golden_bow_sel.png","arrow/active/golden_bow_sel.png","arrow/passive/golden_bow_passive_sel.png","arrow/passive/golden_bow_passive_sel.png","arrow/passive/golden_bow_passive_sel.png"};			
			goldenBowButton = UIStateButton.create(uiMix1, btnActive_goldenBow, btnHover_goldenBow, 0, 0, 0);
			goldenBowButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			goldenBowButton.rollOverState = false;
			goldenBowButton.specialB = false;
		
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "GoldenBow";
			curentCollectedItem.CollectPerabName = "GoldenBow";
			curentCollectedItem.typeOfItem = type2;
			goldenBowButton.userData = curentCollectedItem;
			if(goldenBowPurchased){
			
				goldenBowButton.state = 0;
			}
			else{
			
				goldenBowButton.state = 2;
			}
			goldenBowButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		if(iceBowEnabled){
			// The ice bow block is identical to the other bow blocks apart from its paths and
			// names.
			string [] btnActive_iceBow= {"arrow/active/ice_bow.png","arrow/active/ice_bow_sel.png","arrow/passive/ice_bow_passive.png","arrow/passive/ice_bow_passive_sel.png","arrow/passive/ice_bow_passive_sel.png"};
			string [] btnHover_iceBow = {"arrow/active/ice_bow_sel.png","arrow/active/ice_bow_sel.png","arrow/passive/ice_bow_passive_sel.png","arrow/passive/ice_bow_passive_sel.png","arrow/passive/ice_bow_passive_sel.png"};			
			iceBowButton = UIStateButton.create(uiMix1, btnActive_iceBow, btnHover_iceBow, 0, 0, 0);
			iceBowButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			iceBowButton.rollOverState = false;
			iceBowButton.specialB = false;
		
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "IceBow";
			curentCollectedItem.CollectPerabName = "IceBow";
			curentCollectedItem.typeOfItem = type2;
			iceBowButton.userData = curentCollectedItem;
			if(iceBowPurchased){
			
				iceBowButton.state = 0;
			}
			else{
			
				iceBowButton.state = 2;
			}
			iceBowButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		if(knightBowEnabled){
			// The knight bow's icons sit under arrow/active and arrow/passive like every other
			// bow.
			string [] btnActive_knightBow= {"arrow/active/knight_bow.png","arrow/active/knight_bow_sel.png","arrow/passive/knight_bow_passive.png","arrow/passive/knight_bow_passive_sel.png","arrow/passive/knight_bow_passive_sel.png"};
			string [] btnHover_knightBow = {"arrow/active/knight_bow_sel.png","arrow/active/knight_bow_sel.png","arrow/passive/knight_bow_passive_sel.png","arrow/passive/knight_bow_passive_sel.png","arrow/passive/knight_bow_passive_sel.png"};			
			knightBowButton = UIStateButton.create(uiMix1, btnActive_knightBow, btnHover_knightBow, 0, 0, 0);
			knightBowButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			knightBowButton.rollOverState = false;
			knightBowButton.specialB = false;
		
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "KnightBow";
			curentCollectedItem.CollectPerabName = "KnightBow";
			curentCollectedItem.typeOfItem = type2;
			knightBowButton.userData = curentCollectedItem;
			if(knightBowPurchased){
			
				knightBowButton.state = 0;
			}
			else{
			
				knightBowButton.state = 2;
			}
			knightBowButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		if(pesantBowEnabled){
			// The pesant spelling is shared by the flag, the paths and the record strings, so all
			// of them have to change together if it is renamed.
			string [] btnActive_pesantBow= {"arrow/active/pesant_bow.png","arrow/active/pesant_bow_sel.png","arrow/passive/pesant_bow_passive.png","arrow/passive/pesant_bow_passive_sel.png","arrow/passive/pesant_bow_passive_sel.png"};
			string [] btnHover_pesantBow = {"arrow/active/pesant_bow_sel.png","arrow/active/pesant_bow_sel.png","arrow/passive/pesant_bow_passive_sel.png","arrow/passive/pesant_bow_passive_sel.png","arrow/passive/pesant_bow_passive_sel.png"};			
			pesantBowButton = UIStateButton.create(uiMix1, btnActive_pesantBow, btnHover_pesantBow, 0, 0, 0);
			pesantBowButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			pesantBowButton.rollOverState = false;
			pesantBowButton.specialB = false;
		
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "PesantBow";
			curentCollectedItem.CollectPerabName = "PesantBow";
			curentCollectedItem.typeOfItem = type2;
			pesantBowButton.userData = curentCollectedItem;
			if(pesantBowPurchased){
			
				pesantBowButton.state = 0;
			}
			else{
			
				pesantBowButton.state = 2;
			}
			pesantBowButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		if(screamingBowEnabled){
			// The screaming bow's records use ScreamingBow for both inventory and prefab names.
			string [] btnActive_screamingBow= {"arrow/active/screaming_bow.png","arrow/active/screaming_bow_sel.png","arrow/passive/screaming_bow_passive.png","arrow/passive/screaming_bow_passive_sel.png","arrow/passive/screaming_bow_passive_sel.png"};
			string [] btnHover_screamingBow = {"arrow/active/screaming_bow_sel.png","arrow/active/screaming_bow_sel.png","arrow/passive/screaming_bow_passive_sel.png","arrow/passive/screaming_bow_passive_sel.png","arrow/passive/screaming_bow_passive_sel.png"};			
			screamingBowButton = UIStateButton.create(uiMix1, btnActive_screamingBow, btnHover_screamingBow, 0, 0, 0);
			screamingBowButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			screamingBowButton.rollOverState = false;
			screamingBowButton.specialB = false;
		
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "ScreamingBow";
			curentCollectedItem.CollectPerabName = "ScreamingBow";
			curentCollectedItem.typeOfItem = type2;
			screamingBowButton.userData = curentCollectedItem;
			if(screamingBowPurchased){
			
				screamingBowButton.state = 0;
			}
			else{
			
				screamingBowButton.state = 2;
			}
			screamingBowButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		
		if(woodenBowEnabled){
			// The wooden bow is the last bow and also the last button attached in this method.
			string [] btnActive_woodenBow= {"arrow/active/wooden_bow.png","arrow/active/wooden_bow_sel.png","arrow/passive/wooden_bow_passive.png","arrow/passive/wooden_bow_passive_sel.png","arrow/passive/wooden_bow_passive_sel.png"};
			string [] btnHover_woodenBow = {"arrow/active/wooden_bow_sel.png","arrow/active/wooden_bow_sel.png","arrow/passive/wooden_bow_passive_sel.png","arrow/passive/wooden_bow_passive_sel.png","arrow/passive/wooden_bow_passive_sel.png"};			
			woodenBowButton = UIStateButton.create(uiMix1, btnActive_woodenBow, btnHover_woodenBow, 0, 0, 0);
			woodenBowButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			woodenBowButton.rollOverState = false;
			woodenBowButton.specialB = false;
		
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "WoodenBow";
			curentCollectedItem.CollectPerabName = "WoodenBow";
			curentCollectedItem.typeOfItem = type2;
			woodenBowButton.userData = curentCollectedItem;
			if(woodenBowPurchased){
			
				woodenBowButton.state = 0;
			}
			else{
			
				woodenBowButton.state = 2;
			}
			woodenBowButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		// Attaches the created buttons to the scroll list in a fixed order: the five shields
		// first, then the eight bows. A null check skips items whose Enabled flag was false.
		if(bucklerShieldButton !=null)
			backPackSVL.addChild(new UISprite[1]{bucklerShieldButton});
		if(greatShieldButton !=null)
			backPackSVL.addChild(new UISprite[1]{greatShieldButton});
		
		if(woodenShieldButton !=null)
			backPackSVL.addChild(new UISprite[1]{woodenShieldButton});
		
		if(reinforcedShieldButton !=null)
			backPackSVL.addChild(new UISprite[1]{reinforcedShieldButton});
		
		if(thorwalianShieldButton !=null)
			backPackSVL.addChild(new UISprite[1]{thorwalianShieldButton});
		
		if(bowOfPelrerelButton !=null)
			backPackSVL.addChild(new UISprite[1]{bowOfPelrerelButton});
		
		if(forestBowButton !=null)
			backPackSVL.addChild(new UISprite[1]{forestBowButton});
		
		if(goldenBowButton !=null)
			backPackSVL.addChild(new UISprite[1]{goldenBowButton});
		
		if(iceBowButton !=null)
			backPackSVL.addChild(new UISprite[1]{iceBowButton});
		
		if(knightBowButton !=null)
			backPackSVL.addChild(new UISprite[1]{knightBowButton});
		
		if(pesantBowButton !=null)
			backPackSVL.addChild(new UISprite[1]{pesantBowButton});
		
		if(screamingBowButton !=null)
			backPackSVL.addChild(new UISprite[1]{screamingBowButton});
		
		if(woodenBowButton !=null)
			backPackSVL.addChild(new UISprite[1]{woodenBowButton});
		
		
		
		// A second pass goes over the same buttons in the same order and appends each non-null one
		// directly to backPackSVL.children, which the sound loop below then walks.
		if(bucklerShieldButton !=null)
			backPackSVL.children.Add(bucklerShieldButton);
		if(greatShieldButton !=null)
			backPackSVL.children.Add(greatShieldButton);
		
		if(woodenShieldButton !=null)
			backPackSVL.children.Add(woodenShieldButton);
		
		if(reinforcedShieldButton !=null)
			backPackSVL.children.Add(reinforcedShieldButton);
		
		if(thorwalianShieldButton !=null)
			backPackSVL.children.Add(thorwalianShieldButton);
		
		if(bowOfPelrerelButton !=null)
			backPackSVL.children.Add(bowOfPelrerelButton);
		
		if(forestBowButton !=null)
			backPackSVL.children.Add(forestBowButton);
		
		if(goldenBowButton !=null)
			backPackSVL.children.Add(goldenBowButton);
		
		if(iceBowButton !=null)
			backPackSVL.children.Add(iceBowButton);
		
		if(knightBowButton !=null)
			backPackSVL.children.Add(knightBowButton);
		
		if(pesantBowButton !=null)
			backPackSVL.children.Add(pesantBowButton);
		
		if(screamingBowButton !=null)
			backPackSVL.children.Add(screamingBowButton);
		
		if(woodenBowButton !=null)
			backPackSVL.children.Add(woodenBowButton);
		
		
		// The foreach variable is typed UIStateButton, so the language casts each element of
		// children to that type. Any other kind of element in the list would throw
		// InvalidCastException here.
		foreach(UIStateButton btn in backPackSVL.children){

			// A null entry in children is skipped rather than given the sound.
			if(btn!=null)
				btn.touchDownSound = click;
		}
	

		// The list is unhidden only after every button has been attached and given its sound.
		backPackSVL.hidden = false; 
		// The scroll position is reset to 0 without animation, so the list always opens at its
		// first item. justALittleNudge is then called on the list.
		backPackSVL.scrollTo(0,false);
		backPackSVL.justALittleNudge();
	}
	
	/// <summary>
	/// Fills backPackSVL with up to six armor buttons: chain mail, chain mantle, leather, black
	/// plate, leather-metal and bronze cuirass. Black plate and leather-metal are built only when
	/// hero.name is exactly "Hero". Like the shield method, it appends to the list without clearing
	/// it first.
	/// </summary>
	private void SetupHudArmor(){
		// Every record built in this method uses the same type string, "Armor".
		string typeOfItem = "Armor";
		// These locals follow the same null-until-enabled rule as in the shield method, and the
		// attach passes below skip any that stay null.
		UIStateButton metalBlackArmorButton = null;
		UIStateButton chainMainShirtButton = null;
		UIStateButton chainMantleButton = null;
		UIStateButton leatherArmorButton = null;
		UIStateButton metalLeatherWhiteArmorButton = null;
		UIStateButton bronzeCuirass_PlateButton = null;
		// Called before the armor flags are read, in the same way the shield method calls it.
		UpdateInventory();
		// The chain mail block uses armor/active icons and armor/passive icons with a _de suffix,
		// like the shields.
		if(chain_mailEnabled){
			string [] btnActive_chainMailShirtButton = {"armor/active/chain_mail.png","armor/active/chain_mail_sel.png","armor/passive/chain_mail_de.png","armor/passive/chain_mail_de_sel.png","armor/passive/chain_mail_de_sel.png"};
			string [] btnHover_chainMailShirtButton = {"armor/active/chain_mail_sel.png","armor/active/chain_mail_sel.png","armor/passive/chain_mail_de_sel.png","armor/passive/chain_mail_de_sel.png","armor/passive/chain_mail_de_sel.png"};			
			chainMainShirtButton = UIStateButton.create(uiMix1, btnActive_chainMailShirtButton, btnHover_chainMailShirtButton, 0, 0, 0);
			chainMainShirtButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			chainMainShirtButton.rollOverState = false;
			chainMainShirtButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "ChainMailShirt";
			// The chain mail shirt and the chain mantle both set this prefab value, ChainArmor,
			// while their inventory names differ.
			curentCollectedItem.CollectPerabName = "ChainArmor";
			curentCollectedItem.typeOfItem = typeOfItem;
			chainMainShirtButton.userData = curentCollectedItem;
			if(chain_mailPurchased){
			
				chainMainShirtButton.state = 0;
			}
			else{
			
				chainMainShirtButton.state = 2;
			}
			chainMainShirtButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		// The chain mantle has its own icons and its own purchase flag but the same prefab string
		// as the chain mail shirt.
		if(chainMantleEnabled){
			string [] btnActive_chainMantleButton = {"armor/active/chain_mantle.png","armor/active/chain_mantle_sel.png","armor/passive/chain_mantle_de.png","armor/passive/chain_mantle_de_sel.png","armor/passive/chain_mantle_de_sel.png"};
			string [] btnHover_chainMantleButton = {"armor/active/chain_mantle_sel.png","armor/active/chain_mantle_sel.png","armor/passive/chain_mantle_de_sel.png","armor/passive/chain_mantle_de_sel.png","armor/passive/chain_mantle_de_sel.png"};			
			chainMantleButton = UIStateButton.create(uiMix1, btnActive_chainMantleButton, btnHover_chainMantleButton, 0, 0, 0);
			chainMantleButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			chainMantleButton.rollOverState = false;
			chainMantleButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "ChainMantle";//THE NAME THAT APPEARS AT YOUR INVENTORY
			curentCollectedItem.CollectPerabName = "ChainArmor";
			curentCollectedItem.typeOfItem = typeOfItem;
			chainMantleButton.userData = curentCollectedItem;
			// The chain mantle state is set from chainMantlePurchased: true gives 0, false gives
			// 2.
			if(chainMantlePurchased){
			
				chainMantleButton.state = 0;
			}
			else{
			
				chainMantleButton.state = 2;
			}
			chainMantleButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		// The leather armor's flag and icons are named leather, but its inventory name is
		// AmazoneArmor and its prefab name is LeatherArmor.
		if(leatherEnabled){
			string [] btnActive_leatherArmorButton = {"armor/active/leather.png","armor/active/leather_sel.png","armor/passive/leather_de.png","armor/passive/leather_de_sel.png","armor/passive/leather_de_sel.png"};
			string [] btnHover_leatherArmorButton = {"armor/active/leather_sel.png","armor/active/leather_sel.png","armor/passive/leather_de_sel.png","armor/passive/leather_de_sel.png","armor/passive/leather_de_sel.png"};			
			leatherArmorButton = UIStateButton.create(uiMix1, btnActive_leatherArmorButton, btnHover_leatherArmorButton, 0, 0, 0);
			leatherArmorButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			leatherArmorButton.rollOverState = false;
			leatherArmorButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "AmazoneArmor";
			curentCollectedItem.CollectPerabName = "LeatherArmor";
			curentCollectedItem.typeOfItem = typeOfItem;
			leatherArmorButton.userData = curentCollectedItem;
			if(leatherPurchased){
			
				leatherArmorButton.state = 0;
			}
			else{
			
				leatherArmorButton.state = 2;
			}
			leatherArmorButton.onTouchUpInside += OnTouchUpInsideInventory;
		}

		// This button is built only when the hero object's name is exactly "Hero" (case-sensitive
		// string equality) and the flag is set. With any other hero name it stays null, even if
		// black_plateEnabled is true.
		if(hero.name == "Hero" && black_plateEnabled){
			string [] btnActive_metalBlackArmorButton = {"armor/active/black_plate.png","armor/active/black_plate_sel.png","armor/passive/black_plate_de.png","armor/passive/black_plate_de_sel.png","armor/passive/black_plate_de_sel.png"};
			string [] btnHover_metalBlackArmorButton = {"armor/active/black_plate_sel.png","armor/active/black_plate_sel.png","armor/passive/black_plate_de_sel.png","armor/passive/black_plate_de_sel.png","armor/passive/black_plate_de_sel.png"};			
			metalBlackArmorButton = UIStateButton.create(uiMix1, btnActive_metalBlackArmorButton, btnHover_metalBlackArmorButton, 0, 0, 0);
			metalBlackArmorButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			metalBlackArmorButton.rollOverState = false;
			metalBlackArmorButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "MetalBlack";
			curentCollectedItem.CollectPerabName = "MetalBlack";
			curentCollectedItem.typeOfItem = typeOfItem;
			metalBlackArmorButton.userData = curentCollectedItem;
			// Black plate uses MetalBlack for both record strings, and its state comes from
			// black_platePurchased.
			if(black_platePurchased){
			
				metalBlackArmorButton.state = 0;
			}
			else{
			
				metalBlackArmorButton.state = 2;
			}
			metalBlackArmorButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		// The same exact "Hero" name test gates the leather-metal armor. Its icons are named
		// leather_metal, but its records use MetalLeatherWhite.
		if(hero.name == "Hero" && leather_metalEnabled){
			string [] btnActive_metalLeatherWhiteArmorButton = {"armor/active/leather_metal.png","armor/active/leather_metal_sel.png","armor/passive/leather_metal_de.png","armor/passive/leather_metal_de_sel.png","armor/passive/leather_metal_de_sel.png"};
			string [] btnHover_metalLeatherWhiteArmorButton = {"armor/active/leather_metal_sel.png","armor/active/leather_metal_sel.png","armor/passive/leather_metal_de_sel.png","armor/passive/leather_metal_de_sel.png","armor/passive/leather_metal_de_sel.png"};			
			metalLeatherWhiteArmorButton = UIStateButton.create(uiMix1, btnActive_metalLeatherWhiteArmorButton, btnHover_metalLeatherWhiteArmorButton, 0, 0, 0);
			metalLeatherWhiteArmorButton.scale = new Vector3(roundButtonsScaleX,roundButtonsScaleY,roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			metalLeatherWhiteArmorButton.rollOverState = false;
			metalLeatherWhiteArmorButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "MetalLeatherWhite";
			curentCollectedItem.CollectPerabName = "MetalLeatherWhite";
			curentCollectedItem.typeOfItem = typeOfItem;
			metalLeatherWhiteArmorButton.userData = curentCollectedItem;
			if(leather_metalPurchased){
			
				metalLeatherWhiteArmorButton.state = 0;
			}
			else{
				
				metalLeatherWhiteArmorButton.state = 2;
			}
			metalLeatherWhiteArmorButton.onTouchUpInside += OnTouchUpInsideInventory;
		}
		// The bronze cuirass takes its icons from plate.png files and sets PlateArmor as its
		// prefab name, while its inventory name is BronzeCuirass.
		if(bronzeCuirass_PlateEnabled){
			string [] btnActive_bronzeCuirass_PlateButton = {"armor/active/plate.png","armor/active/plate_sel.png","armor/passive/plate_de.png","armor/passive/plate_de_sel.png","armor/passive/plate_de_sel.png"};
			string [] btnHover_bronzeCuirass_PlateButton = {"armor/active/plate_sel.png","armor/active/plate_sel.png","armor/passive/plate_de_sel.png","armor/passive/plate_de_sel.png","armor/passive/plate_de_sel.png"};			
			bronzeCuirass_PlateButton = UIStateButton.create(uiMix1, btnActive_bronzeCuirass_PlateButton, btnHover_bronzeCuirass_PlateButton, 0, 0, 0);
			bronzeCuirass_PlateButton.scale = new Vector3(roundButtonsScaleX, roundButtonsScaleY, roundButtonsScaleZ);
			// this effect is needed when mouse rolls on the button
			bronzeCuirass_PlateButton.rollOverState = false;
			bronzeCuirass_PlateButton.specialB = false;
			CurentCollected curentCollectedItem = new CurentCollected();
			curentCollectedItem.nameOfItem = "BronzeCuirass";
			curentCollectedItem.CollectPerabName = "PlateArmor";
			curentCollectedItem.typeOfItem = typeOfItem;
			bronzeCuirass_PlateButton.userData = curentCollectedItem;
			// The bronze cuirass follows the same purchased/unpurchased rule, state 0 or state 2.
			if(bronzeCuirass_PlatePurchased){
			
				bronzeCuirass_PlateButton.state = 0;
			}
			else{
				
				bronzeCuirass_PlateButton.state = 2;
			}
			bronzeCuirass_PlateButton.onTouchUpInside += OnTouchUpInsideInventory;
		}

		// The attach order differs from the build order above: black plate goes before leather, so
		// the list shows chain mail, chain mantle, black plate, leather, leather-metal, bronze
		// cuirass.
		if(chainMainShirtButton !=null)
			backPackSVL.addChild(new UISprite[1]{chainMainShirtButton});
		if(chainMantleButton !=null)
			backPackSVL.addChild(new UISprite[1]{chainMantleButton});
		// The hero name test is repeated here. This button can only be non-null if that test
		// already held when it was built, unless hero.name changed in between.
		if(hero.name == "Hero" && metalBlackArmorButton !=null)
			backPackSVL.addChild(new UISprite[1]{metalBlackArmorButton});
		if(leatherArmorButton !=null)
			backPackSVL.addChild(new UISprite[1]{leatherArmorButton});
		if(hero.name == "Hero" && metalLeatherWhiteArmorButton !=null)
			backPackSVL.addChild(new UISprite[1]{metalLeatherWhiteArmorButton});
		if(bronzeCuirass_PlateButton !=null)
			backPackSVL.addChild(new UISprite[1]{bronzeCuirass_PlateButton});
		
		// A second pass appends the same buttons to backPackSVL.children in the same order as the
		// addChild pass above.
		if(chainMainShirtButton !=null)
			backPackSVL.children.Add(chainMainShirtButton);
		if(chainMantleButton !=null)
			backPackSVL.children.Add(chainMantleButton);
		if(hero.name == "Hero" && metalBlackArmorButton !=null)
			backPackSVL.children.Add(metalBlackArmorButton);
		if(leatherArmorButton !=null)
			backPackSVL.children.Add(leatherArmorButton);
		if(hero.name == "Hero" && metalLeatherWhiteArmorButton !=null)
			backPackSVL.children.Add(metalLeatherWhiteArmorButton);
		if(bronzeCuirass_PlateButton !=null)
			backPackSVL.children.Add(bronzeCuirass_PlateButton);
		
		// The same cast rule as in the shield method applies: every element of children is treated
		// as a UIStateButton, and null entries are skipped.
		foreach(UIStateButton btn in backPackSVL.children){

			if(btn != null)
				btn.touchDownSound = click;
		}
		// The armor list is shown and reset to its start in the same way as the shield and bow
		// list.
		backPackSVL.hidden = false; 
		backPackSVL.scrollTo(0,false);
		backPackSVL.justALittleNudge();
	}
}
