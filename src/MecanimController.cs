/*
 * Drives a humanoid character's Animator. Each physics step it pushes speed, direction and look-at
 * weight, then reads the current state of layers 0, 1 and 2 and reacts to it: jump landing
 * alignment, collider resizing from animation curves, bow grab and arrow release, and damage calls
 * during attack states. Attack picks a random state from the rank arrays chosen by SetAnimRank and
 * writes it to the "CharState" integer. StopAnimation, called while an attack state plays, either
 * chains a queued attack or returns to BattleIdle. A jump press is latched in Update and consumed
 * in FixedUpdate, and OnGUI draws test buttons that drive the same methods and parameters.
 */
using UnityEngine;

/// <summary>
/// Guarantees the Animator and CapsuleCollider that Start fetches without null checks.
/// </summary>
[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(CapsuleCollider))]

public class MecanimController : MonoBehaviour {
    /// <summary>
    /// These integers are what gets written to the Animator's "CharState" parameter, so each value
    /// must match the conditions in the Animator controller. Rank arrays from AnimConstants are
    /// cast to this enum in Attack. Fight maps 1 to 10 onto Attack1 to Attack10, and the debug
    /// buttons write 41 to 43 (Combo1 to Combo3) and 21 (StabSpiders) directly.
    /// </summary>
    private enum CharacterState
    {
        Idle = 0,

        // Attacks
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
        BattleIdle = 30,
        Magic = 20,
        StabSpiders = 21,
        Combo1 = 41,
        Combo2 = 42,
        Combo3 = 43,
        Death = 15,
    }

    /// <summary>
    /// Recomputed every FixedUpdate by lerping toward 1 while rotateHead is set and toward 0
    /// otherwise, so the head turns in and out smoothly.
    /// </summary>
    [System.NonSerialized]
    public float lookWeight;
    [System.NonSerialized]
    public Transform enemy;

    /// <summary>
    /// Assigned to anim.speed on every physics step, so it overrides any speed set elsewhere.
    /// </summary>
    public float animSpeed = 1.5f;

    /// <summary>
    /// Lerp rate per second. With a 0.02 s step and 3, each step closes 6% of the remaining gap, so
    /// lookWeight goes 0, 0.06, 0.1164 and so on.
    /// </summary>
    public float lookSmoother = 3f;

    /// <summary>
    /// Fed to "Direction" and "Speed" each physics step. In this class they are written only by
    /// StopMove, which zeroes them.
    /// </summary>
    float h = 0f;
    float v = 0f;

    /// <summary>
    /// Set together by SetNpcForHead and cleared together by ResetNpcHead. FixedUpdate reads
    /// nPCTransform.position whenever rotateHead is true.
    /// </summary>
    public bool rotateHead = false;
    public Transform nPCTransform;

    /// <summary>
    /// Gates the "ColliderHeight" curve in the jump and roll states. The fall state applies that
    /// curve regardless of this flag.
    /// </summary>
    public bool useCurves = false;

    Animator anim;

    /// <summary>
    /// Refreshed at the start of each FixedUpdate for layer 0 (base), layer 1 (hit reaction) and
    /// layer 2 (battle), then compared with the hashes below.
    /// </summary>
    AnimatorStateInfo currentBaseState;
    AnimatorStateInfo layer2CurrentState;
    AnimatorStateInfo battleLayerCurrentState;


    CapsuleCollider col;

    private CharacterState _characterState;

    /// <summary>
    /// Full-path hashes compared against nameHash. The layer prefix and state name must match the
    /// controller exactly, or the matching branch never runs.
    /// </summary>
    static int idleState = Animator.StringToHash("Base Layer.Idle");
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
    #region mrdaj
    static int Attack8 = Animator.StringToHash("Base Layer.Attack8");
    static int Attack9 = Animator.StringToHash("Base Layer.Attack9");
    static int Attack10 = Animator.StringToHash("Base Layer.Attack10");

    static int ArcherBattleIdle = Animator.StringToHash("Base Layer.ArcherBattleIdle");
    static int BowCharging = Animator.StringToHash("Base Layer.BowCharging");
    static int BowShooting = Animator.StringToHash("Base Layer.BowShooting");
    static int GetArrow = Animator.StringToHash("Base Layer.Get_Arrow");
    #endregion

    #region combo
    static int Combo1 = Animator.StringToHash("Base Layer.Combo1");
    static int Combo2 = Animator.StringToHash("Base Layer.Combo2");
    static int Combo3 = Animator.StringToHash("Base Layer.Combo3");
    static int ReceiveHit = Animator.StringToHash("Layer2.ReceiveHit");
    static int StabSpiders = Animator.StringToHash("Base Layer.StabSpiders");
    static int Magic = Animator.StringToHash("Base Layer.Magic");
    static int BattleIdle = Animator.StringToHash("Base Layer.BattleIdle");
    #endregion

  

    #region "privatni"
    /// <summary>
    /// Found among the children in Start. The locomotion branch asks it whether the hero is close
    /// to a fight or talking.
    /// </summary>
    private HeroCollision hCollision;
    public bool animationPlaying;

    void Awake()
    {
        GrabJoystick();
    }

    public void GrabJoystick()
    {
    }

    // Use this for initialization
    void Start()
    {
       // Requires a scene object named "Enemy" when Start runs. If none exists, GameObject.Find
       // returns null and reading .transform throws.
       anim = this.GetComponent<Animator>();
       col = GetComponent<CapsuleCollider>();
       enemy = GameObject.Find("Enemy").transform;

       // Layer 1 is forced to full weight only when the controller has exactly two layers. With
       // any other count, its weight stays as set in the controller.
       if (anim.layerCount == 2)
       {
           anim.SetLayerWeight(1, 1);
       }

       // Rank 0 supplies the attack sets until something calls SetAnimRank again.
       SetAnimRank(0);
       hCollision = this.transform.GetComponentInChildren<HeroCollision>();
    }
    #endregion

    #region "glava"

    /// <summary>
    /// Makes FixedUpdate aim the look-at at this transform and fade lookWeight toward 1.
    /// </summary>
    public void SetNpcForHead(Transform trNPC)
    {
        nPCTransform = trNPC;
        rotateHead = true;
    }

    /// <summary>
    /// Also called from the locomotion branch when a fight or a talk starts. lookWeight then fades
    /// toward 0 rather than dropping at once.
    /// </summary>
    public void ResetNpcHead()
    {
        rotateHead = false;
        nPCTransform = null;
    }

    #endregion

    #region akcije
    private int[] oneHandAnim,twoHandAnim, comboAnim;
    private bool oneHanded = true;

    public void SetOneHanded( bool flag)
    {
        this.oneHanded = flag;
    }

    /// <summary>
    /// Ranks 0 to 10 select the matching one-hand and two-hand arrays from AnimConstants. Any other
    /// value, including negatives or 11 and above, falls back to rank 0. For example, the
    /// "ranking++" button passes 0, 1, …, 10 and then 11, which yields rank 0 again.
    /// </summary>
    public void SetAnimRank(int i)
    {
        switch (i)
        {
            case 0:                                                 // default - easy
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_0.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_0;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_0.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_0;
                break;

            case 1:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_1.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_1;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_1.Length];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_1;
                break;

            case 2:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_2.Length];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_2;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_2.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_2;
                break;

            case 3:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_3.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_3;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_3.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_3;
                break;

            case 4:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_4.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_4;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_4.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_4;
                break;

            case 5:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_5.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_5;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_5.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_5;
                break;

            case 6:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_6.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_6;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_6.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_6;
                break;

            case 7:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_7.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_7;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_7.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_7;
                break;

            case 8:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_8.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_8;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_8.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_8;
                break;

            case 9:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_9.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_9;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_9.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_9;
                break;

            case 10:                                                // najtezi animatori
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_10.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_10;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_10.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_10;
                break;


            default:
                oneHandAnim = new int[AnimConstants.ONE_HAND_RANK_0.Length ];
                this.oneHandAnim = AnimConstants.ONE_HAND_RANK_0;
                twoHandAnim = new int[AnimConstants.TWO_HAND_RANK_0.Length ];
                this.twoHandAnim = AnimConstants.TWO_HAND_RANK_0;
                break;
        }
    }


    /// <summary>
    /// Two-slot queue of attack requests. Slot 0 is the attack in progress and slot 1 is one queued
    /// behind it. FillArrayOfAttack fills it and StopAnimation shifts it.
    /// </summary>
    private bool[] arrayWayOfAttack = new bool[2];
    public int togleWayOFAttack = 1;
    public int lastWayOfAttack = 1;
    /// <summary>
    /// Always raises "InFight", but only picks a new state when battle layer 2 is not
    /// transitioning. A press made during a transition is neither queued nor played.
    /// </summary>
    public void Attack()
    {
        anim.SetBool("InFight", true);

        if (!anim.IsInTransition(2))
        {
            FillArrayOfAttack();

            int rd;

            if (this.oneHanded)
            {
                // Random.Range with int arguments excludes the upper bound, so the index runs from
                // 0 to Length - 1. An empty rank array would make index 0 out of range.
                rd = Random.Range(0, oneHandAnim.Length);
                _characterState = (CharacterState)oneHandAnim[rd];
            }
            else
            {
                rd = Random.Range(0, twoHandAnim.Length);
                _characterState = (CharacterState)twoHandAnim[rd];
            }

            anim.SetBool("InFight", true);
            anim.SetInteger("CharState", (int)_characterState);
        }
    }

    /// <summary>
    /// Gives hit-reaction layer 1 full weight and sets "HitState". FixedUpdate sets both back to 0
    /// once layer 1 reaches the ReceiveHit state.
    /// </summary>
    public void ReceiveHitt()
    {
        anim.SetLayerWeight(1, 1);
        anim.SetInteger("HitState", 31);
    }

    /// <summary>
    /// Called every physics step while an attack state is current, and acts only when layer 0 is
    /// not in transition. It shifts slot 1 into slot 0. For example, after one press the queue is
    /// [true,false]; the shift leaves [false,false], so CharState becomes BattleIdle (30).
    /// </summary>
    public void StopAnimation()
    {
        if (!anim.IsInTransition(0))
        {
            this.arrayWayOfAttack[0] = this.arrayWayOfAttack[1];
            this.arrayWayOfAttack[1] = false;

            if (this.arrayWayOfAttack[0])
            {
                this.Attack();
            }
            else
            {
                this._characterState = CharacterState.BattleIdle;
                anim.SetInteger("CharState", (int)_characterState);
            }                
        }
    }

    /// <summary>
    /// Marks the first free slot and leaves the rest unchanged. So [false,false] becomes
    /// [true,false], [true,false] becomes [true,true], and [true,true] stays as is, which means at
    /// most two requests are held.
    /// </summary>
    public void FillArrayOfAttack()
    {
        bool start = false;
        int i = 0;

        do
        {
            if (!start && !this.arrayWayOfAttack[i])
            {
                start = true;
                this.arrayWayOfAttack[i] = true;
            }
            i++;
        } while (i < 2);
    }

    /// <summary>
    /// Maps 1 to 10 onto Attack1 to Attack10, 11 onto StabSpiders, 12 onto Magic and 13 onto
    /// Attack9, and halts movement. Any other value leaves _characterState unchanged and rewrites
    /// the previous state to "CharState".
    /// </summary>
    public void Fight(int i)
    {
        switch (i)
        {
            case 1:
                _characterState = CharacterState.Attack1;
                StopMove();
                break;

            case 2:
                _characterState = CharacterState.Attack2;
                StopMove();
                break;

            case 3:
                _characterState = CharacterState.Attack3;
                StopMove();
                break;

            case 4:
                _characterState = CharacterState.Attack4;
                StopMove();
                break;

            case 5:
                _characterState = CharacterState.Attack5;
                StopMove();
                break;

            case 6:
                _characterState = CharacterState.Attack6;
                StopMove();
                break;

            case 7:
                _characterState = CharacterState.Attack7;
                StopMove();
                break;

            case 8:
                _characterState = CharacterState.Attack8;
                StopMove();
                break;

            case 9:
                _characterState = CharacterState.Attack9;
                StopMove();
                break;

            case 10:
                _characterState = CharacterState.Attack10;
                StopMove();
                break;

            case 11:
                _characterState = CharacterState.StabSpiders;
                StopMove();
                break;

            case 12:
                _characterState = CharacterState.Magic;
                StopMove();
                break;

            case 13 :
                _characterState = CharacterState.Attack9;
                StopMove();
                break;
        }

        anim.SetInteger("CharState", (int)_characterState);
    }

    /// <summary>
    /// The zeroes reach the Animator on the next FixedUpdate through "Speed" and "Direction".
    /// </summary>
    public void StopMove()

    {
        this.v = 0;
        this.h = 0;
    }

    public void SetAutoAttackMove(bool autoMove)
    {
        this.autoAttackMove = autoMove;
    }

    /// <summary>
    /// Writes "InFight" directly. Attack, by contrast, always sets it to true.
    /// </summary>
    public void SetFightStart(bool setFight)
    {
        anim.SetBool("InFight", setFight);
    }
    #endregion

    #region pomeranje
    private float lockCameraTimer = 0.0f;
    private bool movingBack = false;

    #region ostalo

    public bool autoAttackMove;
    #endregion
    #endregion

    #region mrdaj
    /// <summary>
    /// Update runs once per rendered frame, while FixedUpdate may run zero or several times per
    /// frame. Latching the press here and clearing it in FixedUpdate makes each press reach exactly
    /// one physics step.
    /// </summary>
    private bool jumpPressed;

    void Update()
    {
        if (Input.GetButtonDown("Jump"))
        {
            jumpPressed = true;
        }
    }

    void FixedUpdate()
    {
        bool jump = jumpPressed;
        jumpPressed = false;
        // Parameters are pushed before the state infos are read, so the branches below see the
        // states from the last Animator update.
        anim.SetFloat("Speed", v);
        anim.SetFloat("Direction", h);
        anim.speed = animSpeed;
        anim.SetLookAtWeight(lookWeight);


        currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
        layer2CurrentState = anim.GetCurrentAnimatorStateInfo(1);
        battleLayerCurrentState = anim.GetCurrentAnimatorStateInfo(2);

        if (rotateHead)
        {
            anim.SetLookAtPosition(nPCTransform.position);
            this.lookWeight = Mathf.Lerp(lookWeight, 1, Time.deltaTime * lookSmoother);
        }
        else
        {
            this.lookWeight = Mathf.Lerp(lookWeight, 0, Time.deltaTime * lookSmoother);
        }

        #region climb
        // "Jump" is set here and cleared in the jump state once it leaves its transition, so one
        // press starts one jump.
        if (currentBaseState.nameHash == locoState)
        {
            if (jump)
            {
                anim.SetBool("Jump", true);
            }


            // When a fight or talk begins, auto attack movement stops, the head look is released,
            // activeEnemy is emptied and movement halts.
            if(hCollision.CloseToFight() || hCollision.IsTalk())
            {
                SetAutoAttackMove(false);
                ResetNpcHead();
                activeEnemy = string.Empty;	
				StopMove();
            }
        }
        else if (currentBaseState.nameHash == jumpState)
        {
            if (!anim.IsInTransition(0))
            {
                if (useCurves)
                {
                    col.height = anim.GetFloat("ColliderHeight");
                }

                anim.SetBool("Jump", false);
            }

            // Casts straight down from one unit above the root. If ground lies more than 1.75
            // units below that origin (0.75 below the root), MatchTarget pulls the root toward the
            // hit point. The mask weights only Y with rotation weight 0, and matching runs between
            // 35% and 50% of the state's normalized time.
            Ray ray = new Ray(transform.position + Vector3.up, -Vector3.up);
            RaycastHit hitInfo = new RaycastHit();
            if (Physics.Raycast(ray, out hitInfo))
            {
                if (hitInfo.distance > 1.75f)
                {
                    anim.MatchTarget(hitInfo.point, Quaternion.identity, AvatarTarget.Root, new MatchTargetWeightMask(new Vector3(0f, 1f, 0f), 0f), .35f, .5f);
                }
            }
        }
        else if (currentBaseState.nameHash == jumpDownState)
        {
            // "ColliderY" and "ColliderHeight" must exist as Animator float parameters driven by
            // curves. Here the capsule follows them in the jump-down, fall and roll states.
            col.center = new Vector3(0, anim.GetFloat("ColliderY"), 0);
        }
        else if (currentBaseState.nameHash == fallState)
        {
            col.height = anim.GetFloat("ColliderHeight");
        }
        else if (currentBaseState.nameHash == rollState)
        {
            if (!anim.IsInTransition(0))
            {
                if (useCurves)
                {
                    col.height = anim.GetFloat("ColliderHeight");
                }

                col.center = new Vector3(0, anim.GetFloat("ColliderY"), 0);
            }
        }
        #endregion
        else if (currentBaseState.nameHash == idleState)
        {
        }
        else if (currentBaseState.nameHash == BowCharging )
        {
            // Once the "GrabString" curve passes 0.3, the elbow z angle is saved and the string is
            // attached to the finger. While charging, both elbows rotate about their own forward
            // axes by -0.5 × deltaTime per step.
            grabString = anim.GetFloat("GrabString");
            if (grabString > 0.3 && !chargingFlag)
            {
                bowRotation = bowElbowDown.localEulerAngles.z;
                GrabBow();
            }

            if (chargingFlag)
            {
                bowElbowDown.RotateAround(bowElbowDown.forward, -Time.deltaTime*0.5F);
                bowElbowUp.RotateAround(bowElbowUp.forward, -Time.deltaTime*0.5F);
            }
        }
        else if (currentBaseState.nameHash == GetArrow )
        {
            // Shows the hand-held arrow once the "GetArrow" curve passes 0.1. ReleaseArrow hides
            // it again.
            if (anim.GetFloat("GetArrow") > 0.1)
            {
                arrowInHand.SetActive(true);
            }
        }
        else if (currentBaseState.nameHash == BowShooting )
        {
            // chargingFlag is cleared inside ReleaseArrow, so the arrow fires once per charge even
            // while "BowShoot" stays above 0.1.
            if (anim.GetFloat("BowShoot") > 0.1 && chargingFlag)
            {
                ReleaseArrow();
            }
        }

        #region napad
        else if (currentBaseState.nameHash == Attack1 )
        {
            // MakeDamage runs on every physics step in which the "AttackKey" curve is positive, so
            // one swing can call it several times.
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack2)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack3)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (currentBaseState.nameHash == Attack4)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        #endregion

        // This chain is independent of the base-layer chain above. If both layers are in attack
        // states in the same step, MakeDamage and StopAnimation run once for each layer.
        if (battleLayerCurrentState.nameHash == Attack1)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }

            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack2)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack3)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack4)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack5)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack6)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack7)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack8)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack9)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Attack10)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Combo1)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Combo2)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }
        else if (battleLayerCurrentState.nameHash == Combo3)
        {
            attackTrue = anim.GetFloat("AttackKey");
            if (attackTrue > 0.0f)
            {
                MakeDamage();
            }
            StopAnimation();
        }

        // On entering ReceiveHit, "HitState" is cleared so the state is not re-triggered, and
        // layer 1 returns to zero weight.
        if (layer2CurrentState.nameHash == ReceiveHit)
        {
            tempReceiveHitBrisi = false;
            anim.SetLayerWeight(1, 0);
            anim.SetInteger("HitState", 0);
        }
    }

    /// <summary>
    /// Bow rig references set in the Inspector. bowString is re-parented between the finger
    /// (desniKaziprst) and its rest point (defaultStringPoz).
    /// </summary>
    public GameObject bowString;
    public GameObject desniKaziprst;
    public GameObject defaultStringPoz;
    public GameObject arrowInHand;
    public Transform bowElbowDown;
    public Transform bowElbowUp;

    bool chargingFlag = false;
    float bowRotation;

    /// <summary>
    /// Moves the string to the finger first and then parents it, so it follows the hand while
    /// charging.
    /// </summary>
    void GrabBow()
    {
        chargingFlag = true;

        bowString.transform.position = desniKaziprst.transform.position;
        bowString.transform.parent = desniKaziprst.transform;
    }

    /// <summary>
    /// Clones the hand arrow at its current pose, hides the original, pushes the clone along its
    /// forward axis with force 600, and restores the elbow z angle saved when the string was
    /// grabbed. The legacy rigidbody property requires a Rigidbody on the arrow object.
    /// </summary>
    void ReleaseArrow()
    {
        chargingFlag = false;

        anim.SetBool("InFight", false);

        GameObject newArrow = (GameObject)Instantiate(arrowInHand, arrowInHand.transform.position, arrowInHand.transform.rotation);
        arrowInHand.SetActive(false);
        newArrow.rigidbody.AddForce(newArrow.transform.forward * 600);
        newArrow.name = "aaaStrela";
        newArrow.SetActive(true);

        float diff = bowRotation - bowElbowDown.localEulerAngles.z;
        bowElbowDown.localEulerAngles = new Vector3(bowElbowDown.localEulerAngles.x, bowElbowDown.localEulerAngles.y, bowRotation);
        bowElbowUp.localEulerAngles = new Vector3(bowElbowUp.localEulerAngles.x, bowElbowUp.localEulerAngles.y, bowRotation);

        // Parenting first and then snapping the position puts the string back exactly at its rest
        // point.
        bowString.transform.parent = defaultStringPoz.transform;
        bowString.transform.position = defaultStringPoz.transform.position;
    }

    void MakeDamage()
    {
        Debug.Log("Hit enemy!");
    }

    public string activeEnemy = string.Empty;

    #region debug
    private int tempRankBrisi = 0;
    private bool tempBIdleBrisi = false, tempReceiveHitBrisi = false;
    private float attackTrue, grabString;
    /// <summary>
    /// Test buttons. "ranking++" passes the counter before incrementing it. "com1" to "com3" write
    /// Combo1 to Combo3 (41 to 43), "spider" writes StabSpiders (21), and "Hit!" calls ReceiveHitt.
    /// Each GUI.Button returns true only for the click event, even though OnGUI runs several times
    /// per frame.
    /// </summary>
    void OnGUI()
    {
        if (GUI.Button(new Rect(0, 0, 50, 50), "ranking++"))
        {
            SetAnimRank(tempRankBrisi++);
        }
        if (GUI.Button(new Rect(60, 0, 50, 50), "bIdle"))
        {
            tempBIdleBrisi = !tempBIdleBrisi;
            anim.SetBool("InFight", tempBIdleBrisi);
        }
        if (GUI.Button(new Rect(120, 0, 50, 50), "Hit!"))
        {
            tempReceiveHitBrisi = true;
            ReceiveHitt();
        }
        if (GUI.Button(new Rect(Screen.width - 60, 0, 50, 50), "com1"))
        {
            anim.SetInteger("CharState", 41);
        }
        if (GUI.Button(new Rect(Screen.width - 120, 0, 50, 50), "com2"))
        {
            anim.SetInteger("CharState", 42);
        }
        if (GUI.Button(new Rect(Screen.width - 180, 0, 50, 50), "com3"))
        {
            anim.SetInteger("CharState", 43);
        }
        if (GUI.Button(new Rect(Screen.width - 100, Screen.height - 100, 90, 90), "attack"))
        {
            Attack();
        }
        if (GUI.Button(new Rect(10, Screen.height - 100, 90, 90), "spider"))
        {
            anim.SetInteger("CharState", 21);
        }
        if (GUI.Button(new Rect(Screen.width - 100, 200, 90, 90), "GetBow"))
        {
            anim.SetBool("ArcherState", true);
        }
    }
    #endregion

    #endregion
}
