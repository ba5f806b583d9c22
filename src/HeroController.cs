/*
 * Drives a player hero: joystick or target input becomes camera-relative motion through the
 * CharacterController in Update, and FixedUpdate watches the Animator's current states and curve
 * parameters to decide when hits land, when the bow is drawn and released, when weapons swap, when
 * magic fires and when a hit reaction ends. Other components steer it through public calls that
 * set targets, trigger attacks and lock or free movement, mostly by writing the Animator's
 * "CharState" integer and bools. State is shared between the two loops through v, h,
 * moveDirection, noMove and animationPlaying. Awake and Start must run first so the controller,
 * Animator and attack tables exist. Bow actions also need SetBowParams to have been called.
 */
using UnityEngine;

/// <summary>
/// These attributes make Unity add a CharacterController and an Animator. Awake and Start fetch
/// both without null checks, so the attributes keep those lookups from failing.
/// </summary>
[RequireComponent (typeof(CharacterController))]
[RequireComponent (typeof(Animator))]

public class HeroController : MonoBehaviour {
	
	public float                walkMaxAnimationSpeed    = 0.75f;
	public float                trotMaxAnimationSpeed     = 1f;
	public float                runMaxAnimationSpeed     = 1f;
	public float                jumpAnimationSpeed       = 1.15f;
	public float                landAnimationSpeed       = 1f;
	
	/// <summary>
	/// Top ground speed in units per second. The direction-snap threshold (90%, 6.3) and the
	/// walk-start threshold (30%, 2.1) are both derived from it.
	/// </summary>
	private float               walkSpeed = 7f;
	/// <summary>
	/// Added to inAirVelocity per second of airborne steering. Update clears it on landing, so air
	/// steering never carries over to the ground.
	/// </summary>
	private float               inAirControlAcceleration = 3f;	
	/// <summary>
	/// Subtracted from verticalSpeed per second while airborne. For example, 0.5 s in the air gives
	/// a verticalSpeed of -10.
	/// </summary>
	private float               gravity = 20f;	
	/// <summary>
	/// Per-second Lerp factor for moveSpeed. At 60 fps curSmooth is 10/60 ≈ 0.167, so each frame
	/// closes about a sixth of the gap to the target speed.
	/// </summary>
	private float               speedSmoothing = 10f;
	/// <summary>
	/// Turn rate in degrees per second, converted to radians for RotateTowards. At 60 fps the
	/// facing can turn at most about 8.3 degrees per frame.
	/// </summary>
	private float               rotateSpeed = 500f;
	/// <summary>
	/// Grace window in seconds that IsGroundedWithTimeout adds after the last grounded frame.
	/// </summary>
	private float               groundedTimeout = 0.25f;
	
	/// <summary>
	/// Facing and travel direction, stored apart from speed so the hero keeps a valid heading while
	/// standing still. Update feeds it to LookRotation every grounded frame. Awake seeds it with
	/// the transform's forward so that first call gets a non-zero vector.
	/// </summary>
	private Vector3             moveDirection = Vector3.zero;
	private Vector3             inAirVelocity = Vector3.zero;
	/// <summary>
	/// Scratch vector holding the normalized direction from the hero to its current target. Several
	/// methods reuse it before calling setDir.
	/// </summary>
	private Vector3             dirTarg = Vector3.zero;
	/// <summary>
	/// Eased toward 0 or 1 in FixedUpdate and passed to SetLookAtWeight, so head tracking fades in
	/// and out rather than snapping.
	/// </summary>
	[System.NonSerialized]
    public float                lookWeight;
	
	private bool                fightStart;
	
	private InventoryPositionController inventoryPos;
	public int                  numberOfDeadEnemy;
		
	protected float t = 0.033f;
	protected int thinkState = 0;
	protected float thinkTime = 0.35f;
	protected float facingAngle = 0f;
	protected float timeScale = 1f;
	/// <summary>
	/// While true, FixedUpdate reads targetHead.position every step, so targetHead must be set
	/// first. SetNpcForHead sets both together.
	/// </summary>
	public bool rotateHead;
	public bool useCurves;
	
	// Use this for initialization
	public void Start () {
        // Start runs after Awake and caches the sibling and child components that the combat and
        // animation code dereference without null checks.
        script = gameObject.GetComponent<UnitStatHero>();
        PlaseOfCollControlers.SetPositionOfWeaponLoaders();
		PlaseOfCollControlers.SetPositionOfBowLoaders();

        hCollision = transform.GetComponentInChildren<HeroCollision>();
        heroInit = transform.GetComponent<HeroInit>();
        // Capping the frame rate keeps the per-frame values of the Time.deltaTime-based smoothing
        // close to the 60 fps examples worked out in these comments.
        Application.targetFrameRate = 60;
        anim = GetComponent<Animator>();
        col = GetComponent<CapsuleCollider>();
        // Loads the rank-0 attack tables. Attack and ComboButton index these arrays, and a null
        // array there would throw a NullReferenceException.
        SetAnimRank(0);
        hCollision = transform.GetComponentInChildren<HeroCollision>();
        eventAnim = transform.GetComponent<EventHeroAnim>();
	}
	
	/// <summary>
	/// After this call, FixedUpdate aims the Animator's look-at at trNPC and eases lookWeight
	/// toward 1. trNPC must not be null while rotateHead stays true.
	/// </summary>
	public void SetNpcForHead(Transform trNPC)
	{
		targetHead = trNPC;
		rotateHead = true;
	}
	
	/// <summary>
	/// Clears the flag before the target, so FixedUpdate stops reading targetHead and eases
	/// lookWeight back to 0.
	/// </summary>
	public void ResetNpcHead()
	{
		rotateHead = false;
		targetHead = null;
	}
	
	/// <summary>
	/// Decides whether Attack picks from the one-handed or the two-handed table, and which sound
	/// set MakeDamage asks heroInit to play.
	/// </summary>
	public void SetOneHanded(bool flag)
	{
		oneHanded = flag;
	}
	
    // Animation States
    static int idleState = Animator.StringToHash("Base Layer.Idle");
    /// <summary>
    /// Hashes of full state paths, compared with AnimatorStateInfo.nameHash. The strings must match
    /// the controller's layer and state names exactly. AReceiveHit lives in "Layer2" and is only
    /// checked against the layer-1 state info. MoveAttack1 uses a "BattleLayer" prefix.
    /// </summary>
    static int locoState = Animator.StringToHash("Base Layer.Locomotion");
    static int jumpState = Animator.StringToHash("Base Layer.Jump");
    static int jumpDownState = Animator.StringToHash("Base Layer.JumpDown");
    static int fallState = Animator.StringToHash("Base Layer.Fall");
    static int rollState = Animator.StringToHash("Base Layer.Roll");
    static int Attack1 = Animator.StringToHash("Base Layer.Attack1");
    static int Attack2 = Animator.StringToHash("Base Layer.Attack2");
    static int Attack3 = Animator.StringToHash("Base Layer.Attack3");
    static int Attack4 = Animator.StringToHash("Base Layer.Attack4");
    static int Attack5 = Animator.StringToHash("Base Layer.Attack5");
    static int Attack6 = Animator.StringToHash("Base Layer.Attack6");
    static int Attack7 = Animator.StringToHash("Base Layer.Attack7");
    static int Attack8 = Animator.StringToHash("Base Layer.Attack8");
    static int Attack9 = Animator.StringToHash("Base Layer.Attack9");
    static int Attack10 = Animator.StringToHash("Base Layer.Attack10");
    static int MoveAttack1 = Animator.StringToHash("BattleLayer.MoveAttack1");
    static int ArcherBattleIdle = Animator.StringToHash("Base Layer.ArcherBattleIdle");
    static int BowCharging = Animator.StringToHash("Base Layer.BowCharging");
    static int BowShooting = Animator.StringToHash("Base Layer.BowShooting");
    static int GetArrow = Animator.StringToHash("Base Layer.Get_Arrow");
    static int SwitchWeaponAnim = Animator.StringToHash("Base Layer.SwitchWeapon");
    static int Combo1 = Animator.StringToHash("Base Layer.Combo1");
    static int Combo2 = Animator.StringToHash("Base Layer.Combo2");
    static int Combo3 = Animator.StringToHash("Base Layer.Combo3");
    static int AReceiveHit = Animator.StringToHash("Layer2.ReceiveHit");
    static int StabSpiders = Animator.StringToHash("Base Layer.StabSpiders");
    static int Magic   = Animator.StringToHash("Base Layer.Magic");
    static int BattleIdle = Animator.StringToHash("Base Layer.BattleIdle");
    static int HeroDead = Animator.StringToHash("Base Layer.Death");
		
	/// <summary>
	/// Once set by KillHero or Fight(14), this blocks Attack, ComboButton, Fight and JoystickData.
	/// Nothing in this class clears it again.
	/// </summary>
	private bool                dead = false;
	private Animator            anim;
	/// <summary>
	/// Applied to anim.speed on every FixedUpdate, so a change takes effect on the next physics
	/// step.
	/// </summary>
	public float                animSpeed = 1.5f;
	/// <summary>
	/// Refreshed only in FixedUpdate. ComboButton therefore sees the base-layer state as of the
	/// last physics step, not the current frame.
	/// </summary>
	private AnimatorStateInfo currentBaseState;
	private AnimatorStateInfo layer2CurrentState;
	/// <summary>
	/// Per-second rate used by the lookWeight Lerp in FixedUpdate.
	/// </summary>
	public float                lookSmoother = 3.0f;
	private CapsuleCollider     col;
	
    /// <summary>
    /// These numbers are sent to the Animator as the "CharState" integer and must match its
    /// transition conditions. The AnimConstants tables hold the same ints, which Attack casts
    /// straight to this enum. Fight uses its own numbering: Fight(12) selects Magic (20), not
    /// Locomotion (12).
    /// </summary>
    private enum CharacterState
    {
        Idle = 0,
        Attack1 = 1,
        Attack2 = 2,
        Attack3 = 3,
        Attack4 = 4,
        Attack5 = 5,
        Attack6 = 6,
        Attack7 = 7,
        Attack8 = 8,
        Attack9 = 9,
        Attack10 = 10,
        Locomotion = 12,
        BattleIdle = 30,
        Magic = 20,
        StabSpiders = 21,
        Combo1 = 41,
        Combo2 = 42,
        Combo3 = 43,
        Death = 15,

    }
    /// <summary>
    /// The last requested action state. Fight re-sends it when it receives an unrecognised command.
    /// </summary>
    CharacterState _characterState = CharacterState.Idle;
    /// <summary>
    /// Kept in step with the Animator's "archer" bool by SetArcherState and by the weapon-switch
    /// branch in FixedUpdate.
    /// </summary>
    bool archer = false;
    bool oneHanded = true;
    /// <summary>
    /// Tables of CharacterState values for random attack selection, filled by SetAnimRank.
    /// </summary>
    int[] oneHandAnim;
    int[] twoHandAnim;
    int[] comboAnim;
	
	/// <summary>
	/// Chooses the attack and combo tables for a rank. Ranks 0, 1 and 2 get COMBO_1, COMBO_2 and
	/// COMBO_3. Ranks 3 to 10 all use COMBO_3. At the end of each case the fields refer to the
	/// AnimConstants arrays themselves, so changing an element here would change the shared table.
	/// </summary>
	public void SetAnimRank(int i)
	{
		switch(i)
		{
		case 0:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_0.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_0;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_0.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_0;
			comboAnim	= new int[AnimConstants.COMBO_1.Length];
			comboAnim	= AnimConstants.COMBO_1;
			break;
		case 1:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_1.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_1;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_1.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_1;
			comboAnim	= new int[AnimConstants.COMBO_2.Length];
			comboAnim	= AnimConstants.COMBO_2;
			break;
		case 2:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_2.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_2;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_2.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_2;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		case 3:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_3.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_3;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_3.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_3;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;		
		case 4:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_4.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_4;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_4.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_4;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		case 5:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_5.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_5;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_5.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_5;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		case 6:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_6.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_6;
			twoHandAnim =new int[AnimConstants.TWO_HAND_RANK_6.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_6;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		case 7:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_7.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_7;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_7.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_7;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		case 8:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_8.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_8;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_8.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_8;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		case 9:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_9.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_9;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_9.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_9;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		case 10:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_10.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_10;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_10.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_10;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		// A negative rank or one above 10 falls back to the rank-10 tables, so the arrays are
		// never left null.
		default:
			oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_10.Length];
			oneHandAnim = AnimConstants.ONE_HAND_RANK_10;
			twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_10.Length];
			twoHandAnim = AnimConstants.TWO_HAND_RANK_10;
			comboAnim	= new int[AnimConstants.COMBO_3.Length];
			comboAnim	= AnimConstants.COMBO_3;
			break;
		}
	}

    /// <summary>
    /// Counts up while grounded and resets to 0 whenever isMoving flips. GetLockCameraTimer exposes
    /// it.
    /// </summary>
    private float lockCameraTimer = 0f;
    /// <summary>
    /// Vector3.zero means no aim point is active. TargetOnEnemy sets it and DeactivateTargetPoint
    /// clears it 4 s later. While it is set, BowCharging turns the hero toward target.
    /// </summary>
    private Vector3 targetHitPoint = Vector3.zero;
    private bool movingBack = false;
    private bool isMoving = false;
    /// <summary>
    /// Refreshed on every grounded frame in which moveSpeed is below 2.1 (30% of walkSpeed), so it
    /// marks when the latest walk began.
    /// </summary>
    private float walkTimeStart = 0.0f;
    private float lastGroundedTime = 0.0f;
    /// <summary>
    /// While true with targetTrans set, steering comes from the target direction instead of the
    /// stick. Any stick input cancels it in JoystickData.
    /// </summary>
    public bool autoAttackMove = false;

    //Combat Var
    private HeroCollision hCollision;
	private HeroInit heroInit;
	private EventHeroAnim eventAnim;
    private UnitStatHero script;
    public Transform targetTrans;
    private GameObject target;
    public bool canSlashEnemy = false;
    /// <summary>
    /// True between the Magic clip's positive and negative haloHand curve crossings. It ensures the
    /// effect is switched on once and the spell is cast once.
    /// </summary>
    private bool haloHand = false;
    public int skillID = 0;
    /// <summary>
    /// Gate for starting new actions. Attack, ComboButton, Magic and the bow states set it.
    /// StopAnimation during a transition, ReleaseArrow, the GetArrow and switch curves, and the end
    /// of a hit reaction clear it.
    /// </summary>
    public bool animationPlaying = false;
    /// <summary>
    /// Makes sure one swing deals damage once, even though the AttackKey curve stays above its
    /// threshold for several FixedUpdate steps. Attack and ComboButton reset it.
    /// </summary>
    private bool hited = false;
    private float attackTrue = 0f;
    /// <summary>
    /// While true, the GetArrow branch skips StopAnimation. GrabDagger and the arrow pickup set it,
    /// and the BowShooting curve clears it.
    /// </summary>
    private bool onlyForGetArrow = false;

    //Bow Var
    public Transform targetHead;
    private GameObject targetPoint;
    private GameObject bowString;
    private GameObject defaultStringPoz;
    public GameObject desniKaziprst;
    public GameObject arrowInHand;
    private GameObject arrowTrans;
    private GameObject daggerInHand;
    private Transform bowElbowDown;
    private Transform bowElbowUp;
    private float bowRotation;
    /// <summary>
    /// True from GrabBow until ReleaseArrow or GrabDagger. While it is set, the elbows keep
    /// bending, and the BowShooting branch releases the arrow only once.
    /// </summary>
    private bool chargingFlag = false;
    /// <summary>
    /// Mirrored to the Animator's "archerSwitch" bool. In the SwitchWeapon state it keeps the
    /// weapon from flipping more than once per clip.
    /// </summary>
    private bool archerSwitch = false;
    /// <summary>
    /// Any stick input sets this to true. ReleaseArrow then fires along the hand's rotation instead
    /// of at targetPoint. TargetOnEnemy sets it back to false.
    /// </summary>
    private bool targetHitChangedPos = false;
    private int bowType;
    /// <summary>
    /// The target's object name, or empty when there is no target.
    /// </summary>
    public string activeEnemy = string.Empty;
    private string lastWeaponName = "Tuzakknife";
    private string lastBowName = "ForestBow";
    private int tempRankBrisi = 0;
    private bool inTans = false;

    /// <summary>
    /// While true, the stick is not read and moveSpeed is not re-smoothed, so h, v and speed keep
    /// their last values.
    /// </summary>
    public bool priority = false;
    private float autoAngle;
	
	public bool noMove = false;

    // Movement
    private CharacterController controller;
    public UIJoystick jstick;
    private float verticalSpeed;
    private float moveSpeed;
    /// <summary>
    /// Result of the most recent controller.Move. IsGrounded reads its Below bit, so the grounded
    /// check in UpdateSmoothedMovementDirection reflects the previous frame's move.
    /// </summary>
    private CollisionFlags collisionFlags;
    /// <summary>
    /// Stick axes, or target-direction components during auto-attack. FixedUpdate forwards them to
    /// the Animator's Speed and Direction floats.
    /// </summary>
    private float v;
    private float h;

    /// <summary>
    /// Creates the arrowTrans helper and the TargetPoint marker only on the first call, when
    /// targetPoint is still null. Later calls just swap in the new bow's parts. It must run before
    /// archer targeting or any bow state, because those paths dereference all of these objects.
    /// </summary>
    public void SetBowParams(GameObject tbowString, GameObject tdefaultStringPoz, Transform tbowElbowDown,
        Transform tbowElbowUp, int tbowType)
    {
        if (targetPoint == null)
        {
            arrowTrans = new GameObject();
            targetPoint = (GameObject)Instantiate(Resources.Load("Prefabs/TargetPoint"), Vector3.zero, Quaternion.identity);
        }
        this.bowType = tbowType;
        targetPoint.SetActive(false);
        this.bowString = tbowString;
        this.defaultStringPoz = tdefaultStringPoz;
        this.bowElbowDown = tbowElbowDown;
        this.bowElbowUp = tbowElbowUp;
    }
	
	/// <summary>
	/// Shots are clones of arrowInHand, so the new mesh carries over to every arrow fired after
	/// this call.
	/// </summary>
	public void SetArrowMesh(Mesh arrowMesh)
	{
		arrowInHand.GetComponent<MeshFilter>().mesh = arrowMesh;
	}

    /// <summary>
    /// If this runs before Start has fetched anim, only the field is updated and the Animator bool
    /// is left as it was.
    /// </summary>
    public void SetArcherState(bool tArcher)
    {
        archer = tArcher;

        if (anim != null)
        {
            anim.SetBool("archer", archer);
        }
    }

    /// <summary>
    /// Awake runs before Start. It reads Camera.main, so a main camera must exist when the hero
    /// wakes.
    /// </summary>
    void Awake()
    {
        fightStart = false;
        activeEnemy = string.Empty;
        controller = GetComponent<CharacterController>();
        moveDirection = transform.TransformDirection(Vector3.forward);
        inventoryPos = Camera.main.GetComponent<InventoryPositionController>();
    }

    /// <summary>
    /// Acts only when the hero is alive and no clip is playing. A melee hero with a target first
    /// notifies heroInit. While autoAttackMove is on, no swing starts and the hero keeps walking to
    /// the target.
    /// </summary>
    public void Attack()
    {
        if (!dead && !animationPlaying)
        {
            if (!archer && target != null)
            {
                heroInit.AttackEnemy();
            }
            if (!autoAttackMove)
            {
                animationPlaying = true;
                int a;
                if (oneHanded)
                {
                    // Random.Range with int bounds excludes the upper bound. A table of length 3
                    // yields index 0, 1 or 2.
                    a = UnityEngine.Random.Range(0, oneHandAnim.Length);
                    _characterState = (CharacterState)oneHandAnim[a];
                }
                else
                {
                    a = UnityEngine.Random.Range(0, twoHandAnim.Length);
                    _characterState = (CharacterState)twoHandAnim[a];
                }
                eventAnim.ActivateWeaponTrail();
                anim.SetBool("inBattle", true);
                anim.SetBool("InFight", true);
                anim.SetInteger("CharState", (int)_characterState);
                // Reset so the next AttackKey window in FixedUpdate can land one hit through
                // MakeDamage.
                hited = false;
            }
        }
    }

    /// <summary>
    /// From an idle or battle-idle state a combo starts even if animationPlaying is still set. From
    /// any other state it needs animationPlaying to be false. Unlike Attack, it does not notify
    /// heroInit and ignores autoAttackMove.
    /// </summary>
    public void ComboButton()
    {
        if (!dead)
        {
            if (currentBaseState.nameHash == BattleIdle || currentBaseState.nameHash == ArcherBattleIdle || currentBaseState.nameHash == idleState)
            {
                animationPlaying = true;
                int a = UnityEngine.Random.Range(0, comboAnim.Length);
                _characterState = (CharacterState)comboAnim[a];

                eventAnim.ActivateWeaponTrail();
                anim.SetBool("inBattle", true);
                anim.SetBool("InFight", true);
                anim.SetInteger("CharState", (int)_characterState);
                hited = false;
            }
            else
            {
                if (!animationPlaying)
                {
                    animationPlaying = true;
                    int a = UnityEngine.Random.Range(0, comboAnim.Length);
                    _characterState = (CharacterState)comboAnim[a];

                    eventAnim.ActivateWeaponTrail();
                    anim.SetBool("inBattle", true);
                    anim.SetBool("InFight", true);
                    anim.SetInteger("CharState", (int)_characterState);
                    hited = false;
                }
            }
        }
    }

    /// <summary>
    /// Called from FixedUpdate while a combo's AttackKey curve is above 0.1. hited limits it to one
    /// hit per combo. It passes the combo's state number so heroInit can tell the combos apart.
    /// </summary>
    public void MakeComboDamage()
    {
        if (animationPlaying && !hited)
        {
            if (oneHanded)
            {
                heroInit.PlayRandomOneHand();
            }
            else
            {
                heroInit.PlayRandomTwoHand();
            }
            if (target != null)
            {
                dirTarg = target.transform.position - transform.position;
                dirTarg.Normalize();
                // Replacing moveDirection makes the next grounded Update turn the hero to face the
                // enemy at the moment of impact.
                setDir(dirTarg);
            }
            hited = true;
            heroInit.DoDamagageWithCombo((int)_characterState);
        }
    }

    /// <summary>
    /// Melee counterpart of MakeComboDamage, called from the Attack1–Attack10 branches of
    /// FixedUpdate. It plays a swing sound, faces the target and deals damage once per swing.
    /// </summary>
    private void MakeDamage()
    {
        if (animationPlaying && !hited)
        {
            if (oneHanded)
            {
                heroInit.PlayRandomOneHand();
            }
            else
            {
                heroInit.PlayRandomTwoHand();
            }
            if (target != null)
            {
                dirTarg = target.transform.position - transform.position;
                dirTarg.Normalize();
                setDir(dirTarg);
            }
            hited = true;
            heroInit.DoDamagageOnEnemy();
        }
    }

    /// <summary>
    /// Gives layer 1 full weight and requests hit state 31. FixedUpdate undoes both as soon as
    /// layer 1 reports the ReceiveHit state.
    /// </summary>
    public void ReceiveHit()
    {
        anim.SetLayerWeight(1, 1f);
        anim.SetInteger("HitState", 31);
    }

    /// <summary>
    /// Does nothing unless the base layer is already in a transition. The attack branches call it
    /// every step, so it only ends the action once the clip is leaving its state. inBattle stays
    /// true while a target remains.
    /// </summary>
    public void StopAnimation()
    {
        if (anim.IsInTransition(0))
        {
            anim.SetBool("InFight", false);
            if (target == null)
            {
                anim.SetBool("inBattle", false);
            }
            anim.SetInteger("CharState", (int)CharacterState.BattleIdle);
            eventAnim.DeActivateWeaponTrail();
            animationPlaying = false;
        }
    }

    /// <summary>
    /// Handles numeric commands from outside. Values 1–10 select Attack1–Attack10 directly. 11
    /// selects StabSpiders (21), 12 Magic (20), 13 Attack9, 14 puts the hero to sleep and marks it
    /// dead, and 15 kills it. Only 12 sets animationPlaying.
    /// </summary>
    public void Fight(int i)
    {
        if (!dead)
        {
            if (i > 0 && i < 11)
            {
                _characterState = (CharacterState)i;
                StopMove();
            }
            else
            {
                switch (i)
                {
                    case 11:
                        _characterState = CharacterState.StabSpiders;
                        StopMove();
                        break;
                    case 12:
                        _characterState = CharacterState.Magic;
                        StopMove();
                        animationPlaying = true;
                        anim.SetInteger("CharState", 20);
                        anim.SetBool("inBattle", true);
                        anim.SetBool("InFight", true);
                        break;
                    case 13:
                        _characterState = CharacterState.Attack9;
                        StopMove();
                        break;
                    case 14:
                        if (anim != null)
                        {
                            anim.SetBool("Sleep", true);
                        }
                        noMove = true;
                        StopMove();
                        dead = true;
                        break;
                    case 15:
                        // KillHero already sends BattleIdle (30), and the final SetInteger sends
                        // 30 again.
                        NoMove();
                        _characterState = CharacterState.BattleIdle;
                        KillHero();
                        break;
                    default:
                        break;
                }
            }
            // Every command ends here. For 0, negative numbers or anything above 15, this re-sends
            // the unchanged previous state.
            anim.SetInteger("CharState", (int)_characterState);
        }
    }
	
	public void GrabJoystick()
	{
	}
	
    // Main
    void Update()
    {
        // Direction and speed are updated first. The move is then built from horizontal speed,
        // vertical speed and air drift, and applied in a single Move call.
        UpdateSmoothedMovementDirection();

        // Calculate actual motion
        Vector3 movement = moveDirection * moveSpeed + new Vector3(0, verticalSpeed, 0) + inAirVelocity;
        // Converts velocity to distance for this frame. At moveSpeed 7 and 60 fps the step is
        // about 0.117 units.
        movement *= Time.deltaTime;

        // Move the controller
        collisionFlags = controller.Move(movement);

        // Rotate the model towards the velocity
        if (IsGrounded())
        {
            // Zeroing vertical speed on the ground stops gravity from building up while standing.
            verticalSpeed = 0.0f;
            transform.rotation = Quaternion.LookRotation(moveDirection);

            lastGroundedTime = Time.time;
            inAirVelocity = Vector3.zero;
        }
        else
        {
            // Gravity integration. For example, after 0.25 s airborne verticalSpeed is -5.
            verticalSpeed -= gravity * Time.deltaTime;

            Vector3 xzMotion = movement;
            xzMotion.y = 0;
            // The squared-magnitude threshold (about 0.032 units per frame) skips LookRotation on
            // a near-zero vector while falling straight down.
            if (xzMotion.sqrMagnitude > 0.001f)
            {
                transform.rotation = Quaternion.LookRotation(xzMotion);
            }
        }
    }
	
	void UpdateSmoothedMovementDirection()
	{
		// Without a main camera or with joystickEnabled false, the whole update is skipped, and h,
		// v and moveSpeed keep their previous values.
		if (Camera.main != null && joystickEnabled)
		{
			bool grounded = IsGrounded();

			// Forward vector relative to the camera along the x-z plane   
			Vector3 forward = Camera.main.transform.TransformDirection(Vector3.forward);
			forward.y = 0;
			forward = forward.normalized;

			// Right vector relative to the camera
			// Always orthogonal to the forward vector
			Vector3 right = new Vector3(forward.z, 0, -forward.x);

            // JoystickData runs first so a stick touch can cancel auto-attack. While no clip is
            // playing, h and v take the world x and z of the target direction. Those values are
            // combined with camera axes below, but moveDirection itself takes dirTarg directly.
            // Reaching fight or talk range ends the approach.
            if (autoAttackMove && targetTrans != null)
            {
                JoystickData();
				if (autoAttackMove && !animationPlaying)
				{
                    dirTarg = targetTrans.position - transform.position;
                    dirTarg.Normalize();
					anim.SetBool("noMove", false);
					noMove = false;
	                h = dirTarg.x;
	                v = dirTarg.z;
					
	                if (hCollision.CloseToFight() || hCollision.IsTalk())
	                {
	                    SetAutoAttackMove(false);
	                    targetTrans = null;
	                    activeEnemy = string.Empty;
	                    StopMove();
	                }
				}
            }
            else
            {
                // With priority set, the stick is not read at all.
                if (!priority)
                {
                    JoystickData();
                }
            }

            // Are we moving backwards
            if (v < -0.2f)
            {
                // Backward means v below -0.2. For example, v = -0.15 counts as moving (above the
                // 0.1 dead zone) but not as backward.
                movingBack = true;
            }
            else
            {
                movingBack = false;
            }

            bool wasMoving = isMoving;
            isMoving = Mathf.Abs(h) > 0.1f || Mathf.Abs(v) > 0.1f;

            // Target direction relative to the camera
            Vector3 targetDirection = h * right + v * forward;

            // Grounded controls
            if (grounded)
            {
                // Lock camera for short period when transitioning moving & standing still
                lockCameraTimer += Time.deltaTime;

                // Resets the timer on the frame that movement starts or stops.
                if (isMoving != wasMoving)
                {
                    lockCameraTimer = 0.0f;
                }

                // noMove freezes both direction and speed updates. Speed stays at whatever
                // StopMove or the last update left it.
                if (!noMove)
                {
                    // We store speed and direction seperately,
                    // so that when the character stands still we still have a valid forward direction
                    // moveDirection is always normalized, and we only update it if there is user input.
                    if (targetDirection != Vector3.zero)
                    {
                        // Auto-attack faces the target, flattened to the ground plane. Below 90%
                        // of walkSpeed (6.3) the heading snaps to the input. At or above it, the
                        // heading rotates toward the input at most rotateSpeed degrees per second.
                        if (autoAttackMove)
                        {
                            moveDirection = dirTarg.normalized;
                            moveDirection.y = 0;
                        }
                        else if (moveSpeed < walkSpeed * 0.9f && grounded)
                        {
                            moveDirection = targetDirection.normalized;
                        }
                        else
                        {
                            // Smootly turn the character
                            moveDirection = Vector3.RotateTowards(moveDirection, targetDirection, rotateSpeed * Mathf.Deg2Rad * Time.deltaTime, 1000);
                            // RotateTowards with a large magnitude delta can change the length, so
                            // renormalizing keeps moveDirection at unit length.
                            moveDirection = moveDirection.normalized;
                        }
                    }

                    // Smooth the speed based on the current target direction
                    float curSmooth = speedSmoothing * Time.deltaTime;

                    // Choose target speed
                    //* We want to support analog input but make sure you cant walk faster diagonally than just forward or sideways
                    float targetSpeed = Mathf.Min(targetDirection.magnitude, 1.0f);

                    // Capping the magnitude stops diagonals from being faster. A stick at (1, 1)
                    // has magnitude 1.414, which is capped to 1 and gives a target speed of 7.
                    if (!priority)
                    {
                        targetSpeed *= walkSpeed;
                        moveSpeed = Mathf.Lerp(moveSpeed, targetSpeed, curSmooth);
                        if (moveSpeed < walkSpeed * 0.3f)
                        {
                            walkTimeStart = Time.time;
                        }
                    }
                }
            }
            else
            {
                // In air controls
                if (isMoving)
                {
                    // Air steering only adds drift and never changes moveDirection. The drift
                    // lasts until the next grounded frame.
                    inAirVelocity += targetDirection.normalized * Time.deltaTime * inAirControlAcceleration;
                }
            }
        }
    }
	
	/// <summary>
	/// Reads the stick when the hero is alive. Both axes inside ±0.01 count as released, which
	/// zeroes speed and locks movement unless auto-attack is steering. Any other input cancels
	/// auto-attack. While "InFight" is set, NoMove also zeroes the h and v just read, so the stick
	/// does nothing during a fight.
	/// </summary>
	void JoystickData()
	{
		if (!dead)
		{
            v = jstick.joystickPosition.y;
            h = jstick.joystickPosition.x;
            if (v > -0.01f && v < 0.01f && h > -0.01f && h < 0.01f)
            {
                if (!autoAttackMove)
                {
                    moveSpeed = 0f;
                    NoMove();
                }
            }
            else
            {
                targetHitChangedPos = true;
                if (autoAttackMove)
                {
                    autoAttackMove = false;
                    targetTrans = null;
                }
				if (anim.GetBool("InFight"))
					NoMove();
				else
				{
					if (!animationPlaying)
					{
		                noMove = false;
		                // noMove is released only after the clip has finished. This is what frees
		                // the hero after TalkWithNPC or a bow action.
		                anim.SetBool("noMove", noMove);
					}
				}
            }
		}
	}
	
	/// <summary>
	/// Input gate checked by UpdateSmoothedMovementDirection.
	/// </summary>
	public bool joystickEnabled = false;

    /// <summary>
    /// Runs at physics rate. It pushes inputs and look-at to the Animator, caches the layer 0 and
    /// layer 1 states, then runs the branch for the current base state. Most branches wait for an
    /// animation curve parameter to cross a threshold, which times the damage, bow and magic events
    /// to the clip.
    /// </summary>
    void FixedUpdate()
    {
        anim.SetFloat("Speed", v);
        anim.SetFloat("Direction", h);
        anim.speed = animSpeed;
        anim.SetLookAtWeight(lookWeight);
        currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
        layer2CurrentState = anim.GetCurrentAnimatorStateInfo(1);

        if (rotateHead)
        {
            anim.SetLookAtPosition(targetHead.position);
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so each step closes the
            // fraction step × lookSmoother of the gap.
            lookWeight = Mathf.Lerp(lookWeight, 1, Time.deltaTime * lookSmoother);
        }
        else
        {
			lookWeight = Mathf.Lerp(lookWeight, 0, Time.deltaTime * lookSmoother);            
        }

        if (currentBaseState.nameHash == locoState)
        {

        }
        else if (currentBaseState.nameHash == ArcherBattleIdle)
        {
            // Reaching archer battle idle clears any pending switch flag.
            archerSwitch = false;
            anim.SetBool("archerSwitch", archerSwitch);

        }
        else if (currentBaseState.nameHash ==  BowCharging)
        {
            // Once GrabString passes 0.3, the hero turns to the target if an aim point is active
            // and grabs the string once. The original elbow angle is saved first so ReleaseArrow
            // can restore it.
            animationPlaying = true;
            if (anim.GetFloat("GrabString") > 0.3f)
            {
                if (targetHitPoint != Vector3.zero)
                {
                    dirTarg = target.transform.position - transform.position;
                    dirTarg.Normalize();

                    setDir(dirTarg);
                }

                archerSwitch = false;
                anim.SetBool("archerSwitch", archerSwitch);
                if (!chargingFlag)
                {
                    bowRotation = bowElbowDown.localEulerAngles.z;
                    GrabBow();
                }
            }

            if (chargingFlag)
            {
                // While charging, both elbows rotate a little each step around their own forward
                // axes, bending the bow further as the draw continues.
                bowElbowDown.RotateAround(bowElbowDown.forward, -Time.deltaTime * 0.5f);
                bowElbowUp.RotateAround(bowElbowUp.forward, -Time.deltaTime * 0.5f);
            }

        }
        else if (currentBaseState.nameHash == GetArrow)
        {
			// When GetArrowCurve passes 0.1, an archer away from melee range shows the arrow in
			// hand. Near a fight, or as a non-archer, the hero draws the dagger instead.
			NoMove();
            animationPlaying = true;
            if (anim.GetFloat("GetArrowCurve") > 0.1f)
            {
                if (archer)
                {
                    if (!hCollision.CloseToFight())
                    {
                        archerSwitch = true;
                        onlyForGetArrow = true;
                        arrowInHand.SetActive(true);
                    }
                    else
                    {
                        archerSwitch = false;
                        arrowInHand.SetActive(false);
                        GrabDagger();
                    }
                }
                else
                {
                    archerSwitch = false;
                    GrabDagger();
                }
                animationPlaying = false;
                anim.SetBool("archerSwitch", archerSwitch);
            }
            // onlyForGetArrow is set on both paths above, so after the pickup this branch stops
            // calling StopAnimation.
            if (!onlyForGetArrow)
            {
                StopAnimation();
            }

        }
        else if (currentBaseState.nameHash == BowShooting)
        {
			NoMove();
			// Past 0.1 on the BowShoot curve, the arrow is released once (guarded by
			// chargingFlag), and the pickup flag is cleared for the next draw.
			if (anim.GetFloat("BowShoot") > 0.1f)
            {
                archerSwitch = false;
                anim.SetBool("archerSwitch", archerSwitch);
                if (chargingFlag)
                {
                    ReleaseArrow();

                }
				onlyForGetArrow = false;
            }          
        }
        else if (currentBaseState.nameHash == SwitchWeaponAnim)
        {
			NoMove();
            animationPlaying = true;
            // archerSwitch ensures the weapon flips only once per clip. Archer becomes melee with
            // the last dagger, and melee becomes archer with the last bow.
            if (anim.GetFloat("GetArrowCurve") > 0.1f && !archerSwitch)
            {
                archerSwitch = true;
                if (archer)
                {
                    archer = false;
                    GrabDagger();
                }
                else
                {
                    archer = true;
                    PlaseOfCollControlers.bowLoader.TypeOFBow(lastBowName, false);
                }
                anim.SetBool("archer", archer);
            }
            // A negative switchWeaponCurve marks the end of the swap and clears the request bool
            // set by SwitchWeapon.
            if (anim.GetFloat("switchWeaponCurve") < 0)
            {
                anim.SetBool("toggleWeapon", false);
                archerSwitch = false;
                animationPlaying = false;
            }
            StopAnimation();
        }

        // Each attack state deals its hit once the AttackKey curve passes its threshold. Attack1
        // uses >= 0.1, Attack2 and Attack3 use > 0, and the rest use > 0.1.
        if (currentBaseState.nameHash == Attack1)
        {
            float temp1 = anim.GetFloat("AttackKey");
            if (temp1 >= 0.1f)
            {
				
                MakeDamage();
            }
            StopAnimation();

        }
        else if (currentBaseState.nameHash == Attack2)
        {
            float temp1 = anim.GetFloat("AttackKey");
           
            if (temp1 > 0.0f)
            {                
                MakeDamage();
            }
            StopAnimation();
            

        }
        else if (currentBaseState.nameHash == Attack3)
        {
            float temp1 = anim.GetFloat("AttackKey");
            if (temp1 > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();

        }
        else if (currentBaseState.nameHash == Attack4)
        {
            float temp1 = anim.GetFloat("AttackKey");
            if (temp1 > 0.1f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack5)
        {
            float temp1 = anim.GetFloat("AttackKey");
            if (temp1 > 0.1f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack6)
        {
            float temp1 = anim.GetFloat("AttackKey");
            if (temp1 > 0.1f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack7)
        {
            float temp1 = anim.GetFloat("AttackKey");
            if (temp1 > 0.1f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack8)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.1f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack9)
        {
            float temp1 = anim.GetFloat("AttackKey");
            if (temp1 > 0.1f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack10)
        {
            float temp1 = anim.GetFloat("AttackKey");
            if (temp1 > 0.1f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        // Magic works in two phases. haloHand rising above 0.01 faces the target and enables the
        // hand's Halo. A later drop below -0.01 casts the skill, disables the Halo and returns to
        // battle idle. The curve must go positive before negative for the cast to happen.
        if (currentBaseState.nameHash == Magic)
        {
            if (!haloHand)
            {
                if (anim.GetFloat("haloHand") > 0.01f)
                {
                    if (target != null)
                    {
                        dirTarg = target.transform.position - transform.position;
                        dirTarg.Normalize();
                        setDir(dirTarg);
                    }
                    haloHand = true;
                    ((Behaviour)PlaseOfCollControlers.weaponLoader.HeroMagicHand.GetComponent("Halo")).enabled = true;
                }
            }
            else
            {
                if (anim.GetFloat("haloHand") < -0.01f)
                {
                    haloHand = false;
                    CastMagic();
                    ((Behaviour)PlaseOfCollControlers.weaponLoader.HeroMagicHand.GetComponent("Halo")).enabled = false;
                    anim.SetBool("InFight", false);
                    anim.SetInteger("CharState", (int)CharacterState.BattleIdle);
                }
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Combo1)
        {
            if (anim.GetFloat("AttackKey") > 0.1f)
            {
                MakeComboDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Combo2)
        {
            if (anim.GetFloat("AttackKey") > 0.1f)
            {
                MakeComboDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Combo3)
        {
            if (anim.GetFloat("AttackKey") > 0.1f)
            {
                MakeComboDamage();
            }
            StopAnimation();
        }

        // Undoes ReceiveHit as soon as layer 1 enters the hit state, freeing the hero for new
        // actions.
        if (layer2CurrentState.nameHash == AReceiveHit)
        {
            anim.SetLayerWeight(1 ,0);
            anim.SetInteger("HitState", 0);
            animationPlaying = false;
        }

        // The Death bool is cleared once the base layer is in Death, so it acts as a one-shot
        // request.
        if(currentBaseState.nameHash == HeroDead)
        {
            anim.SetBool("Death",false);
        }
    }

    /// <summary>
    /// Unlike SetTargetForBonus, this also keeps activeEnemy in step with the target.
    /// </summary>
    public void SetEnemyTarget(GameObject enemyTarget)
    {
        target = enemyTarget;
        if (target != null)
        {
            activeEnemy = target.name;
        }
        else
        {
            activeEnemy = string.Empty;
        }
    }

    public void SetTarget(Transform targ)
    {
        targetTrans = targ;
    }

    /// <summary>
    /// Locking also resets the action state to Idle (0). Unlocking only updates the Animator bool.
    /// </summary>
    public void Set_noMove(bool moveStop)
    {
        noMove = moveStop;
        anim.SetBool("noMove", noMove);
        if (noMove)
        {
            StopMove();
            _characterState = CharacterState.Idle;
            anim.SetInteger("CharState", (int)_characterState);
        }
    }

    /// <summary>
    /// Locks movement without changing CharState, so a running attack clip continues.
    /// </summary>
    public void NoMove()
    {
        noMove = true;
        anim.SetBool("noMove", noMove);
        StopMove();
    }

    /// <summary>
    /// Zeroes inputs and speed but leaves noMove alone, so the stick can resume movement on the
    /// next frame.
    /// </summary>
    public void StopMove()
    {
        v= 0f;
        h= 0f;
        moveSpeed = 0;
    }

    public void SetAutoAttackMove(bool autoMove)
    {
        autoAttackMove = autoMove;
        anim.SetBool("autoAttack", autoAttackMove);
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.moveDirection.y > 0.01)
            return;
    }

    /// <summary>
    /// Tests only the Below bit of the last Move's flags.
    /// </summary>
    public bool IsGrounded()
    {
        return (collisionFlags & CollisionFlags.Below) != 0;
    }

    public Vector3 GetDirection()
    {
        return moveDirection;
    }

    public bool IsMovingBackwards()
    {
        return movingBack;
    }

    public float GetLockCameraTimer()
    {
        return lockCameraTimer;
    }

    /// <summary>
    /// For example, if the hero left the ground at t = 10.0, this returns true until t = 10.25.
    /// </summary>
    public bool IsGroundedWithTimeout()
    {
        return lastGroundedTime + groundedTimeout > Time.time;
    }

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor. It tags the object
    /// "Hero".
    /// </summary>
    public void Reset()
    {
        gameObject.tag = "Hero";
    }

    /// <summary>
    /// The vector is stored as given, with no normalizing or flattening. Update then passes it to
    /// LookRotation.
    /// </summary>
    public void setDir(Vector3 dir)
    {
        moveDirection = dir;
    }
	
	/// <summary>
	/// true locks movement through Set_noMove. false only clears animationPlaying, and the hero
	/// stays locked until stick input reaches JoystickData.
	/// </summary>
	public void TalkWithNPC(bool move)
	{
        animationPlaying = move;
        if (animationPlaying)
        {
            Set_noMove(true);
        }
    }

    /// <summary>
    /// Sets the combat target without touching activeEnemy.
    /// </summary>
    public void SetTargetForBonus(GameObject hitPointTrans)
    {
        target = hitPointTrans;
    }

    /// <summary>
    /// An archer shows the aim marker at hitPoint and attacks at once. CancelInvoke restarts the 4
    /// s hide timer, so repeated taps extend it. A melee hero walks to the target instead, through
    /// auto-attack movement.
    /// </summary>
    public void TargetOnEnemy(Transform hitPointTrans, Vector3 hitPoint)
    {
        SetTarget(hitPointTrans);

        if (archer)
        {
            targetHitChangedPos = false;

            targetPoint.transform.position = hitPoint;
            targetHitPoint = hitPoint;
            targetPoint.SetActive(true);
            CancelInvoke("DeactivateTargetPoint");
            Invoke("DeactivateTargetPoint", 4f);
            targetPoint.transform.LookAt(Camera.main.transform);
            Attack();
        }
        else
        {
            SetAutoAttackMove(true);
        }
    }

    /// <summary>
    /// Clearing targetHitPoint also stops BowCharging from turning toward the target.
    /// </summary>
    private void DeactivateTargetPoint()
    {
        targetPoint.SetActive(false);
        targetHitPoint = Vector3.zero;
    }

    public void SetFightStart(bool setFight)
    {
        anim.SetBool("inBattle", setFight);
    }

    /// <summary>
    /// Parenting the string to the hand makes it follow the drawing hand until ReleaseArrow moves
    /// it back.
    /// </summary>
    private void GrabBow()
    {
        chargingFlag = true;
        bowString.transform.position = desniKaziprst.transform.position;
        bowString.transform.parent = desniKaziprst.transform;

    }

    /// <summary>
    /// Ends any charge and loads the last melee weapon. It also sets onlyForGetArrow, which stops
    /// the GetArrow branch from calling StopAnimation.
    /// </summary>
    private void GrabDagger()
    {
        chargingFlag = false;
        onlyForGetArrow = true;
        PlaseOfCollControlers.weaponLoader.TypeOFWeapon(lastWeaponName, false);
    }

    /// <summary>
    /// Aims at the marker unless the stick has moved since targeting. It clones the hand arrow,
    /// pushes it forward with force 1000, schedules it for destruction after 2 s and hands it to
    /// heroInit for damage. Then it hides the hand arrow, restores the elbows to the saved angle
    /// and puts the string back in its rest position.
    /// </summary>
    private void ReleaseArrow()
    {

        chargingFlag = false;
        if (animationPlaying)
        {
            animationPlaying = false;
        }

        arrowTrans.transform.position = new Vector3(arrowInHand.transform.position.x, arrowInHand.transform.position.y, arrowInHand.transform.position.z);
        if (!targetHitChangedPos)
        {
            arrowTrans.transform.LookAt(targetPoint.transform);
        }
        else
        {
            arrowTrans.transform.rotation = arrowInHand.transform.rotation;
        }

        GameObject temp = (GameObject)Instantiate(arrowInHand, arrowInHand.transform.position, arrowTrans.transform.rotation);
        Destroy(temp, 2);
        arrowInHand.SetActive(false);

        temp.rigidbody.AddForce(temp.transform.forward * 1000);
        temp.name = "aaaStrela";
		
		heroInit.DoDamageWithArrow(temp, bowType);

        float rotationalDiff = (bowRotation - bowElbowDown.localEulerAngles.z);

        bowElbowDown.localEulerAngles = new Vector3(bowElbowDown.localEulerAngles.x, bowElbowDown.localEulerAngles.y, bowRotation);
        bowElbowUp.localEulerAngles = new Vector3(bowElbowUp.localEulerAngles.x, bowElbowUp.localEulerAngles.y, bowRotation);
        bowString.transform.parent = defaultStringPoz.transform;
        bowString.transform.position = defaultStringPoz.transform.position;

        anim.SetBool("InFight", false);
    }

    /// <summary>
    /// Only raises the request. The SwitchWeapon branch of FixedUpdate performs the swap and clears
    /// the bool.
    /// </summary>
    public void SwitchWeapon()
    {
        anim.SetBool("toggleWeapon", true);
    }

    /// <summary>
    /// Used the next time GrabDagger loads a melee weapon.
    /// </summary>
    public void SetWeaponName(string wName)
    {
        lastWeaponName = wName;
    }

    /// <summary>
    /// Used when the switch branch turns the hero into an archer.
    /// </summary>
    public void SetBowName(string bName)
    {
        lastBowName = bName;
    }

    /// <summary>
    /// Zeroing base-layer weight hands the pose to layer 1. dead blocks all further input and
    /// actions.
    /// </summary>
    public void KillHero()
    {
        dead = true;
        anim.SetInteger("CharState", (int)CharacterState.BattleIdle);
        anim.SetLayerWeight(1, 1);
        anim.SetLayerWeight(0, 0);
        anim.SetBool("Death", true);
    }

    /// <summary>
    /// Skills 1, 2 and 7 always activate. Any other skill needs a target whose getEID() is not 13,
    /// and with no target nothing happens. The Skills component is looked up on the main camera at
    /// each cast.
    /// </summary>
    public void CastMagic()
    {
        switch (skillID)
        {
            case 1:
            case 2:
            case 7:
                Camera.main.transform.GetComponent<Skills>().ActivateSkill(skillID, true);
                break;
            default:
                if (target != null)
                {
                    if (target.GetComponent<enemyPrefabSave>().getEID() != 13)
                    {
                        Camera.main.transform.GetComponent<Skills>().ActivateSkill(skillID, true);
                    }
                }
                break;
        }
    }
}
