/*
 * Runs a ranged enemy that shoots arrows at the hero. Awake and Start load stats, halt movement
 * and fill a UnitStat. Canfight idles beyond rangeOfView and drops the hero beyond rangeOfAttack.
 * Within view it compares the distance with the previous frame: if it grew, the enemy moves toward
 * the hero; otherwise it faces the hero and restarts its attack no more than once per 3 seconds.
 * DoDamage spawns an Arrow prefab at ShootPoint aimed at the hero's torso and tells it whether the
 * roll hit.
 */
using UnityEngine;

public class OrcBowman : Stats {


    private float rangeOfView = 17f;
    private CameraAudio cameraAudio;
    private bool onceAudioSound = false;
    private float timeDelayed = 3f;
    float rangeOfAttack;
    private bool helloHero = false;
    public GameObject target;
    private float newdistance;
    public Transform ShootPoint;
    public GameObject Arrow;
    bool flee = false;
    public string Name;
    public bool stopUpdate = false;
    private GameObject enemyName;


    private float damageTimer;

    private float delayTime;
    private enemyActCtrl em;
    enemyMotor eMotor;
    CharLevelStats charStats;

    private UnitStat script;

    float distance;

    void Awake()
    {

        // 17 + 6 gives 23.
        rangeOfAttack = rangeOfView + 6;
        eMotor = transform.GetComponent<enemyMotor>();
        charStats = gameObject.AddComponent<CharLevelStats>();
        charStats.SetCharStats();
        Load();

        if (!target)
        {
            target = HelpFunctions.ReturnHeroFromGSave();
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
        script.SetBurstPoint(constants.ORCBOWMAN_BURST);

        LoadTOUnitStats();

        enemyName = gameObject;
  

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

    private int NumberForChanceToHit()
    {
        
        return UnityEngine.Random.Range(1, 100);

    }

    void Update()
    {
        damageTimer = Time.time;

        if (!stopUpdate)
        {
            Canfight();
        }
        else
        {
            
            if (!onceAudioSound)
            {
                onceAudioSound = true;
                if (cameraAudio.soundEffectsON)
                {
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


    private bool Canfight()
    {
        distance = Vector3.Distance(transform.position, target.transform.position);
        // A strict comparison, so exactly 17 counts as in view.
        if (distance > rangeOfView)
        {
            animation.CrossFade("idle");
            animation["idle"].wrapMode = WrapMode.Loop;
            if (distance > rangeOfAttack)
            {
                if (helloHero)
                {
                    GameObject _health = transform.FindChild("healthB").gameObject;
                    _health.SetActive(false);
                    target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
                }
                helloHero = false;
                return false;
            }

            // Between 17 and 23 the enemy is listed every frame without its health bar.
            target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
            return false;
        }
        else
        {
            eMotor.canControl = true;
            eMotor.useFixedUpdate = true;

            // Must run before the flee check, since it compares this frame's distance with the one
            // kept from the last call.
            ToggleFlee();

            if (!flee)
            {
                em.Orientate(target.transform);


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

                // TimeDelay runs only when the unit is alive, so a dead unit does not use up the 3
                // second window; each pass turns the motor off and restarts attack-D.
                if (!script.UnitIsDead() && TimeDelay())
                {
                    if (eMotor.enabled)
                    {
                        eMotor.enabled = false;
                    }
                    animation.CrossFade("attack-D");
                    animation["attack-D"].wrapMode = WrapMode.Loop;
                    animation["attack-D"].speed = 0.75f;

                }

            }
            else
            {
                // The unit vector toward the hero becomes the motor's movement input.
                Vector3 _direction = target.transform.position - transform.position;
                _direction.Normalize();
                eMotor.inputMoveDirection = _direction;

            }
        }



            return true;
    }

    private void ToggleFlee()
    {
        // newdistance starts at 0, so the first in-range frame sets flee; from 12 to 12.5 flee
        // stays set, and from 12 to 11.8 it clears.
        if (newdistance < distance)
        {
            flee = true;
        }
        else
        {
            flee = false;
        }
        newdistance = distance;
    }

    private bool TimeDelay()
    {
        if (damageTimer > delayTime)
        {
            // A true at t=10 means the next true comes only after t passes 13.
            delayTime = Time.time + timeDelayed;
            return true;
        }
        return false;
    }

    public void StartFight()
    {
        // Widens rangeOfView to 1 past the current distance, e.g. 25 gives 26, so the next
        // Canfight runs the in-view branch.
        rangeOfView = Vector3.Distance(transform.position, target.transform.position) + 1;
    }

    public void DoDamage()
    {


        int _damage = script.GetAttack();
     
        // Positions are refreshed before the torso transform is read as the aim point.
        PlaseOfCollControlers.SetPositionOfArmorLoaders();
        Transform _enemyTransform = PlaseOfCollControlers.armorLoader.Torso.transform;

        GameObject newRock;


        newRock = Instantiate(Arrow, ShootPoint.position, ShootPoint.rotation) as GameObject;

        newRock.transform.LookAt(_enemyTransform);

        // Force goes along the arrow's forward after LookAt, so it is launched toward the torso.
        newRock.rigidbody.AddForce(newRock.transform.forward * 600);
        // The hit is decided at shot time, and the damage and the result are passed to the Arrow
        // component on the spawned object.
        if (ChanceToHit > NumberForChanceToHit())
        {

            Arrow _arrowIns = newRock.GetComponentInChildren<Arrow>();
            _arrowIns.SetDamagePoints(_damage,
                true);
        }
        else
        {
            Arrow _arrowIns = newRock.GetComponentInChildren<Arrow>();
            _arrowIns.SetDamagePoints(_damage,
                false);
        }
    }
}
