/*
 * Draws a merchant trade screen with Unity's immediate-mode GUI, and only while tradeActive is
 * set. Each OnGUI pass draws a header window, a details window, a four-column grid of the
 * merchant's items filtered by the chosen category, and the Buy and exit buttons. Clicking a grid
 * button stores that entry and its index in the merchant's full list, then raises OnSel.
 * MSelectedWindow uses OnSel to fetch the item's stats once through the ReturnItemData component
 * that Start adds, and caches them in the Sel* fields. Buy takes the entry at that index from the
 * TradePositionController on the same GameObject and checks the price against the
 * InventoryPositionController money on the main camera. If the player can pay, the item moves into
 * the player's inventory.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// this class shows items that NPC is selling
/// </summary>
public class MerchantGUI : MonoBehaviour
{

    private GameObject Hero;
    /// <summary>
    /// One scroll offset is shared by all four category grids, so switching category keeps the
    /// offset left by the previous grid.
    /// </summary>
    private	Vector2 					scrollPosition = Vector2.zero;
    /// <summary>
    /// The category flags are checked by OnGUI in the order weapons, armors, shields, other, so
    /// only the first true one gets its grid drawn. Each category button sets exactly one of them;
    /// weapons starts true so the first screen shows weapons.
    /// </summary>
    private	bool 						weapons = true;
    /// <summary>
    /// Raised by a grid click and lowered by MSelectedWindow after it loads stats, so the stat
    /// lookup runs once per click rather than on every GUI event.
    /// </summary>
    private	bool 						OnSel	= false;
    /// <summary>
    /// Null until the first grid click; while null, MSelectedWindow draws nothing.
    /// </summary>
    private CurentCollected SelectedItem = null;
    /// <summary>
    /// Controls whether the Buy button is drawn. A grid click sets it, and every Buy press clears
    /// it, whether or not the purchase went through.
    /// </summary>
    private bool EquipButtonVisible = false;
    private bool shields = false;
    private bool armors = false;
    private bool otherCollectable = false;
    /// <summary>
    /// Gates everything OnGUI draws. TradeActive, TradeDeActive and the exit button are the only
    /// code here that changes it.
    /// </summary>
    private bool tradeActive = false;

    //get Item ID
    private int itemIDEquip = 0;
    /// <summary>
    /// Added to this GameObject in Start and read only by MSelectedWindow; the Buy path asks the
    /// main camera's own ReturnItemData instead.
    /// </summary>
    private ReturnItemData data;
    /// <summary>
    /// Cached price of the selected item, shown in the details window only; Buy looks the price up
    /// again into a local variable.
    /// </summary>
    private int price = 0;

    //weapon
    private string SelHitPoints = "";
    /// <summary>
    /// Weapon stats cached by MSelectedWindow on the click that selects a weapon, then redrawn from
    /// these fields on later GUI events.
    /// </summary>
    private string SelweaponName = "";
    private int SelAttackMod = 0;
    private int SelDefMod = 0;
    private int SelLength = 0;
    private bool SelcanUseShield = true;

    //MArmor
    private int SelArmorArmorRating = 0;
    /// <summary>
    /// Set to 0 here; MSelectedWindow does not assign it.
    /// </summary>
    private int Selweight = 0;
    private string SelarmorName = "";
    //MShield
    private string SelshieldName = "";
    /// <summary>
    /// Shield stats, filled together with price when a shield is selected.
    /// </summary>
    private int SelShieldArmorRating = 0;
    private int SelShieldAttackModifier = 0;
    private int SelShieldDefenceModifier = 0;
    private int SelShieldWeight = 0;
    //Other collect item
    private string SelOherName = "";
    /// <summary>
    /// Quantity of the selected "Other" item, loaded alongside its price.
    /// </summary>
    private int quantityOf = 0;

    //put in design
    public GUIStyle backPackStyle;
    /// <summary>
    /// Public texture and style fields are set in the Unity Inspector; the textures are drawn as
    /// icons in the left column of the details window.
    /// </summary>
    public Texture2D TexArmorRating;
    public Texture2D TexHitPoints;
    public Texture2D TexAttackMod;
    public Texture2D TexDefenceMod;
    public Texture2D TexQuantity;
    public Texture2D Money;
    public Texture2D exitTrade;

    /// <summary>
    /// Found by the "MainCamera" tag in Start. Buy reads ReturnItemData and
    /// InventoryPositionController from this object.
    /// </summary>
    private GameObject myCamera;

    /// <summary>
    /// Must run before MSelectedWindow draws, because that method calls data.ReturnData and data is
    /// only assigned here.
    /// </summary>
    void Start()
    {
        myCamera = GameObject.FindGameObjectWithTag("MainCamera");
        data = this.gameObject.AddComponent<ReturnItemData>();

    }
    /// <summary>
    /// GameObject.Find matches the exact name "Hero" and returns null if no active object has it.
    /// </summary>
    public void SetHero()
    {
        Hero = GameObject.Find("Hero");
    }
    /// <summary>
    /// Lets other scripts open the trade screen; OnGUI draws nothing until this is called.
    /// </summary>
    public void TradeActive()
    {
        tradeActive = true;
    }
    public void TradeDeActive()
    {
        tradeActive = false;
    }


    /// <summary>
    /// The stored value is an index into the merchant's whole unfiltered list, not a position
    /// within the shown category, because every grid loop passes its full-list counter i.
    /// </summary>
    void SetItemSelectedID(int itemID)
    {
        itemIDEquip = itemID;
    }


    /// <summary>
    /// BackPackWindow
    /// </summary>
    /// <param name="windowID"></param>
	void BackPackWindow(int windowID)
	{

	}
    /// <summary>
    /// Lays out weapon entries in rows of four. The scroll content height comes from the count of
    /// all entries, not just weapons. Example: 10 entries give rows = ceil(10/4) = 3; on a 1280x720
    /// screen the content is 3*720/8 + 720/45 = 286 pixels tall inside a view 720/1.3 ≈ 553 tall.
    /// </summary>
    void MBackPackWeaponWindow(int windowID)
    {

        // Fetched on every GUI event, so the grid reflects additions and removals as soon as the
        // list changes.
        ArrayList weaponList = gameObject.transform.GetComponent<TradePositionController>().GetObjectsFromArray();

        int itemsInArray = weaponList.Count;


        // With an empty list no scroll view is begun, so the matching EndScrollView below must
        // stay inside this same block.
        if (itemsInArray != 0)
        {
            int rows = Mathf.CeilToInt(itemsInArray / 4f);
            int vertical = 0;
            int horizontal = 0;
            scrollPosition = GUI.BeginScrollView(new Rect(0, 0, Screen.width / 3.05f, Screen.height / 1.3f),
                                                 scrollPosition,
                                                 new Rect(0f, 0, Screen.width / 3.25f, ((rows * Screen.height / 8) + Screen.height / 45)),
				                                        false, false);
            // i runs over the full list, so a click passes the entry's true list index to
            // SetItemSelectedID even though non-weapons are skipped.
            for (int i = 0; i < itemsInArray; i++)
            {
                CurentCollected curItem = (CurentCollected)weaponList[i];

                string typeOfCollect = curItem.typeOfItem;
                // The comparison is exact and case-sensitive; entries with any other type string
                // are never shown in this grid.
                if (typeOfCollect == "Weapon")
                {

                    string perabName = curItem.CollectPerabName;
                    string NameOfgameObject = curItem.nameOfItem;

                    Texture2D itemToShow = null;
                    // The button is W/14.2 square at column x = horizontal*W/12.8 + W/150 and row
                    // y = vertical*H/8 + H/45. Example at 1280x720: columns start at about 8.5,
                    // 108.5, 208.5 and 308.5, buttons are about 90 pixels wide, and rows are 90
                    // pixels apart.
                    if (GUI.Button(new Rect(horizontal * Screen.width / 12.8f + Screen.width / 150, vertical * Screen.height / 8 + Screen.height / 45, Screen.width / 14.2f, Screen.width / 14.2f), itemToShow))
                    {

                        // All four assignments go together: OnSel makes the details window reload,
                        // and the index lets Buy fetch this same entry.
                        OnSel = true;
                        SelectedItem = curItem;
                        EquipButtonVisible = true;
                        SetItemSelectedID(i);

                    }

                    // Only matching entries advance the cursor, so the filtered items pack into
                    // the grid without gaps.
                    horizontal++;
                    // Wraps after the fourth column to start a new row.
                    if (horizontal == 4)
                    {
                        horizontal = 0;
                        vertical++;
                    }

                }




            }

            GUI.EndScrollView();
        }
    }

    /// <summary>
    /// Same grid as the weapon window, but for "Shield" entries. Rows are H/12 apart and buttons
    /// are H/14.2 tall: at 720 pixels high that gives a 60-pixel spacing and buttons about 50.7
    /// tall.
    /// </summary>
    void MBackPackShieldWindow(int windowID)
    {
        ArrayList weaponList = gameObject.transform.GetComponent<TradePositionController>().GetObjectsFromArray();

        int itemsInArray = weaponList.Count;


        if (itemsInArray != 0)
        {
            int rows = Mathf.CeilToInt(itemsInArray / 4f);
            int vertical = 0;
            int horizontal = 0;
            // The content height uses the same H/12 row step as the buttons, plus the H/45 top
            // margin.
            scrollPosition = GUI.BeginScrollView(new Rect(0, 0, Screen.width / 3.05f, Screen.height / 1.3f),
			                                      scrollPosition,
			                                      new Rect(0f, 0, Screen.width / 3.25f, ((rows * Screen.height / 12) + Screen.height / 45)),
				                                false, false);
            for (int i = 0; i < itemsInArray; i++)
            {
                CurentCollected curItem = (CurentCollected)weaponList[i];

                string typeOfCollect = curItem.typeOfItem;
                if (typeOfCollect == "Shield")
                {

                    string perabName = curItem.CollectPerabName;
                    string NameOfgameObject = curItem.nameOfItem;

                    Texture itemToShow = null;
                    if (GUI.Button(new Rect(horizontal * Screen.width / 12.8f + Screen.width / 150, vertical * Screen.height / 12 + Screen.height / 45, Screen.width / 14.2f, Screen.height / 14.2f), itemToShow))
                    {

                        OnSel = true;
                        SelectedItem = curItem;
                        EquipButtonVisible = true;
                        SetItemSelectedID(i);

                    }

                    horizontal++;
                    if (horizontal == 4)
                    {
                        horizontal = 0;
                        vertical++;
                    }

                }




            }

            GUI.EndScrollView();
        }
    }

    /// <summary>
    /// Same layout as the shield grid (H/12 rows, H/14.2 button height), filtering on "Armor".
    /// </summary>
    void MBackPackArmorWindow(int windowID)
    {
        ArrayList weaponList = gameObject.transform.GetComponent<TradePositionController>().GetObjectsFromArray();

        int itemsInArray = weaponList.Count;


        if (itemsInArray != 0)
        {
            int rows = Mathf.CeilToInt(itemsInArray / 4f);
            int vertical = 0;
            int horizontal = 0;
            scrollPosition = GUI.BeginScrollView(new Rect(0, 0, Screen.width / 3.05f, Screen.height / 1.3f),
			                                       scrollPosition,
			                                       new Rect(0f, 0, Screen.width / 3.25f, ((rows * Screen.height / 12) + Screen.height / 45)),
				                                false, false);
            for (int i = 0; i < itemsInArray; i++)
            {
                CurentCollected curItem = (CurentCollected)weaponList[i];

                string typeOfCollect = curItem.typeOfItem;
                if (typeOfCollect == "Armor")
                {
                    string perabName = curItem.CollectPerabName;
                    string NameOfgameObject = curItem.nameOfItem;

                    Texture itemToShow = null;
                    if (GUI.Button(new Rect(horizontal * Screen.width / 12.8f + Screen.width / 150, vertical * Screen.height / 12 + Screen.height / 45, Screen.width / 14.2f, Screen.height / 14.2f), itemToShow))
                    {

                        OnSel = true;
                        SelectedItem = curItem;
                        EquipButtonVisible = true;
                        SetItemSelectedID(i);

                    }

                    horizontal++;
                    if (horizontal == 4)
                    {
                        horizontal = 0;
                        vertical++;
                    }

                }




            }

            GUI.EndScrollView();
        }
    }

    /// <summary>
    /// Same layout as the weapon grid (H/8 rows, square W/14.2 buttons), filtering on "Other".
    /// </summary>
    void MBackPackOtherWindow(int windowID)
    {
        ArrayList weaponList = gameObject.transform.GetComponent<TradePositionController>().GetObjectsFromArray();

        int itemsInArray = weaponList.Count;


        if (itemsInArray != 0)
        {
            int rows = Mathf.CeilToInt(itemsInArray / 4f);
            int vertical = 0;
            int horizontal = 0;
            scrollPosition = GUI.BeginScrollView(new Rect(0, 0, Screen.width / 3.05f, Screen.height / 1.3f),
			                                      scrollPosition,
			                                      new Rect(0f, 0, Screen.width / 3.25f, ((rows * Screen.height / 8) + Screen.height / 45)),
				                                false, false);
            for (int i = 0; i < itemsInArray; i++)
            {
                CurentCollected curItem = (CurentCollected)weaponList[i];

                string typeOfCollect = curItem.typeOfItem;
                if (typeOfCollect == "Other")
                {

                    string perabName = curItem.CollectPerabName;
                    string NameOfgameObject = curItem.nameOfItem;

                    Texture itemToShow = null;
                    if (GUI.Button(new Rect(horizontal * Screen.width / 12.8f + Screen.width / 150, vertical * Screen.height / 8 + Screen.height / 45, Screen.width / 14.2f, Screen.width / 14.2f), itemToShow))
                    {

                        OnSel = true;
                        SelectedItem = curItem;
                        EquipButtonVisible = true;
                        SetItemSelectedID(i);

                    }

                    horizontal++;
                    if (horizontal == 4)
                    {
                        horizontal = 0;
                        vertical++;
                    }

                }




            }

            GUI.EndScrollView();
        }
    }


    /// <summary>
    /// Shows the stats of SelectedItem in the "Selected MItem" window. The branch is picked by
    /// typeOfItem, and a type matching none of the four strings draws nothing. Stats are loaded
    /// only while OnSel is raised; after that, every repaint draws the cached Sel* fields.
    /// </summary>
    void MSelectedWindow(int windowID)
    {
        if (SelectedItem != null)
        {

            string typeOfCollect = SelectedItem.typeOfItem;


            if (typeOfCollect == "Weapon")
            {
                if (OnSel == true)
                {
                    SelweaponName = SelectedItem.nameOfItem;
                    string perabName = SelectedItem.CollectPerabName;
                    // ReturnData takes the prefab name, the display name and the type, in that
                    // order; the same order is used in every branch.
                    CurCollect currentCollect = data.ReturnData(perabName, SelweaponName, typeOfCollect);
                    price = currentCollect.GetPrice();
                    SelHitPoints = currentCollect.GetTP();
                    SelAttackMod = currentCollect.GetWAttackModifier();
                    SelDefMod = currentCollect.GetWDefenceModifier();
                    SelcanUseShield = currentCollect.GetCanUseShield();
                    // Lowering the flag here stops ReturnData being called again on every later
                    // GUI event for the same selection.
                    OnSel = false;
                }


                // Screen.width and Screen.height are ints, so W/100 and H/25 use integer division.
                // Example at 720 high: H/25 = 28, so the title sits at y 28 and the icons at 48,
                // 88, 128 and 168. The values at x = 100 sit at 58, 98 and 138, with the price at
                // 168.
                GUI.Label(new Rect((Screen.width / 100), (Screen.height / 25), Screen.width / 3.2f, Screen.height / 2.2f), "Weapon");
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 25 + 20, Screen.width / 3.2f, Screen.height / 2.2f), TexHitPoints);
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 25 + 60, Screen.width / 3.2f, Screen.height / 2.2f), TexAttackMod);
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 25 + 100, Screen.width / 3.2f, Screen.height / 2.2f), TexDefenceMod);
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 25 + 140, Screen.width / 3.2f, Screen.height / 2.2f), Money);

                GUI.Label(new Rect(100, (Screen.height / 25), Screen.width / 3.2f, Screen.height / 2.2f), SelweaponName);
                GUI.Label(new Rect(100, Screen.height / 25 + 30, Screen.width / 3.2f, Screen.height / 2.2f), SelHitPoints);
                GUI.Label(new Rect(100, Screen.height / 25 + 70, Screen.width / 3.2f, Screen.height / 2.2f), SelAttackMod.ToString());
                GUI.Label(new Rect(100, Screen.height / 25 + 110, Screen.width / 3.2f, Screen.height / 2.2f), SelDefMod.ToString());
                GUI.Label(new Rect(100, Screen.height / 25 + 140, Screen.width / 3.2f, Screen.height / 2.2f), price.ToString());
            }
            else if (typeOfCollect == "Armor")
            {
                if (OnSel == true)
                {
                    SelarmorName = SelectedItem.nameOfItem;
                    string perabName = SelectedItem.CollectPerabName;
                    CurCollect currentCollect = data.ReturnData(perabName, SelarmorName, typeOfCollect);
                    price = currentCollect.GetPrice();
                    SelArmorArmorRating = currentCollect.GetArmorRating();
                    OnSel = false;
                }
                // Armor and Other start lower, at H/8 (90 at 720 high), and show only two stat
                // rows.
                GUI.Label(new Rect((Screen.width / 100), (Screen.height / 8), Screen.width / 3.2f, Screen.height / 2.2f), "Armor");
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 8 + 20, Screen.width / 3.2f, Screen.height / 2.2f), TexArmorRating);
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 8 + 60, Screen.width / 3.2f, Screen.height / 2.2f), Money);


                GUI.Label(new Rect(100, (Screen.height / 8), Screen.width / 3.2f, Screen.height / 2.2f), SelarmorName);
                GUI.Label(new Rect(100, Screen.height / 8 + 20, Screen.width / 3.2f, Screen.height / 2.2f), SelArmorArmorRating.ToString());
                GUI.Label(new Rect(100, Screen.height / 8 + 60, Screen.width / 3.2f, Screen.height / 2.2f), price.ToString());
            }
            else if (typeOfCollect == "Shield")
            {
                if (OnSel == true)
                {
                    SelshieldName = SelectedItem.nameOfItem;
                    string perabName = SelectedItem.CollectPerabName;
                    CurCollect currentCollect = data.ReturnData(perabName, SelshieldName, typeOfCollect);
                    price = currentCollect.GetPrice();
                    SelShieldAttackModifier = currentCollect.GetShieldAttackModifier();
                    SelShieldDefenceModifier = currentCollect.GetShieldDefenceModifier();
                    SelShieldArmorRating = currentCollect.GetShieldArmorRating();
                    OnSel = false;
                }
                // Shields reuse the weapon positions but show armor rating where a weapon shows
                // hit points.
                GUI.Label(new Rect((Screen.width / 100), (Screen.height / 25), Screen.width / 3.2f, Screen.height / 2.2f), "Shield");
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 25 + 20, Screen.width / 3.2f, Screen.height / 2.2f), TexArmorRating);
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 25 + 60, Screen.width / 3.2f, Screen.height / 2.2f), TexAttackMod);
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 25 + 100, Screen.width / 3.2f, Screen.height / 2.2f), TexDefenceMod);
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 25 + 140, Screen.width / 3.2f, Screen.height / 2.2f), Money);
                GUI.Label(new Rect(100, (Screen.height / 25), Screen.width / 3.2f, Screen.height / 2.2f), SelshieldName);
                GUI.Label(new Rect(100, Screen.height / 25 + 30, Screen.width / 3.2f, Screen.height / 2.2f), SelShieldArmorRating.ToString());
                GUI.Label(new Rect(100, Screen.height / 25 + 70, Screen.width / 3.2f, Screen.height / 2.2f), SelShieldAttackModifier.ToString());
                GUI.Label(new Rect(100, Screen.height / 25 + 110, Screen.width / 3.2f, Screen.height / 2.2f), SelShieldDefenceModifier.ToString());
                GUI.Label(new Rect(100, Screen.height / 25 + 140, Screen.width / 3.2f, Screen.height / 2.2f), price.ToString());
            }
            else if (typeOfCollect == "Other")
            {
                if (OnSel == true)
                {
                    SelOherName = SelectedItem.nameOfItem;
                    string perabName = SelectedItem.CollectPerabName;
                    CurCollect currentCollect = data.ReturnData(perabName, SelOherName, typeOfCollect);
                    quantityOf = currentCollect.GetQuantityOf();
                    price = currentCollect.GetPrice();
                    OnSel = false;
                }
                GUI.Label(new Rect((Screen.width / 100), (Screen.height / 8), Screen.width / 3.2f, Screen.height / 2.2f), "Item:");
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 8 + 20, Screen.width / 3.2f, Screen.height / 2.2f), TexQuantity);
                GUI.Label(new Rect((Screen.width / 100), Screen.height / 8 + 60, Screen.width / 3.2f, Screen.height / 2.2f), Money);
                //for Item
                GUI.Label(new Rect(100, (Screen.height / 8), Screen.width / 3.2f, Screen.height / 2.2f), SelOherName);
                GUI.Label(new Rect(100, Screen.height / 8 + 30, Screen.width / 3.2f, Screen.height / 2.2f), quantityOf.ToString());
                GUI.Label(new Rect(100, Screen.height / 8 + 70, Screen.width / 3.2f, Screen.height / 2.2f), price.ToString());
            }

        }
    }

    /// <summary>
    /// Every element is drawn only while trading is active. The header and grid windows use fixed
    /// pixel rectangles; other positions scale with screen size.
    /// </summary>
    void OnGUI()
    {

        if (tradeActive == true)
        {
            #region//big window for showing all items at merchant
            Rect bigWindow = new Rect(10,
			                           0,
			                           258,
			                           60);

            Rect smallWindow = new Rect(10,
			                             (60),
			                              258,
			                              198.33333f
                                         );

            // The details window's y comes from screen height. Example at 720 high: 720/8 = 90,
            // 720/1.3714286 ≈ 525, 525*2/3 = 350, so y = 90 + 350 - 35 = 405.
            Rect dragWindow = new Rect(10,
					                    (Screen.height / 8f + Screen.height / 1.3714286f * 2 / 3 - 35),
					                    258, 200);

            // Window IDs 12, 11 and 13 are all different, as GUI.Window needs a distinct id for
            // each window drawn in the same pass.
            bigWindow = GUI.Window(12, bigWindow, BackPackWindow, "BackPack", backPackStyle);

            dragWindow = GUI.Window(11, dragWindow, MSelectedWindow, "Selected MItem");

            #endregion

            #region//button for buying the currently selected item
            // The Buy sequence reads the entry, gets its price from the camera's ReturnItemData,
            // and compares that price with the player's money. Only if money >= price does it
            // remove the entry from the merchant, charge the price and add the item to the
            // player's inventory. Example: money 100 and price 100 buys; money 99 only prints the
            // message.
            if (EquipButtonVisible == true)
            {
                if (GUI.Button(new Rect(Screen.width / 3, 50, 258, 40), "Buy"))
                {
                    // Uses itemIDEquip, the full-list index saved by the last grid click.
                    CurentCollected curItem = gameObject.transform.GetComponent<TradePositionController>().GetObjectFromInventory(itemIDEquip);

                    string NameOfItem = curItem.nameOfItem;
                    string PerabName = curItem.CollectPerabName;
                    string typeOfCollect = curItem.typeOfItem;

                    int price = myCamera.GetComponent<ReturnItemData>().ReturnPrice(PerabName, NameOfItem, typeOfCollect);

                    int money = myCamera.GetComponent<InventoryPositionController>().Money();
                    if (money >= price)
                    {
                        // The merchant's entry is taken before the player is charged and given the
                        // item; all three calls are skipped when money is short.
                        gameObject.transform.GetComponent<TradePositionController>().GrabItemToSell(itemIDEquip);
                        myCamera.GetComponent<InventoryPositionController>().BuyItem(price);
                        myCamera.GetComponent<InventoryPositionController>().AddToInventory(NameOfItem, PerabName, typeOfCollect);
                    }
                    else
                    {
                        print("you dont have money for that!!");
                    }

                    // Hiding Buy after any press means the next purchase needs a fresh grid click,
                    // which sets itemIDEquip again.
                    EquipButtonVisible = false;

                }
            }
            #endregion


            // Only one category grid is drawn per pass, and all four share window id 13 and the
            // smallWindow rectangle.
            if (weapons == true)
            {
                smallWindow = GUI.Window(13, smallWindow, MBackPackWeaponWindow, "");
            }
			else if(armors == true)
			{
				smallWindow = GUI.Window(13, smallWindow, MBackPackArmorWindow, "");	
			}
			else if(shields == true)
			{
				smallWindow = GUI.Window(13, smallWindow, MBackPackShieldWindow, "");
			}
			else if(otherCollectable == true)
			{
				smallWindow = GUI.Window(13, smallWindow, MBackPackOtherWindow, "");
			}

            #region//buttons for item category change
            // Four equal buttons split the 258-pixel header: each is 64.5 wide, at x 10, 74.5, 139
            // and 203.5. At 720 high they sit at y = 0 + 720/40 + 10 = 28 and are 720/17 + 12 = 54
            // tall (integer division).
            if (GUI.Button(new Rect(10, bigWindow.y + Screen.height / 40 + 10, bigWindow.width / 4, (Screen.height / 17 + 12)), "Weapon"))
            {
                weapons = true;
                armors = false;
                shields = false;
                otherCollectable = false;
            }
            if (GUI.Button(new Rect(bigWindow.width / 4 + 10, bigWindow.y + Screen.height / 40 + 10, bigWindow.width / 4, (Screen.height / 17 + 12)), "Armor"))
            {
                weapons = false;
                armors = true;
                shields = false;
                otherCollectable = false;
            }
            if (GUI.Button(new Rect(bigWindow.x + bigWindow.width / 2, bigWindow.y + Screen.height / 40 + 10, bigWindow.width / 4, (Screen.height / 17 + 12)), "Shield"))
            {
                weapons = false;
                armors = false;
                shields = true;
                otherCollectable = false;
            }
            if (GUI.Button(new Rect(bigWindow.x + (bigWindow.width * 3) / 4, bigWindow.y + Screen.height / 40 + 10, bigWindow.width / 4, (Screen.height / 17 + 12)), "Other"))
            {
                weapons = false;
                armors = false;
                shields = false;
                otherCollectable = true;
            }


            #endregion
            // Leaves SelectedItem and the cached stats as they were, so reopening the screen shows
            // the last selection.
            if (GUI.Button(new Rect(Screen.width / 3, 380, 258, 40), "exit"))
            {
                tradeActive = false;
            }
        }
    }




}
