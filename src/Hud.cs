/*
 * Holds the state of the game's on-screen interface: UIToolkit handles, page element lists and
 * layouts, the hero's attribute counters, item purchase and enable flags, health, vitality and
 * magic bars, and audio settings. Awake runs first. It finds scene objects and writes a default
 * for each settings key in PlayerPrefs that does not exist yet. Start then resolves the UIToolkit
 * children of UI.instance, derives scale factors from the screen size relative to 1280x720, and
 * hands off to the DelayedStart coroutine. The audio properties persist to PlayerPrefs and forward
 * to CameraAudio, and the bar setters normalize values and start FlashHealthMagicButton when
 * health or magic drops low.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Hud:MonoBehaviour
{    
	private const bool BOUGHT = false;
    /// <summary>
    /// Resolved in Awake with FindObjectOfType, so it is null if no such component is in the scene.
    /// </summary>
    private GoogleMobileAdsDemoScript gmad;

   
    /// <summary>
    /// Set in Start from the "mix1" child of UI.instance; uiMix2, uiMix3, uiMap and uiTextAugusta
    /// are found the same way from "mix2", "mix3", "mapa" and "augusta".
    /// </summary>
    private UIToolkit uiMix1;

    private UIToolkit uiMix2;

    private UIToolkit uiMix3;

    private UIToolkit uiMap;

    private UIToolkit uiTextAugusta;

    /// <summary>
    /// Built in Start on uiTextAugusta from the arialFT font resource, so it is null before Start
    /// runs.
    /// </summary>
    private UIText textAugusta;

    private UIScrollableVerticalLayout backPackSVL;

    private UIVerticalLayout backPackMenuVL;

    private UISprite backPackSVLBackground;

    private ArrayList loadPageElementsS;

    private ArrayList loadPageElementsT;

    private UIVerticalLayout loadVL;

    private UIVerticalLayout quickBar;

    private UIHorizontalLayout quickBarForInventory;

    private ArrayList mainMenuPageElements;

    private UIVerticalLayout mainMenuVL;

    private ArrayList topTenList;

    private Texture2D fogMapa;

    /// <summary>
    /// Public, unlike fogMapa, so Unity serializes it and it can be assigned in the Inspector.
    /// </summary>
    public Texture2D realMapa;

    private ArrayList langPageElements;

    private UIVerticalLayout langMenuVL;

    private ArrayList chooseHeroPageElements;

    private ArrayList chooseHeroPageButtonsElements;

    private UIHorizontalLayout choseHeroHL;

    private ArrayList newGamePageElements;

    private UIVerticalLayout newGamePageVL;

    private ArrayList newGamePageHudElements;

    private UIVerticalLayout newGamePageHudVL;

    private ArrayList exitPageHudElements;

    private ArrayList optionsPageElements;

    private ArrayList creditsPageElements;

    private ArrayList creditsPageElementsT;

    private UIScrollableVerticalLayout creditsSVL;

    private ArrayList questPageElementsS;

    private ArrayList questPageElementsT;

    private UIScrollableVerticalLayout questSVL;

    private UIScrollableVerticalLayout questDescSVL;

    private ArrayList statsPageElementsS;

    private ArrayList statsPageElementsT;

    private UIVerticalLayout statsPageVL;

    private UIVerticalLayout statsPage1VL;

    private UIVerticalLayout statsPage2VL;

	private ArrayList marketPageElementsS;
	private UIButton b20;
	private UIButton b44;
	private UIButton b96;
	private UIButton b156;
	private UIButton b308;
	private UIButton b630;
	private UIButton backMarket;
	private UITextInstance backMarketT;
	/// <summary>
	/// Starts empty and is only written through the setter-only property below; purchaseFailedError
	/// and purchaseCancelledError follow the same pattern.
	/// </summary>
	private string productListRequestFailedError = string.Empty;
	private string purchaseFailedError = string.Empty;
	private string purchaseCancelledError = string.Empty;
	private int productListItemCount;

	/// <summary>
	/// Write-only, so other scripts can push the count in but cannot read it back through this
	/// class.
	/// </summary>
	public int ProductListItemCount {
		set {
			this.productListItemCount = value;
		}
	}
	
	public string ProductListRequestFailedError {
		set {
			this.productListRequestFailedError = value;
		}
	}
	
	public string PurchaseFailedError {
		set {
			this.purchaseFailedError = value;
		}
	}
	
	public string PurchaseCancelledError {
		set {
			this.purchaseCancelledError = value;
		}
	}

	private ArrayList exchangePageElementsS;

	private ArrayList exchangePageElementsT;

	private ArrayList screenshotElementsS;

	private ArrayList screenshotElementsT;

    private UIButton gemB;

    private UIButton coinB;

    private UITextInstance textCoinsCon;

    private UITextInstance textGemsCon;

    private ArrayList mainMenuHudPageElementsS;

    private UIVerticalLayout mainMenuHudPageVL;

    private ArrayList mapPageElementsS;

    private UITextInstance textCoins;

    private UITextInstance textGems;

    private List<UIButton> notificationButtonList;

    private Stack notificationStack;

    private UIToggleButton heroStatsSB;

    private UIToggleButton mainMenuTB;

    private UIButton weaponSwitcherB;

    private UIToggleButton combatSwitcherTB;

    private UIVerticalLayout progressBars;

    private UIProgressBar healthBar;

    private UIProgressBar vitalityBar;

    private UIProgressBar magicBar;

    private UIStateButton backPackSB;

    private UIButton coinsBackPack;

    private UIButton gemsBackPack;

    private UIToggleButton questTB;

    private UIJoystick joystick;

    public UIButton attackB;

    private UIToggleButton mapTB;

    private UISprite map;

    private UISprite inventoryWindow;

    private List<UISprite> inventoryList;

    private ArrayList inventoryListForFogOfWar;

    /// <summary>
    /// Public for other scripts but hidden in the Inspector, because Awake assigns it from the
    /// gSaveObj object.
    /// </summary>
    [HideInInspector]
    public SplashScreen sScreen;

    private UnitStatHero unitStat;

    private HeroInit heroInit;

    private Skills skills;

    private GameObject hero;

    private HeroController mecController;

    private ForCamera forCamera;

    private GUIRectHolder rectholder;

    private ReturnItemData data;

    private InventoryPositionController iPc;

    private CurentCollected onHeroArmor;

    private CurentCollected onHeroWeapon;

    private CurentCollected onHeroShield;

    private CurentCollected onHeroBow;

    /// <summary>
    /// Fraction of maximum vitality, from 0 to 1. It starts at 1 so the bar reads full until
    /// HealthBarValue is first set.
    /// </summary>
    private float healthBarValue = 1f;

    /// <summary>
    /// Fraction from 0 to 1, set by VitalityBarValue from a 0–100 input.
    /// </summary>
    private float vitalityBarValue;

    private float magicBarValue = 1f;

    /// <summary>
    /// Threshold shared by the health and magic bars; below this fraction (35%) a flash of the
    /// health/magic button is started.
    /// </summary>
    private float marginHealthMagic = 0.35f;

    /// <summary>
    /// One flag shared by both bars. It turns true when either bar drops below the margin, and it
    /// clears only when both bars are above it.
    /// </summary>
    private bool belowMarginHealthMagic;

    /// <summary>
    /// Checked before FlashHealthMagicButton is started, so while it is true no second flash
    /// coroutine is launched.
    /// </summary>
    private bool flashingAlready;

    private int rankingNum;

    private UITextInstance textLabelStats2;

    private UITextInstance textLabelStats2D;

    private UITextInstance textStrenght;

    private UITextInstance textDexterity;

    private UITextInstance textVitality;

    private UITextInstance textAstralEnergy;

    private UITextInstance textAttack;

    private UITextInstance textChanceToHitNum;

    private UITextInstance textVitalityPoints;

    private UITextInstance textAstralPoints;

    private UITextInstance textAstralRating;

    private bool combatBEnabled = true;

    /// <summary>
    /// Initialised from constants.COMBO_DISABLED_TIME rather than a literal.
    /// </summary>
    private float combatBTimeDisabled = constants.COMBO_DISABLED_TIME;

    private bool autoOrManualCamera;

    private bool weaponSwitcherEnabled;

    private string playerName = "Player";

    private string slot0Label = "Empty";

    private string slot1Label = "Empty";

    private string slot2Label = "Empty";

    private string slot3Label = "Empty";

    private string slot4Label = "Empty";

    private string slot5Label = "Empty";

    private string slot6Label = "Empty";

    private string slot7Label = "Empty";

    /// <summary>
    /// Pool of unspent attribute points. Each *NumPlus method takes one point from it, and each
    /// *NumMinus method returns one.
    /// </summary>
    private int genericPointsNum = 10;

    private int strenghtNum = 1;

    private int dexterityNum = 1;

    private int vitalityNum = 1;

    private int astralEnergyNum = 1;

    private int attackNum = 10;

    private int chanceToHitNum = 10;

    private int vitalityPointsNum = 192;

    private int astralPointsNum = 10;

    private int astralRatingNum = 10;

    /// <summary>
    /// Static so the instance field initializers below can read it; C# does not let one instance
    /// field's initializer read another. It is false when constants.PAID is true, so every *Enabled
    /// flag defaults to false in that case and to true otherwise.
    /// </summary>
    private static bool ENABLED = !constants.PAID;

    private bool aeternaPurchased;

    private bool archerswordPurchased;

    private bool barbarianaxPurchased;

    private bool bastardPurchased;

    private bool broadswordPurchased;

    private bool claymorePurchased;

    private bool confederatePurchased;

    private bool dusan_silniPurchased;

    private bool dwarfmallerPurchased;

    private bool gladiousPurchased;

    private bool great_swordPurchased;

    private bool gruufhaiPurchased;

    private bool handandahalfswordPurchased;

    private bool knightswordPurchased;

    private bool macePurchased;

    private bool malletPurchased;

    private bool mor_macilPurchased;

    private bool nightwindPurchased;

    private bool olujskicarPurchased;

    private bool orcnosePurchased;

    private bool pailosPurchased;

    private bool rondracombPurchased;

    private bool runed_ironPurchased;

    private bool specbarbarianaxPurchased;

    private bool specdwarfmallerPurchased;

    private bool specgruufhaiPurchased;

    private bool specmalletPurchased;

    private bool specorcnosePurchased;

    private bool specpailosPurchased;

    private bool specwarhammerPurchased;

    private bool swordPurchased;

    private bool tuzakknifePurchased;

    private bool warhammerPurchased;

    private bool woodcutteraxPurchased;

    private bool zmijskicarPurchased;

    private bool bowOfPelrerelPurchased;

    private bool forestBowPurchased;

    private bool goldenBowPurchased;

    private bool iceBowPurchased;

    private bool knightBowPurchased;

    private bool pesantBowPurchased;

    private bool screamingBowPurchased;

    private bool woodenBowPurchased;

    private bool bucklerPurchased;

    private bool great_shieldPurchased;

    private bool reinforced_wooden_shieldPurchased;

    private bool thorwalian_sheildPurchased;

    private bool wooden_shieldPurchased;

    private bool black_platePurchased;

    private bool chain_mailPurchased;

    private bool leatherPurchased;

    private bool leather_metalPurchased;

    private bool bronzeCuirass_PlatePurchased;

    private bool chainMantlePurchased;

    /// <summary>
    /// Potions are counted as quantities, unlike the weapons, shields, armour and spells, which are
    /// yes/no *Purchased flags.
    /// </summary>
    private int healthQuantity;

    private int health_halfQuantity;

    private int manaQuantity;

    private int mana_halfQuantity;

    private bool devine_touchPurchased;

    private bool frost_boltPurchased;

    private bool irdion_blessingPurchased;

    private bool paralysis_stiffPurchased;

    private bool stonePurchased;

    private bool stormPurchased;

    private bool tunderboltPurchased;

    private bool yars_pathPurchased;

    private bool yars_willPurchased;

    private bool yars_wrathPurchased;

    /// <summary>
    /// A separate set of per-spell flags, apart from the *Purchased and *Enabled flags for the same
    /// ten spells.
    /// </summary>
    private bool devine_touchHud;

    private bool frost_boltHud;

    private bool irdion_blessingHud;

    private bool paralysis_stiffHud;

    private bool stoneHud;

    private bool stormHud;

    private bool tunderboltHud;

    private bool yars_pathHud;

    private bool yars_willHud;

    private bool yars_wrathHud;

    private UITextInstance textMagic1;

    private UITextInstance textMagic2;

    private UITextInstance textMagic3;

    private UITextInstance textMagic4;

    private UITextInstance textMagic5;

    private UITextInstance textMagic6;

    private UITextInstance textMagic7;

    private UITextInstance textMagic8;

    private UITextInstance textMagic9;

    private UITextInstance textMagic10;

    private UIButton goldCoinsSelMag;

    private UITextInstance textGoldCoinsSelMag;

    private gameRecord gRecord;

    private gameManager gManager;

    private FBManagerPelrerel fbManagerAnagor;

    private FogOfWar fow;

    /// <summary>
    /// Every *Enabled flag from here to yars_wrathEnabled takes its default from the static
    /// ENABLED.
    /// </summary>
    private bool aeternaEnabled = ENABLED;

    private bool archerswordEnabled = ENABLED;

    private bool barbarianaxEnabled = ENABLED;

    private bool bastardEnabled = ENABLED;

    private bool broadswordEnabled = ENABLED;

    private bool claymoreEnabled = ENABLED;

    private bool confederateEnabled = ENABLED;

    private bool dusan_silniEnabled = ENABLED;

    private bool dwarfmallerEnabled = ENABLED;

    private bool gladiousEnabled = ENABLED;

    private bool great_swordEnabled = ENABLED;

    private bool gruufhaiEnabled = ENABLED;

    private bool handandahalfswordEnabled = ENABLED;

    private bool knightswordEnabled = ENABLED;

    private bool maceEnabled = ENABLED;

    private bool malletEnabled = ENABLED;

    private bool mor_macilEnabled = ENABLED;

    private bool nightwindEnabled = ENABLED;

    private bool olujskicarEnabled = ENABLED;

    private bool orcnoseEnabled = ENABLED;

    private bool pailosEnabled = ENABLED;

    private bool rondracombEnabled = ENABLED;

    private bool runed_ironEnabled = ENABLED;

    private bool specbarbarianaxEnabled = ENABLED;

    private bool specdwarfmallerEnabled = ENABLED;

    private bool specgruufhaiEnabled = ENABLED;

    private bool specmalletEnabled = ENABLED;

    private bool specorcnoseEnabled = ENABLED;

    private bool specpailosEnabled = ENABLED;

    private bool specwarhammerEnabled = ENABLED;

    private bool swordEnabled = ENABLED;

    private bool tuzakknifeEnabled = ENABLED;

    private bool warhammerEnabled = ENABLED;

    private bool woodcutteraxEnabled = ENABLED;

    private bool zmijskicarEnabled = ENABLED;

    private bool bowOfPelrerelEnabled = ENABLED;

    private bool forestBowEnabled = ENABLED;

    private bool goldenBowEnabled = ENABLED;

    private bool iceBowEnabled = ENABLED;

    private bool knightBowEnabled = ENABLED;

    private bool pesantBowEnabled = ENABLED;

    private bool screamingBowEnabled = ENABLED;

    private bool woodenBowEnabled = ENABLED;

    private bool bucklerEnabled = ENABLED;

    private bool great_shieldEnabled = ENABLED;

    private bool reinforced_wooden_shieldEnabled = ENABLED;

    private bool thorwalian_sheildEnabled = ENABLED;

    private bool wooden_shieldEnabled = ENABLED;

    private bool black_plateEnabled = ENABLED;

    private bool chain_mailEnabled = ENABLED;

    private bool leatherEnabled = ENABLED;

    private bool leather_metalEnabled = ENABLED;

    private bool bronzeCuirass_PlateEnabled = ENABLED;

    private bool chainMantleEnabled = ENABLED;

    private bool devine_touchEnabled = ENABLED;

    private bool frost_boltEnabled = ENABLED;

    private bool irdion_blessingEnabled = ENABLED;

    private bool paralysis_stiffEnabled = ENABLED;

    private bool stoneEnabled = ENABLED;

    private bool stormEnabled = ENABLED;

    private bool tunderboltEnabled = ENABLED;

    private bool yars_pathEnabled = ENABLED;

    private bool yars_willEnabled = ENABLED;

    private bool yars_wrathEnabled = ENABLED;

    /// <summary>
    /// Each of these four strings starts empty, alongside the CurentCollected references
    /// onHeroWeapon, onHeroShield, onHeroArmor and onHeroBow.
    /// </summary>
    private string onHeroWeponC = string.Empty;
    private string onHeroShieldC = string.Empty;
    private string onHeroArmorC = string.Empty;
    private string onHeroBowC = string.Empty;

    /// <summary>
    /// The two-argument Vector3 constructor sets z to 0, so both markers start at the origin.
    /// </summary>
    private Vector3 marker1 = new Vector3(0f, 0f);

    private Vector3 marker2 = new Vector3(0f, 0f);

    private Quests quest;

    private UITextInstance textQuestDesc;

    private UISprite questDescSprite;

    private int lvlNum;

    /// <summary>
    /// When true, Awake wipes all PlayerPrefs before seeding defaults, so every setting below is
    /// reset to its field default.
    /// </summary>
    private bool deletePP = false;

    private bool flashQuestTB = false;

    [HideInInspector]
    public CameraAudio cameraAudio;

    private UIButton notificationB;

    private UITextInstance textNotification;

    private UITextInstance somethingToWrite;

    private UITextInstance somethingToWriteForCharacterAndRestore;

    private UITextInstance somethingToWriteOnParent;

    /// <summary>
    /// Scale fields default to 1 and are recalculated from the screen size in Start; anything that
    /// reads them before Start sees 1.
    /// </summary>
    private float roundButtonsScaleX = 1;

    private float roundButtonsScaleY = 1;

    private float roundButtonsScaleZ = 1;

    private float backgroundScaleX = 1;

    private float backgroundScaleY = 1;

    private float mapScaleX = 1;

    private float mapScaleY = 1;

    private float backgroundPictureScaleX = 1;

    private float backgroundPictureScaleY = 1;

    /// <summary>
    /// Fixed text scale factors; unlike the scale fields above, Start does not recompute them.
    /// </summary>
    private float textScaleSize = 0.3f;

    private float TScaleSizeWindow = 0.25f;

    private float TScaleSizeDoubleLine = 0.25f;

    private float TScaleSizeButton = 0.3f;

    private float TScaleSizeButtonSmall = 0.2f;

    private float TScaleSizeLabel = 0.3f;

    private float TScaleSizeLabelStats = 0.2f;

    private float timeScaleModifier = 0.001f;

    private UISprite loadBackground;

    private UIButton heroineB;

    private UIButton dwarfB;

    /// <summary>
    /// Defaults to 1. Awake replaces it with the stored MoneyFromStore value, or stores 1 if the
    /// key is missing.
    /// </summary>
    private int moneyFromStore = 1;

    /// <summary>
    /// Eight product identifiers. The numbers in the first six match the b20–b630 button names;
    /// "girl" and "dwarf" sit beside the HeroineUnlocked and DwarfUnlocked keys seeded in Awake.
    /// </summary>
    private string[] productIdentifiers = new string[]{
            "20g", 
            "44g", 
            "96g", 
            "156g", 
            "308g", 
            "630g", 
            "girl", 
            "dwarf"};

    /// <summary>
    /// Kept as 1/0 ints so they can be passed straight to PlayerPrefs.SetInt; the bool properties
    /// below convert them.
    /// </summary>
    private int soundEffectsEnabled = 1;

    private int musicInBackgroundEnabled = 1;

    private AudioClip click;

    private AudioSource AS;

    private Rect leftTopSide;

    private Rect leftSide;

    private Rect leftSideSVL;

    private Rect joystickSide;

    private Rect attackSide;

    private Rect quickBarSide;

    /// <summary>
    /// The only one of these rectangles assigned in this code, in Start, to the full screen size.
    /// </summary>
    private Rect allScreen;

    /// <summary>
    /// The getter reads any nonzero value as true. The setter writes the preference immediately and
    /// forwards it to cameraAudio, so cameraAudio, assigned in Awake, must exist before the setter
    /// is used.
    /// </summary>
    public bool SoundEffectsEnabled {
        get {
            if (this.soundEffectsEnabled == 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            if (value) {
                this.soundEffectsEnabled = 1;
                PlayerPrefs.SetInt("SoundEffectsEnabled", this.soundEffectsEnabled);
                this.cameraAudio.soundEffectsON = true;
                // Turning effects back on also replaces cameraAudio.clips with a new empty list,
                // dropping any clips it held.
                this.cameraAudio.clips = new List<AudioClip>();
            }
            else {
                this.soundEffectsEnabled = 0;
                PlayerPrefs.SetInt("SoundEffectsEnabled", this.soundEffectsEnabled);
                this.cameraAudio.soundEffectsON = false;
            }
        }
    }

    /// <summary>
    /// Same persistence pattern as SoundEffectsEnabled, but it only toggles cameraAudio.musicON and
    /// leaves the clip list alone.
    /// </summary>
    public bool MusicInBackgroundEnabled {
        get {
            if (this.musicInBackgroundEnabled == 0) {
                return false;
            }
            else {
                return true;
            }
        }
        set {
            if (value) {
                this.musicInBackgroundEnabled = 1;
                PlayerPrefs.SetInt("MusicInBackgroundEnabled", this.musicInBackgroundEnabled);
                this.cameraAudio.musicON = true;
            }
            else {
                this.musicInBackgroundEnabled = 0;
                PlayerPrefs.SetInt("MusicInBackgroundEnabled", this.musicInBackgroundEnabled);
                this.cameraAudio.musicON = false;
            }
        }
    }

    /// <summary>
    /// The flag is stored even when the button does not exist yet. Only when weaponSwitcherB is
    /// non-null does its hidden state follow the value (hidden = !value).
    /// </summary>
    public bool WeaponSwicherEnabled {
        get {
            return this.weaponSwitcherEnabled;
        }
        set {
            this.weaponSwitcherEnabled = value;
            if (this.weaponSwitcherB != null) {
                this.weaponSwitcherB.hidden = !value;
            }
        }
    }

    /// <summary>
    /// The getter returns a percentage of the maximum, but the setter takes absolute vitality
    /// points. For example, setting 48 with a maximum of 192 stores 0.25, and the getter then
    /// returns 25.
    /// </summary>
    public int HealthBarValue {
        get {
            return ((int)(this.healthBarValue * 100));
        }
        set {
            // Float division against unitStat's maximum, so unitStat must be set before the first
            // assignment.
            this.healthBarValue = (float)value / (float)this.unitStat.GetMaxVitalityPoints();
            if (this.healthBar != null) {
                this.healthBar.value = this.healthBarValue;
                // With 0.25 < 0.35, the shared flag turns on and a flash starts unless one is
                // already running. A value exactly equal to the margin matches neither branch, so
                // the flag stays as it was.
                if (this.healthBarValue < this.marginHealthMagic) {
                    if (!this.belowMarginHealthMagic) {
                        this.belowMarginHealthMagic = true;
                        if (!this.flashingAlready) {
                            StartCoroutine(FlashHealthMagicButton());
                        }
                    }
                } else if (this.healthBarValue > this.marginHealthMagic &&
                           this.magicBarValue > this.marginHealthMagic) {
                    this.belowMarginHealthMagic = false;
                }
            }
        }
    }

    /// <summary>
    /// Unlike health and magic, this takes a percentage: 75 becomes 0.75, and the getter truncates
    /// it back to an int. It has no low-value flashing.
    /// </summary>
    public int VitalityBarValue {
        get {
            return ((int)(this.vitalityBarValue * 100f));
        }
        set {
            this.vitalityBarValue = value / 100f;
            if (this.vitalityBar != null) {
                this.vitalityBar.value = this.vitalityBarValue;
            }
        }
    }

    /// <summary>
    /// Mirrors HealthBarValue against GetMaxAstralPoints: it takes absolute astral points and
    /// returns a percentage. It shares the belowMarginHealthMagic flag with health.
    /// </summary>
    public int MagicBarValue {
        get {
            return ((int)(this.magicBarValue * 100));
        }
        set {
            this.magicBarValue = (float)value / (float)this.unitStat.GetMaxAstralPoints();
            if (this.magicBar != null) {
                this.magicBar.value = this.magicBarValue;
                if (this.magicBarValue < this.marginHealthMagic) {
                    if (!this.belowMarginHealthMagic) {
                        this.belowMarginHealthMagic = true;
                        if (!this.flashingAlready) {
                            StartCoroutine(FlashHealthMagicButton());
                        }
                    }
                } else if (this.magicBarValue > this.marginHealthMagic &&
                           this.healthBarValue > this.marginHealthMagic) {
                    this.belowMarginHealthMagic = false;
                }
            }
        }
    }

    public int StrenghtNum {
        get {
            return this.strenghtNum;
        }
        set {
            this.strenghtNum = value;
        }
    }

    /// <summary>
    /// Spends one point only while the pool is positive and mirrors the increase into heroInit.
    /// With 10 points left, strength goes from 1 to 2 and the pool from 10 to 9; with 0 left,
    /// nothing changes.
    /// </summary>
    private void StrenghtNumPlus() {
        if (this.genericPointsNum > 0) {
            this.strenghtNum++;
            this.heroInit.PlayerIncreaseStrength();
            this.genericPointsNum--;
        }
    }

    /// <summary>
    /// Refunds a point only while strength is above 0. From strength 1 and pool 10 this gives
    /// strength 0 and pool 11, so strength can drop below its starting value of 1.
    /// </summary>
    private void StrenghtNumMinus() {
        if (this.strenghtNum > 0) {
            this.strenghtNum--;
            this.heroInit.PlayerDecreaseStrength();
            this.genericPointsNum++;
        }
    }

    public int DexterityNum {
        get {
            return this.dexterityNum;
        }
        set {
            this.dexterityNum = value;
        }
    }

    /// <summary>
    /// Same spend rule as StrenghtNumPlus, applied to dexterity.
    /// </summary>
    private void DexterityNumPlus() {
        if (this.genericPointsNum > 0) {
            this.dexterityNum++;
            this.heroInit.PlayerIncreaseDexterity();
            this.genericPointsNum--;
        }
    }

    /// <summary>
    /// Same refund rule as StrenghtNumMinus; dexterity stops at 0.
    /// </summary>
    private void DexterityNumMinus() {
        if (this.dexterityNum > 0) {
            this.dexterityNum--;
            this.heroInit.PlayerDecreaseDexterity();
            this.genericPointsNum++;
        }
    }

    public int VitalityNum {
        get {
            return this.vitalityNum;
        }
        set {
            this.vitalityNum = value;
        }
    }

    /// <summary>
    /// Same spend rule, applied to vitality through PlayerIncreaseVitality.
    /// </summary>
    private void VitalityNumPlus() {
        if (this.genericPointsNum > 0) {
            this.vitalityNum++;
            this.heroInit.PlayerIncreaseVitality();
            this.genericPointsNum--;
        }
    }

    /// <summary>
    /// Same refund rule; vitality stops at 0.
    /// </summary>
    private void VitalityNumMinus() {
        if (this.vitalityNum > 0) {
            this.vitalityNum--;
            this.heroInit.PlayerDecreaseVitality();
            this.genericPointsNum++;
        }
    }

    public int AstralEnergyNum {
        get {
            return this.astralEnergyNum;
        }
        set {
            this.astralEnergyNum = value;
        }
    }

    /// <summary>
    /// Same spend rule, applied to astral energy.
    /// </summary>
    private void AstralEnergyNumPlus() {
        if (this.genericPointsNum > 0) {
            this.astralEnergyNum++;
            this.heroInit.PlayerIncreaseAstralEnergy();
            this.genericPointsNum--;
        }
    }

    /// <summary>
    /// Same refund rule; astral energy stops at 0.
    /// </summary>
    private void AstralEnergyNumMinus() {
        if (this.astralEnergyNum > 0) {
            this.astralEnergyNum--;
            this.heroInit.PlayerDecreaseAstralEnergy();
            this.genericPointsNum++;
        }
    }

    public UIJoystick Joystick {
        get {
            return this.joystick;
        }
    }

    /// <summary>
    /// Stored as an int in PlayerPrefs. Only 1 reads as true; a missing key reads as 0 through
    /// GetInt's default and so as false.
    /// </summary>
    private bool PlayerLikedFunPage {
        get {
            return PlayerPrefs.GetInt("PlayerLikedFunPage") == 1 ? true : false;
        }

        set {
            PlayerPrefs.SetInt("PlayerLikedFunPage", value ? 1 : 0);
        }
    }

    /// <summary>
    /// Same 1/0 int encoding as PlayerLikedFunPage, under its own key.
    /// </summary>
    private bool WatchdogCoroutineTimerGetTopTen {
        get {
            return PlayerPrefs.GetInt("WatchdogCoroutineTimerGetTopTen") == 1 ? true : false;
        }

        set {
            PlayerPrefs.SetInt("WatchdogCoroutineTimerGetTopTen", value ? 1 : 0);
        }
    }

    /// <summary>
    /// Order matters here. Scene objects are found first, then the optional wipe runs, then each
    /// key is either read into its field or written from the field's default. This way later code
    /// can assume every key exists.
    /// </summary>
    private void Awake() {
        this.gmad = FindObjectOfType<GoogleMobileAdsDemoScript>();
        // GameObject.Find returns null when no object has this name, and calling GetComponent on
        // that null throws, so the "GameCoordinator" and "gSaveObj" objects must be in the scene.
        this.gManager = GameObject.Find("GameCoordinator").GetComponent<gameManager>();
        this.sScreen = GameObject.Find("gSaveObj").GetComponent<SplashScreen>();
        this.cameraAudio = this.transform.GetComponent<CameraAudio>();
        if (this.deletePP) {
            PlayerPrefs.DeleteAll();
        }
        // A stored value overrides the field default; otherwise the default of 1 is stored, so the
        // audio properties and the stored settings agree from the first run.
        if (PlayerPrefs.HasKey("MusicInBackgroundEnabled")) {
            this.musicInBackgroundEnabled = PlayerPrefs.GetInt("MusicInBackgroundEnabled");
        } else {
            PlayerPrefs.SetInt("MusicInBackgroundEnabled", this.musicInBackgroundEnabled);
        }
        if (PlayerPrefs.HasKey("SoundEffectsEnabled")) {
            this.soundEffectsEnabled = PlayerPrefs.GetInt("SoundEffectsEnabled");
        } else {
            PlayerPrefs.SetInt("SoundEffectsEnabled", this.soundEffectsEnabled);
        }
        // Both character flags are seeded as 0 only if absent, so an existing stored value is
        // never overwritten here.
        if (!PlayerPrefs.HasKey("HeroineUnlocked")) {
            PlayerPrefs.SetInt("HeroineUnlocked", 0);
        }
        if (!PlayerPrefs.HasKey("DwarfUnlocked")) {
            PlayerPrefs.SetInt("DwarfUnlocked", 0);
        }
        if (PlayerPrefs.HasKey("MoneyFromStore")) {
            this.moneyFromStore = PlayerPrefs.GetInt("MoneyFromStore");
        } else {
            PlayerPrefs.SetInt("MoneyFromStore", this.moneyFromStore);
        }
        // On first run, one of two 512-pixel icons is chosen according to constants.PAID. It is
        // encoded to PNG and stored as a Base64 string under "Screenshot".
        if (!PlayerPrefs.HasKey("Screenshot")) {
            if (constants.PAID) {
                Texture2D texture1 = Resources.Load("MenuHud/Icon/WOA_paid_icon_512") as Texture2D;
                PlayerPrefs.SetString("Screenshot", System.Convert.ToBase64String(texture1.EncodeToPNG()));
            } else {
                Texture2D texture1 = Resources.Load("MenuHud/Icon/WOA_free_icon_512") as Texture2D;
                PlayerPrefs.SetString("Screenshot", System.Convert.ToBase64String(texture1.EncodeToPNG()));
            }
        }
        if (!PlayerPrefs.HasKey("PlayerLikedFunPage")) {
            PlayerPrefs.SetInt("PlayerLikedFunPage", 0);
        }
        if (!PlayerPrefs.HasKey("WatchdogCoroutineTimerGetTopTen")) {
            PlayerPrefs.SetInt("WatchdogCoroutineTimerGetTopTen", 0);
        }
    }

    /// <summary>
    /// Runs after Awake. It resolves the UIToolkit children of UI.instance and derives scale
    /// factors from the screen size relative to a 1280x720 layout, which later UI construction
    /// relies on.
    /// </summary>
    void Start() {               
        this.uiMix1 = ((UIToolkit)((Component)((Component)UI.instance).transform.FindChild("mix1")).GetComponent(typeof(UIToolkit)));
        this.uiMix2 = ((UIToolkit)((Component)((Component)UI.instance).transform.FindChild("mix2")).GetComponent(typeof(UIToolkit)));
        this.uiMix3 = ((UIToolkit)((Component)((Component)UI.instance).transform.FindChild("mix3")).GetComponent(typeof(UIToolkit)));
        this.uiMap = ((UIToolkit)((Component)((Component)UI.instance).transform.FindChild("mapa")).GetComponent(typeof(UIToolkit)));
        this.uiTextAugusta = ((UIToolkit)((Component)((Component)UI.instance).transform.FindChild("augusta")).GetComponent(typeof(UIToolkit)));
        this.textAugusta = new UIText(this.uiTextAugusta, "MenuHud/Texture/arialFT", "arialFT_0.png");
        // The map scales by height only, with 0.001 added; for example, 1080 pixels high gives 1.5
        // + 0.001 = 1.501.
        this.mapScaleY = this.mapScaleX = Screen.height / 720f + 0.001f;
        this.backgroundScaleX = this.backgroundPictureScaleX = Screen.width / 1280f;
        this.backgroundScaleY = this.backgroundPictureScaleY = Screen.height / 720f;
        // The background scale takes the smaller axis so it fits the screen, while the picture
        // scale takes the larger axis on both sides and adds 0.01 to one of them. At 1024x768, X =
        // 0.8 and Y ≈ 1.067, so the background gets 0.8 on both axes and the picture gets 1.067 by
        // about 1.077.
        if (this.backgroundScaleX < this.backgroundScaleY) {
            this.backgroundScaleY = this.backgroundScaleX;
            this.backgroundPictureScaleX = this.backgroundPictureScaleY;
            this.backgroundPictureScaleY += 0.01f;
        } else {
            this.backgroundScaleX = this.backgroundScaleY;
            this.backgroundPictureScaleY = this.backgroundPictureScaleX;
            this.backgroundPictureScaleX += 0.01f;
        }
        // Round buttons use the fitted background scale. Only X and Y are set, so
        // roundButtonsScaleZ stays at 1.
        this.roundButtonsScaleX = this.roundButtonsScaleY = this.backgroundScaleX;
        // A coroutine runs synchronously up to its first yield, so DelayedStart begins before
        // allScreen is assigned on the next line.
        StartCoroutine(DelayedStart());
        this.allScreen = new Rect(0, 0, Screen.width, Screen.height);
    }

 

    private ArrayList splashEl;

    private GameObject[] activeQuests;

    private bool[] curentlyActive;

    private float[] xquestMap;

    private float[] yquestMap;
    }
