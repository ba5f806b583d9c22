/*
 * Drives one wolf-type enemy each frame: it idles while the hero is beyond view range, runs toward
 * the hero once within it, and on contact reported by its collision child stands still and
 * restarts a looping attack at most every three seconds. On first approach it shows its health bar
 * and joins the hero's enemy list, undoing both when the hero leaves the wider range. Stats loaded
 * in Awake are copied into a UnitStat in Start, and once stopUpdate is set it plays a dying sound
 * once.
 */
using UnityEngine;

public class WolfInit : Stats {
    #region new code
    CameraAudio cameraAudio;
    #endregion

    #region private
    bool helloHero = false;
    bool dead = false;
    bool onceAudioSound = false;
    #endregion

    #region public
    public GameObject target;
    #endregion

    #region private
    float rangeOfAttack;
    float damageTimer;
    float delayTime;
    /// <summary>
    /// The default view of 15 gives a rangeOfAttack of 20 in Awake; StartFight later widens only
    /// the view.
    /// </summary>
    float rangeOfView = 15;

    float timeDelayed = 3;

    public string Name;

    UnitStat script;
    enemyMotor eMotor;
    enemyActCtrl em;

    CharLevelStats charStats;

    public bool stopUpdate = false;

    GameObject enemyName;

    float distance;

    EnemyCollision enemyCollision;
    #endregion

    int NumberForChanceToHit() {
        return ( UnityEngine.Random.Range( 1, 100 ) );
    }

    void Awake( ) {
        rangeOfAttack = rangeOfView + 5;

        eMotor = transform.GetComponent<enemyMotor>( );

        charStats = gameObject.AddComponent<CharLevelStats>( );
        charStats.SetCharStats( );

        Load( );

        if ( !target ) {
            target = (HelpFunctions.ReturnHeroFromGSave( ));
        }

        // The idle loop starts here whether or not a target was preassigned.
        animation[ "idle-MD" ].speed = 1;
        animation.CrossFade( "idle-MD" );
        animation[ "idle-MD" ].wrapMode = WrapMode.Loop;
        cameraAudio = UnityEngine.Camera.main.transform.GetComponent<CameraAudio>();
    }

    void Start() {
        em = ( transform ).GetComponent<enemyActCtrl>( );
        em.SetNoMovement();

        gameObject.AddComponent<UnitStat>( );
        script = transform.GetComponent<UnitStat>( );
        script.SetBurstPoint(constants.WOLF_BURST);
        LoadTOUnitStats( );

        enemyName = gameObject;

        enemyCollision = transform.GetComponentInChildren<EnemyCollision>();
    }

    void LoadTOUnitStats( ) {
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

    void Update() {
        if ( !stopUpdate ) {
            // damageTimer stops advancing once stopUpdate is set.
            damageTimer = UnityEngine.Time.time;

            Canfight();
        } else if (! onceAudioSound) {
            onceAudioSound = true;

            if (cameraAudio.soundEffectsON) {
                // The searched name must match the clip asset at the load path, or each call loads
                // and appends another copy to the shared list.
                AudioClip clip = cameraAudio.clips.Find( ac => ac.name == "Wolf Dying NEW" );
                if ((Object)clip == null){
                    clip = (AudioClip)Resources.Load( ItemPrefabPaths.WOLF_DYING );
                    cameraAudio.clips.Add( clip );
                }

                audio.PlayOneShot( clip );
            }
        }
    }

    bool TimeDelay() {
        // The first check passes because delayTime starts at 0; a pass at 5 s blocks the next one
        // until after 8 s.
        if ( damageTimer > delayTime ) {
            delayTime = UnityEngine.Time.time + timeDelayed;
            return true;
        }
        return false;
    }

    bool Canfight() {
        distance = UnityEngine.Vector3.Distance( transform.position, target.transform.position );
        if ( distance > rangeOfView ) {
            animation.CrossFade( "idle-MD" );
            animation[ "idle-MD" ].wrapMode = WrapMode.Loop;

            // Example with defaults: at distance 17 it idles but stays registered; past 20 it
            // hides its health bar, leaves the hero's list and stops its motor.
            if ( distance > rangeOfAttack ) {
                if ( helloHero ) {
                    transform.FindChild( "healthB" ).gameObject.SetActive( false );
                    target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
                    eMotor.enabled = false;
                }
                helloHero = false;
                return false;
            }

            return false;
        }

        if ( !eMotor.enabled )
            eMotor.enabled = true;

        eMotor.canControl = true;
        eMotor.useFixedUpdate = true;

        if ( !enemyCollision.StopCharAndFight() ) {
            em.Orientate( target.transform );
            em.SetMovementDirection( target.transform );

            // helloHero limits the health bar and list registration to once per approach.
            if ( !helloHero ) {
                GameObject healthBar = transform.FindChild( "healthB" ).gameObject;

                if ( healthBar != null ) {
                    healthBar.SetActive(true);
                    healthBar.GetComponent<healthBar>().ActivateHealthBar();
                }

                helloHero = true;

                target.GetComponent<HeroInit>().UpdateListOfEnemies( enemyName );
            }

            if ( !script.UnitIsDead() ) {
                animation.CrossFade( "Trcanje", .2f );
                animation[ "Trcanje" ].wrapMode = WrapMode.Loop;
            }
            return false;
        }
        em.Orientate( target.transform );

        // While alive and in contact the motor is switched off every frame, and only the attack
        // restart waits for TimeDelay.
        if ( !script.UnitIsDead() ) {

            if ( eMotor.enabled ) {
                eMotor.enabled = false;
            }

            if ( TimeDelay() ) {
                animation.CrossFade( "Attack-MD" );
                animation[ "Attack-MD" ].wrapMode = WrapMode.Loop;
                animation[ "Attack-MD" ].speed = .75f;
            }

        }
        return true;
    }

    #region SOUND EFFECTS
    public void PlayAttack() {
        if (cameraAudio.soundEffectsON) {
            AudioClip clip = cameraAudio.clips.Find( ac => ac.name == "Wolf attack 1" );
            if ((Object)clip == null){
                clip = (AudioClip)Resources.Load( ItemPrefabPaths.WOLF_ATTACK );
                cameraAudio.clips.Add( clip );
            }

            audio.PlayOneShot( clip );
        }
    }
    #endregion

    public void StartFight() {
        // Sets the view to the current distance plus 1; at distance 40 the view becomes 41, so the
        // next Canfight engages.
        rangeOfView = UnityEngine.Vector3.Distance( this.transform.position, target.transform.position ) + 1;
    }

    public void DoDamage() {
        // The roll is 1 to 99, so a ChanceToHit of 30 hits on 29 rolls in 99, and a value of 100
        // or more always hits.
        if ( ChanceToHit > NumberForChanceToHit() )
            target.GetComponent<UnitStatHero>( ).DamageFromAttacker( script.GetAttack() );
    }
}
