/*
 * Runs an enemy that attacks the hero from its trigger instead of chasing. Awake loads level stats
 * and starts a looping idle; Start adds a UnitStat, copies the stats into it and links both
 * LohNesAttack children back here. When the hero enters, it toggles the health bar and the hero's
 * enemy list, then picks one of three looping attacks at random. Update turns toward the target
 * only during the two melee attacks. The public breath and ResetInAnimation methods switch the
 * effect and reroll the attack, and hits reported by the children go through DoDamage's roll.
 */
using UnityEngine;
using System;

public class LohNesInit : Stats {


    private bool helloHero = false;
    private bool inFight = false;
    private bool inAttack12;
    private UnitStat script;
    private CharLevelStats charStats;
    public GameObject target;
    private CameraAudio cameraAudio;
    private GameObject enemyName;
    private EnemyCollision enemyCollision;
    /// <summary>
    /// The default of 4 is replaced by a random 0.3 to 1 value each time the idle is started.
    /// </summary>
    private float idleAnimSpeed = 4f;
    public GameObject breathEffect;
    public GameObject breathCollider;
    public GameObject headAttack;

    private ParticleSystem particleSys;
    /// <summary>
    /// Captured in Start and restored before the breath attack, so the breath starts from the
    /// original facing after melee turning.
    /// </summary>
    private Quaternion defaultRot;

	// Use this for initialization
	void Start () 
    {
        // The runtime UnitStat holds the combat copy of the stats, and DoDamage takes its damage
        // from it through GetAttack.
        script = gameObject.AddComponent<UnitStat>();
        script.SetBurstPoint(constants.LOH_NES_BURST);
        // Must come after AddComponent, since LoadTOUnitStats writes into script.
        LoadTOUnitStats();

        enemyName = gameObject;
        enemyCollision = transform.GetComponentInChildren<EnemyCollision>();

        particleSys = breathEffect.GetComponent<ParticleSystem>();
        // Emission off and stopped, so the breath shows nothing until StartBreathEfffect.
        particleSys.enableEmission = false;
        particleSys.Stop();

       
        // Both attack colliders call back into this instance; their OnTriggerEnter reaches
        // DoDamage through this reference.
        breathCollider.GetComponent<LohNesAttack>().SetReference(this);
        headAttack.GetComponent<LohNesAttack>().SetReference(this);

        defaultRot = transform.rotation;
	}

    private void LoadTOUnitStats()
    {
        
        script.Strength = Strength;
        script.Dexterity = Dexterity;
        script.Vitality = Vitality;
        script.AstralEnergy = AstralEnergy;
        script.Attack = Attack;
        script.ChanceToHit = ChanceToHit;
        // The UnitStat gets 45 fewer vitality points than were loaded, e.g. 200 loaded gives 155;
        // every other stat is copied unchanged.
        script.VitalityPoints = VitalityPoints - 45;
        script.AstralPoints = AstralPoints;
        script.ArmorRating = ArmorRating;

    }
    private int NumberForChanceToHit()
    {

        // The integer Range excludes its upper bound, so rolls are 1 to 99; with ChanceToHit 60,
        // rolls 1 to 59 hit, 59 of 99.
        return UnityEngine.Random.Range(1, 100);

    }

    void Awake()
    {
        // Awake runs before Start, so the stats from Load are in place when Start copies them into
        // the UnitStat.
        charStats = gameObject.AddComponent<CharLevelStats>();
        charStats.SetCharStats();
        Load();


        // The hero lookup and the idle setup run only when no target was assigned in the
        // Inspector.
        if (!target)
        {
            target = HelpFunctions.ReturnHeroFromGSave();
            idleAnimSpeed = UnityEngine.Random.Range(0.3f, 1f);
            animation["Idle"].speed = idleAnimSpeed;
            animation.CrossFade("Idle");
            animation["Idle"].wrapMode = WrapMode.Loop;
        }
        cameraAudio = Camera.main.GetComponent<CameraAudio>(); 
    }

    void Update()
    {
        if (inAttack12)
        {
            Vector3 _direction = (target.transform.position - transform.position);
            // The turn step is in radians: at 60 frames per second, 20/60 is about 0.33 radians
            // per frame.
            float _step = 20 * Time.deltaTime;
            Vector3 _newDirection = Vector3.RotateTowards(transform.forward, _direction, _step, 5F);
            transform.rotation = Quaternion.LookRotation(_newDirection);
        }
    }

    void OnTriggerEnter(Collider other)
    {
      
        if (other.gameObject.CompareTag("Hero"))
        {
          
            // helloHero is set only here and never cleared, so every hero entry after the first
            // takes the else branch, hiding the bar and removing this enemy from the hero's list.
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
            else
            {
                GameObject _health = transform.FindChild("healthB").gameObject;
                _health.SetActive(false); 
                target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName); 
            }


          
            inFight = true;
         
            // Range(1, 4) yields 1, 2 or 3: two melee loops at speed 0.75 that turn toward the
            // target, or the breath at 0.4 with no turning.
            int _pom = UnityEngine.Random.Range(1, 4);
            if (_pom == 1)
            {
                animation.CrossFade("Attack1New");
                animation["Attack1New"].wrapMode = WrapMode.Loop;
                animation["Attack1New"].speed = 0.75f;
                inAttack12 = true;
            }
            else if (_pom == 2)
            {
                animation.CrossFade("Attack2New");
                animation["Attack2New"].wrapMode = WrapMode.Loop;
                animation["Attack2New"].speed = 0.75f;
                inAttack12 = true;
            }
            else
            {
                animation.CrossFade("AttackBreath");
                animation["AttackBreath"].wrapMode = WrapMode.Loop;
                animation["AttackBreath"].speed = 0.4f;
                inAttack12 = false;
            }

        }
    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.CompareTag("Hero"))
        {
            // Leaving returns to idle at a new random speed, ends turning and shuts off the breath
            // effect and its collider.
            idleAnimSpeed = UnityEngine.Random.Range(0.3f, 1f);
            animation["Idle"].speed = idleAnimSpeed;
            animation.CrossFade("Idle");
            animation["Idle"].wrapMode = WrapMode.Loop;

            inFight = false;
            inAttack12 = false;
            StopBreathEfffect();
        }
    }

    private bool RandomBool()
    {
        // 49 of the values 1 to 99 are even, so this is true 49 times in 99.
        return UnityEngine.Random.Range(1, 100) % 2 == 0;
    }

    public void DoDamage()
    {

        // Same 1 to 99 roll as NumberForChanceToHit; damage comes from the UnitStat and is applied
        // to the hero's UnitStatHero.
        if (ChanceToHit > NumberForChanceToHit())
        {
            target.GetComponent<UnitStatHero>().DamageFromAttacker(script.GetAttack());
        }
    }

    public void StartBreathEfffect() 
    {
        particleSys.enableEmission = true;
        particleSys.Play();
        // Enabling the collider together with the particles lets the breath's LohNesAttack report
        // hero contact while the breath shows.
        breathCollider.collider.enabled = true;
    }

    public void StopBreathEfffect()
    {
        particleSys.enableEmission = false;
        particleSys.Stop();
        breathCollider.collider.enabled = false;
    }


    public void ResetInAnimation() 
    {
        // Rerolls the attack only while the hero is inside the trigger; melee loops replay at the
        // slower speed 0.5.
        if (inFight)
        {
            
            int _pom = UnityEngine.Random.Range(1, 4);
            if (_pom == 1)
            {
                animation.CrossFade("Attack1New");
                animation["Attack1New"].wrapMode = WrapMode.Loop;
                animation["Attack1New"].speed = 0.5f;
                inAttack12 = true;
            }
            else if (_pom == 2)
            {
                animation.CrossFade("Attack2New");
                animation["Attack2New"].wrapMode = WrapMode.Loop;
                animation["Attack2New"].speed = 0.5f;
                inAttack12 = true;
            }
            else
            {
                // Rotation is restored first because turning stops once inAttack12 is false, and
                // the breath then plays from the original facing.
                ResetRotationAfterAttack12();
                inAttack12 = false;
                animation.CrossFade("AttackBreath");
                animation["AttackBreath"].wrapMode = WrapMode.Loop;
                animation["AttackBreath"].speed = 0.4f;
            }
        }
    }

    private void ResetRotationAfterAttack12()
    {
        transform.rotation = defaultRot;
    }

}
