/*
 * Drives a melee enemy from its distance to the hero each frame. Awake loads level stats and a
 * reversed looping idle; Start halts movement through enemyActCtrl, adds a UnitStat and copies the
 * stats. While stopUpdate is false, Update calls Canfight, which by distance band idles and leaves
 * the hero's enemy list, waits in battle idle while listed, walks to the hero, or attacks once the
 * child EnemyCollision reports contact. Once stopUpdate is set, the dying clip is tried a single
 * time. PlayAttack1, PlayAttack2 and DoDamage are public hooks for the attack.
 */
using UnityEngine;

public class OgrInit : Stats {

    private float rangeOfView = 10f;
    private CameraAudio cameraAudio;
    private bool onceAudioSound=false;
    private float timeDelayed = 3f;
    float rangeOfAttack;
    private bool helloHero = false;
    private bool inHeroList = false;
    private bool dead = false;
    public GameObject target;
    private float damageTimer;
    private float delayTime;
    public string Name;
    private UnitStat script;
    private enemyMotor eMotor;
    private enemyActCtrl em;
    private CharLevelStats charStats;
    public bool stopUpdate = false;
    private GameObject enemyName;
    private float distance;
    private EnemyCollision enemyCollision;

 

    private int NumberForChanceToHit()
    {

        return UnityEngine.Random.Range(1, 100);

    }

    void Awake()
    {
      
        // With rangeOfView 10 this gives 24: beyond 24 the hero is dropped, and between 10 and 24
        // the enemy waits in battle idle.
        rangeOfAttack = rangeOfView + 14;
        eMotor = transform.GetComponent<enemyMotor>();
        charStats = gameObject.AddComponent<CharLevelStats>();
        charStats.SetCharStats();
        Load();

        if (!target)
        {
            target = HelpFunctions.ReturnHeroFromGSave();
            // A speed of -1 plays the idle clip backwards.
            animation["idle"].speed = -1f;
            animation.CrossFade("idle");
            animation["idle"].wrapMode = WrapMode.Loop;
        }
        cameraAudio = Camera.main.GetComponent<CameraAudio>(); 
    }

    void Start()
    {

        em = transform.GetComponent<enemyActCtrl>();
        em.SetNoMovement();
        gameObject.AddComponent<UnitStat>();
        script = transform.GetComponent<UnitStat>();
        script.SetBurstPoint(constants.OGRE_BURST);

        LoadTOUnitStats();

        enemyName = gameObject;
        enemyCollision = transform.GetComponentInChildren<EnemyCollision>();

       

    }

    private void LoadTOUnitStats()
    {
        
        script.Strength = Strength;
        script.Dexterity = Dexterity;
        script.Vitality = Vitality;
        script.AstralEnergy = AstralEnergy;
        script.Attack = Attack;
        script.ChanceToHit = ChanceToHit;
        script.VitalityPoints = VitalityPoints;
        script.AstralPoints = AstralPoints;
        script.ArmorRating = ArmorRating;


    }

    void Update()
    {
        // Refreshed each frame so TimeDelay compares against the current time.
        damageTimer = Time.time;

        if (!stopUpdate)
        {
            Canfight();
        }
        else
        {
            if (!onceAudioSound)
            {
                // Latched before the sound check, so if effects are off at that moment the dying
                // clip is not tried again.
                onceAudioSound = true;
                if (cameraAudio.soundEffectsON)
                {
                    // Clips are cached by name on CameraAudio's list; a missing one is loaded from
                    // Resources and added so later lookups can reuse it.
                    AudioClip _clip = cameraAudio.clips.Find(ac => ac.name == "Orck dying 2");
                    if (_clip == null)
                    {
                        _clip = (AudioClip)Resources.Load(ItemPrefabPaths.OGR_ORK_DYING);
                        cameraAudio.clips.Add(_clip);
                    }


                    audio.PlayOneShot(_clip);

                }
            }
        }
    }

    private bool TimeDelay()
    {
     
        if (damageTimer > delayTime)
        {
            // Opens a 3 second window: a true at t=5 sets delayTime to 8, and calls return false
            // until the time passes 8.
            delayTime = Time.time + timeDelayed;
            return true;
        }
        return false;
    }

    private int RandomAnimation()
    {
        // Returns 0 or 1, since the integer upper bound is excluded.
        return UnityEngine.Random.Range(0, 2);
    }

    private bool Canfight()
    {
        // With the defaults, a distance of 30 idles and cleans up, 15 waits in battle idle, and 5
        // chases or attacks.
        distance = Vector3.Distance(transform.position, target.transform.position);
        if (distance >= rangeOfView)
        {
            if (distance > rangeOfAttack)
            {
                animation.CrossFade("idle");
                animation["idle"].wrapMode = WrapMode.Loop;
                // Cleanup runs only if the hero was seen or listed, and both flags are cleared
                // after, so it happens once per departure.
                if (helloHero || inHeroList)
                {
                    GameObject _health = transform.FindChild("healthB").gameObject;
                    _health.SetActive(false);
                    target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
                    eMotor.enabled = false;
                }
                helloHero = false;
                inHeroList = false;
                return false;
            }
            animation.CrossFade("Battle Idle");
            animation["Battle Idle"].wrapMode = WrapMode.Loop;
            eMotor.canControl = false;
            // The hero's list is updated every frame in this band, and inHeroList records it so a
            // later departure removes it.
            target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
            inHeroList = true;
            return false;
        }
        // Within view the motor is turned back on, since the far and attack branches turn it off.
        if (!eMotor.enabled)
        {
            eMotor.enabled = true;
        }
            eMotor.canControl = true;

        eMotor.useFixedUpdate = true;
        // The child collider's fight flag is false until the hero touches it, so the enemy keeps
        // walking toward the target.
        if (!enemyCollision.StopCharAndFight())
        {
            em.Orientate(target.transform);
            em.SetMovementDirection(target.transform);
            // First chase in range shows the health bar and lists the enemy; helloHero keeps this
            // from repeating.
            if (!helloHero)
            {
                GameObject _health = transform.FindChild("healthB").gameObject;
                if (_health != null)
                {
                    _health.SetActive(true);
                    _health.GetComponent<healthBar>().ActivateHealthBar();
                }
                helloHero = true;
                target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
            }
            if (!script.UnitIsDead())
            {
                animation.CrossFade("hod", 0.2f);
                animation["hod"].wrapMode = WrapMode.Loop;

            }

            return false;
        }

        em.Orientate(target.transform);

        // In contact the motor stops and OgrAttack loops at 0.75; this path has no TimeDelay gate.
        if (!script.UnitIsDead())
        {
            if (eMotor.enabled)
            {
                eMotor.enabled = false;
            }

                animation.CrossFade("OgrAttack");
                animation["OgrAttack"].wrapMode = WrapMode.Loop;
                animation["OgrAttack"].speed = 0.75f;
        }
      // Update discards this result.
      return true;
    }

    public void PlayAttack1()
    {
        if (cameraAudio.soundEffectsON)
        {
            AudioClip _clip = cameraAudio.clips.Find(ac => ac.name == "Mace 1");
            if (_clip == null)
            {
                _clip = (AudioClip)Resources.Load(ItemPrefabPaths.OGR_ATTACK1);
                cameraAudio.clips.Add(_clip);
            }


            audio.PlayOneShot(_clip);


        }
    }

    public void PlayAttack2()
    {
        if (cameraAudio.soundEffectsON)
        {
            AudioClip _clip = cameraAudio.clips.Find(ac => ac.name == "Orck attack");
            if (_clip == null)
            {
                _clip = (AudioClip)Resources.Load(ItemPrefabPaths.OGR_ORK_ATTACK2);
                cameraAudio.clips.Add(_clip);
            }

            audio.PlayOneShot(_clip);
        }
    }


    private bool RandomBool()
    {
        return UnityEngine.Random.Range(1, 100) % 2 == 0;
    }

    public void StartFight()
    {
        // Sets rangeOfView to 1 beyond the current distance, e.g. 18 gives 19, so the next
        // Canfight takes the chase or attack path; rangeOfAttack keeps its Awake value.
        rangeOfView = Vector3.Distance(transform.position, target.transform.position) + 1;
    }

    public void DoDamage()
    {
  
        // Rolls 1 to 99 against ChanceToHit; a hit applies the UnitStat's attack to the hero's
        // UnitStatHero.
        if (ChanceToHit > NumberForChanceToHit())
        {
                target.GetComponent<UnitStatHero>().DamageFromAttacker(script.GetAttack());
        }
    }

}
