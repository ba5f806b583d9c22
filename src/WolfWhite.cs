/*
 * Drives one wolf-type enemy each frame: it idles while the hero is beyond view range, runs toward
 * the hero once within it, and on contact reported by its collision child stands still and
 * restarts a looping attack at most every three seconds. On first approach it shows its health bar
 * and joins the hero's enemy list, undoing both when the hero leaves the wider range. Stats loaded
 * in Awake are copied into a UnitStat in Start, and sound methods play cached clips, including a
 * one-time wail.
 */
using UnityEngine;


public class WolfWhite : Stats {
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
    /// The default view of 9 plus the 6 added in Awake gives a rangeOfAttack of 15.
    /// </summary>
    float rangeOfView = 9;

    float timeDelayed = 3;

    public string Name;

    UnitStat script;
    enemyMotor eMotor;
    enemyActCtrl em;

    CharLevelStats charStats;

    public bool stopUpdate = false;

    GameObject enemyName;
    EnemyCollision enemyCollision;

    float distance;
    #endregion

    int NumberForChanceToHit() {
        return ( UnityEngine.Random.Range( 1, 100 ) );
    }

    void Awake( ) {
        rangeOfAttack = rangeOfView + 6;

        eMotor = transform.GetComponent<enemyMotor>( );
        // The motor starts off, and Canfight switches it on once the hero comes into view.
        eMotor.enabled = false;

        charStats = gameObject.AddComponent<CharLevelStats>( );
        charStats.SetCharStats( );

        Load( );

        if ( !target ) {
            target = (HelpFunctions.ReturnHeroFromGSave( ));

            animation[ "idle-MD" ].speed = 1;
            animation.CrossFade( "idle-MD" );
            animation[ "idle-MD" ].wrapMode = WrapMode.Loop;
        }


        cameraAudio = UnityEngine.Camera.main.transform.GetComponent<CameraAudio>();
    }

    void Start() {
        em = ( transform ).GetComponent<enemyActCtrl>( );
        em.SetNoMovement();

        gameObject.AddComponent<UnitStat>( );
        script = transform.GetComponent<UnitStat>( );
        script.SetBurstPoint(constants.WOLFWHITE_BURST);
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
        damageTimer = UnityEngine.Time.time;

        if ( !stopUpdate )
            Canfight();
        else if ( !dead ) {
            // dead makes the dying sound play only once, while onceAudioSound is used only by
            // PlayWailing.
            dead = true;

            if (cameraAudio.soundEffectsON){
                AudioClip clip = cameraAudio.clips.Find( ac => ac.name == "Wolf Dying" );
                if ((Object)clip == null){
                    clip = (AudioClip)Resources.Load( ItemPrefabPaths.WOLF_WHITE_DYING );
                    cameraAudio.clips.Add( clip );
                }

                audio.PlayOneShot( clip );
            }
        }
    }

    bool TimeDelay() {
        // A pass at 5 s sets delayTime to 8, so the next attack restart comes after 8 s.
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


            // With defaults it deregisters past 15; every out-of-view frame returns false whatever
            // the distance.
            if ( distance > rangeOfAttack ) {
                if ( helloHero ) {
                    target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
                    transform.FindChild( "healthB" ).gameObject.SetActive( false );
                    eMotor.enabled = false;
                }
                helloHero = false;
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
                animation.CrossFade( "Trcanje", .2f );
                animation[ "Trcanje" ].wrapMode = WrapMode.Loop;
            }

            return false;
        }
        em.Orientate( target.transform );

        // The motor is switched off on every contact frame, dead or alive, while the attack clip
        // restarts at normal speed only when TimeDelay passes.
        if ( eMotor.enabled ) {
            eMotor.enabled = false;
        }

        if ( !script.UnitIsDead() && TimeDelay() ) {

            animation.CrossFade( "Attack-DB" );
            animation[ "Attack-DB" ].wrapMode = WrapMode.Loop;
            animation[ "Attack-DB" ].speed = 1;

        }

        return true;
    }

    #region Sound effects
    public void PlayAttack() {
        if ( cameraAudio.soundEffectsON ) {
            AudioClip clip = cameraAudio.clips.Find( ac => ac.name == "Wolf attack 2" );
            if ((Object)clip == null){
                clip = (AudioClip)Resources.Load( ItemPrefabPaths.WOLF_WHITE_ATTACK );
                cameraAudio.clips.Add( clip );
            }

            audio.PlayOneShot( clip );
        }
    }

    public void PlayWailing() {
        // The flag is set only while sound effects are on, so a call made while muted does not use
        // up the single wail.
        if ( !onceAudioSound ) {
            if ( cameraAudio.soundEffectsON ) {
                onceAudioSound = true;
                AudioClip clip = cameraAudio.clips.Find( ac => ac.name == "Wolf 1" );
                if ((Object)clip == null){
                    clip = (AudioClip)Resources.Load( ItemPrefabPaths.WOLF_WAILING );
                    cameraAudio.clips.Add( clip );
                }

                audio.PlayOneShot( clip );

            }
        }
    }
    #endregion

    public void StartFight() {
        // Sets the view to the current distance plus 1; at distance 20 it becomes 21, so the next
        // Canfight engages.
        rangeOfView = UnityEngine.Vector3.Distance( this.transform.position, target.transform.position ) + 1;
    }

    public void DoDamage() {
        // A hit lands when ChanceToHit exceeds a roll of 1 to 99, so a value of 100 or more always
        // hits.
        if ( ChanceToHit > NumberForChanceToHit() )
            target.GetComponent<UnitStatHero>( ).DamageFromAttacker( script.GetAttack());
    }
}
