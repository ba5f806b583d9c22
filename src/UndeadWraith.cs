/*
 * Drives one melee enemy each frame: it idles while the hero is beyond view range, runs toward the
 * hero once within it, and on contact reported by its collision child picks one of two looping
 * attacks at most every three seconds. On first approach it shows its health bar and joins the
 * hero's enemy list, undoing both when the hero leaves the wider range. Stats loaded in Awake are
 * copied into a UnitStat in Start, and once stopUpdate is set it stops fighting and plays a dying
 * sound once.
 */
using UnityEngine;

public class UndeadWraith : Stats {
    #region new code
    CameraAudio cameraAudio;
    bool onceAudioSound = false;
    #endregion

    #region private
    bool helloHero = false;
    bool dead = false;
    #endregion

    #region public
    public GameObject target;
    #endregion

    #region private
    float rangeOfAttack;
    float damageTimer;
    float delayTime;
    /// <summary>
    /// rangeOfAttack is fixed in Awake from this starting value, so StartFight widening the view
    /// later leaves rangeOfAttack unchanged.
    /// </summary>
    float rangeOfView = 10;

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


    /// <summary>
    /// Random.Range with int bounds excludes the maximum, so this yields 1 to 99.
    /// </summary>
    int NumberForChanceToHit() {
        return ( UnityEngine.Random.Range( 1, 100 ) );
    }

    void Awake( ) {
        // With the default view of 10 this gives 15; between the two ranges the enemy idles but
        // stays registered with the hero.
        rangeOfAttack = rangeOfView + 5;

        eMotor = transform.GetComponent<enemyMotor>( );

        charStats = gameObject.AddComponent<CharLevelStats>( );
        charStats.SetCharStats( );

        Load( );

        if ( !target ) {
            target = (HelpFunctions.ReturnHeroFromGSave( ));

            // A negative speed plays the idle clip backwards, and this idle setup happens only
            // when no target was assigned beforehand.
            animation[ "idle" ].speed = -1;
            animation.CrossFade( "idle" );
            animation[ "idle" ].wrapMode = WrapMode.Loop;
        }

        cameraAudio = UnityEngine.Camera.main.GetComponent<CameraAudio>();
    }

    void Start() {
        em = ( transform ).GetComponent<enemyActCtrl>( );
        em.SetNoMovement();

        gameObject.AddComponent<UnitStat>( );
        script = transform.GetComponent<UnitStat>( );
        script.SetBurstPoint(constants.UNDEADWRATH_BURST);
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
        // Refreshed every frame, even after stopUpdate, as the clock TimeDelay compares against.
        damageTimer = UnityEngine.Time.time;

        if ( !stopUpdate )
            Canfight();
        else if ( !onceAudioSound ) {
            onceAudioSound = true;
            if ( cameraAudio.soundEffectsON ) {
                // Clips are cached by name in the camera's shared list; the searched name must
                // match the asset at the load path, or each call loads and appends another copy.
                AudioClip clip = cameraAudio.clips.Find( ac => ac.name == "SkeletorDying" );
                if ((Object)clip == null){
                    clip = (AudioClip)Resources.Load( ItemPrefabPaths.SKELETOR_DYING );
                    cameraAudio.clips.Add( clip );
                }

                audio.PlayOneShot( clip );
            }
        }
    }

    bool TimeDelay() {
        // delayTime starts at 0, so the first check passes; a pass at 5 s sets delayTime to 8, a
        // check at 7 s fails and the next pass comes after 8 s.
        if ( damageTimer > delayTime ) {
            delayTime = UnityEngine.Time.time + timeDelayed;
            return true;
        }
        return false;
    }

    bool RandomBool() {
        // There are 49 even values among 1 to 99, so true comes up 49 times in 99.
        return UnityEngine.Random.Range( 1, 100 ) % 2 == 0;
    }

    bool Canfight() {
        distance = UnityEngine.Vector3.Distance( transform.position, target.transform.position );
        if ( distance > rangeOfView ) {
            animation.CrossFade( "idle" );
            animation[ "idle" ].wrapMode = WrapMode.Loop;

            // Example with defaults: at distance 12 it idles but stays registered; past 15 it
            // hides its health bar, leaves the hero's list and stops its motor.
            if ( distance > rangeOfAttack ) {
                if ( helloHero ) {
                    transform.FindChild( "healthB" ).gameObject.SetActive( false );
                    target.GetComponent<HeroInit>().DeleteEnemyFromList( enemyName );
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

            // Registration and showing the health bar happen once per approach, guarded by
            // helloHero.
            if ( !helloHero ) {
                GameObject healthBar = transform.FindChild( "healthB" ).gameObject;

                if ( healthBar != null ) {
                    healthBar.SetActive(true);
                    healthBar.GetComponent<healthBar>().ActivateHealthBar();
                }

                target.GetComponent<HeroInit>().UpdateListOfEnemies( enemyName );

                helloHero = true;
            }
            if ( !script.UnitIsDead() ) {
                animation.CrossFade( "trcanje", .2f );
                animation[ "trcanje" ].wrapMode = WrapMode.Loop;
            }

            return false;
        }
        em.Orientate( target.transform );

        // The motor is switched off and a new attack picked only when TimeDelay passes, so between
        // passes the chosen attack clip keeps looping.
        if ( !script.UnitIsDead() && TimeDelay() ) {
            if ( eMotor.enabled ) {
                eMotor.enabled = false;

            }

            if ( RandomBool() ) {
                animation.CrossFade( "Napad1-D" );
                animation[ "Napad1-D" ].wrapMode = WrapMode.Loop;
                animation[ "Napad1-D" ].speed = .75f;
            } else {
                animation.CrossFade( "napad2-D" );
                animation[ "napad2-D" ].wrapMode = WrapMode.Loop;
                animation[ "napad2-D" ].speed = .75f;
            }
        }

        return true;
    }

    #region SOUND EFFECTS
    public void PlayAttack1() {
        if ( cameraAudio.soundEffectsON ) {
            AudioClip clip = cameraAudio.clips.Find( ac => ac.name == "Axe2" );
            if ((Object)clip == null){
                clip = (AudioClip)Resources.Load( ItemPrefabPaths.SKELETOR_ATTACK1 );
                cameraAudio.clips.Add( clip );
            }

            audio.PlayOneShot( clip );
        }
    }

    public void PlayAttack2() {
        if ( cameraAudio.soundEffectsON ) {
            AudioClip clip = cameraAudio.clips.Find( ac => ac.name == "Axe1" );
            if ((Object)clip == null){
                clip = (AudioClip)Resources.Load( ItemPrefabPaths.SKELETOR_ATTACK2 );
                cameraAudio.clips.Add( clip );
            }


            audio.PlayOneShot( clip );

        }
    }
    #endregion

    public void StartFight() {
        // Sets the view to the current distance plus 1 so the next Canfight counts the hero as in
        // view; at distance 30 the view becomes 31.
        rangeOfView = UnityEngine.Vector3.Distance( this.transform.position, target.transform.position ) + 1;
    }


    public void DoDamage() {
        // A hit lands when ChanceToHit exceeds the 1 to 99 roll: a value of 50 hits on rolls 1 to
        // 49, which is 49 chances in 99, and a value of 100 or more always hits.
        if ( ChanceToHit > NumberForChanceToHit())
            target.GetComponent<UnitStatHero>( ).DamageFromAttacker( script.GetAttack() );
    }

    #endregion
}
