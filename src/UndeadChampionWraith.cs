/*
 * Handles an undead wraith enemy with the same distance-driven loop as the other enemies. It uses
 * the narrowest bands, rangeOfView 10 and rangeOfAttack 15. Each frame Canfight idles, disengages,
 * chases with the "trcanje" loop, or starts one of two attack animations chosen at random, with a
 * 3-second gap between attack starts. Setting stopUpdate switches Update to playing the dying clip
 * once. PlayAttack1 and PlayAttack2 play separate clips, each cached by name in the camera's clip
 * list.
 */
using UnityEngine;
using System.Xml.Serialization;

public class UndeadChampionWraith : Stats {
    CameraAudio cameraAudio;
	bool onceAudioSound;
	
	bool helloHero;
	bool dead;
	/// <summary>
	/// Within 10 the wraith engages; StartFight can move this radius later.
	/// </summary>
	private float rangeOfView =10f;
	
	public GameObject target;
    float rangeOfAttack;
    float damageTimer;
    float delayTime;
    /// <summary>
    /// Seconds that must pass before another attack animation starts.
    /// </summary>
    float timeDelayed=3f;
    public string Name;
    
    UnitStat script;
    enemyMotor eMotor;
    enemyActCtrl em;
	CharLevelStats charStats;
	public bool stopUpdate;
	GameObject enemyName;
    float distance;
	EnemyCollision enemyCollision;

    /*
        for the enemy chance to hit
    */
    int NumberForChanceToHit() {
        // Unity's integer Random.Range excludes 100, so the roll is 1 to 99.
        return Random.Range(1, 100);
    }

	void Awake () {
        // 10 + 5 = 15, computed once and left unchanged by StartFight.
        rangeOfAttack = rangeOfView + 5;
        
        eMotor = transform.GetComponent<enemyMotor>();
        charStats = gameObject.AddComponent<CharLevelStats>();
        charStats.SetCharStats();
        Load();
        // The idle animation is set up only in this branch, when no target was assigned, and its
        // speed of -1 plays it in reverse.
        if(!target) {
			target=HelpFunctions.ReturnHeroFromGSave();
		    animation["idle"].speed = -1f;
		    animation.CrossFade("idle");
		    animation["idle"].wrapMode = WrapMode.Loop;
		}
		cameraAudio=Camera.main.GetComponent<CameraAudio>();
	}

    void Start() {
        em = transform.GetComponent<enemyActCtrl>();
        em.SetNoMovement();

        /* add unit stat component and set stats on it */
        gameObject.AddComponent<UnitStat>();
        script = transform.GetComponent<UnitStat>();
        // Gives UnitStat the wraith's burst constant before LoadTOUnitStats copies the inherited
        // values.
        script.SetBurstPoint(constants.UNDEADCHAMPIONWRATH_BURST);
        LoadTOUnitStats();
        
		enemyName = this.gameObject;
		enemyCollision = transform.GetComponentInChildren<EnemyCollision>();
    }

    void LoadTOUnitStats() {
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
		// Stored each frame so TimeDelay compares against the real current time.
		damageTimer=Time.time;
        if(!stopUpdate) {
			Canfight();
		}
		else if(!onceAudioSound) {		//npc dying
			onceAudioSound=true;
			if(cameraAudio.soundEffectsON) {
				AudioClip aclip = cameraAudio.clips.Find(ac=>ac.name=="SkeletorDying");
				if(aclip == null) {
					aclip=(AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_DYING);
					cameraAudio.clips.Add(aclip);
				}
				audio.PlayOneShot(aclip);
			}
		}
	}
    
    bool TimeDelay() {
        // delayTime begins at 0, so the first attack passes at once; a pass at 20.0 blocks the
        // next until after 23.0.
        if(damageTimer>delayTime) {
            delayTime=Time.time+timeDelayed;
            return true;
        }
        return false;
    }
	
	/* random bool choose option*/
	bool RandomBool() {
		// True for even rolls, which are 49 of the 99 possible values from 1 to 99.
		return Random.Range(1, 100) % 2 == 0;
	}

    /*
        can start fight only if player captured
        return true if can fight and false if cannot fight
    */
    bool Canfight() {
        distance=Vector3.Distance(transform.position, target.transform.position);
		// Outside 10 the wraith idles; past 15 it also leaves the hero's list if it had engaged.
		if(distance>rangeOfView) {
			animation.CrossFade("idle");
            animation["idle"].wrapMode = WrapMode.Loop;
			if(distance>rangeOfAttack) {
				if(helloHero) {
					transform.FindChild("healthB").gameObject.SetActive(false);
					target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
					eMotor.enabled=false;
				}
				helloHero=false;	
				return false;
			}
			return false;
		}
		if(!eMotor.enabled) {
			eMotor.enabled=true;
		}
        eMotor.canControl = true;
        eMotor.useFixedUpdate=true;
		
        // Before contact the wraith turns toward the hero and moves. The first such frame shows
        // the health bar and registers it with the hero.
        if(!enemyCollision.StopCharAndFight()) {
			em.Orientate(target.transform);
	        em.SetMovementDirection(target.transform);

			if(!helloHero) {
				GameObject hBar=transform.FindChild("healthB").gameObject;
				if(hBar!=null) {
					hBar.SetActive(true);
					hBar.GetComponent<healthBar>().ActivateHealthBar();
				}
				target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
				helloHero=true;
			}
			if(!script.UnitIsDead()) {
				animation.CrossFade("trcanje", 0.2f);
				animation["trcanje"].wrapMode = WrapMode.Loop;
			}
			return false;
        }
		em.Orientate(target.transform);
        // Only a living wraith stops its motor and starts an attack, and only when TimeDelay
        // allows.
        if(!script.UnitIsDead()&&TimeDelay()) {
	        if(eMotor.enabled) {
	            eMotor.enabled=false;
	         }
			// An even roll selects "Napad1-D"; otherwise "napad2-D" plays.
			if(RandomBool()) {
				animation.CrossFade("Napad1-D");
				animation["Napad1-D"].wrapMode=WrapMode.Loop;
				animation["Napad1-D"].speed=0.75f;
			}
			else {
				animation.CrossFade("napad2-D");
				animation["napad2-D"].wrapMode=WrapMode.Loop;
				animation["napad2-D"].speed=0.75f;
			}
		}
		return true;
	}
	
	public void PlayAttack1() {
        if(cameraAudio.soundEffectsON) {
			AudioClip aclip = cameraAudio.clips.Find(ac=>ac.name=="Axe2");
			if(aclip == null) {
				aclip=(AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_ATTACK1);
				cameraAudio.clips.Add(aclip);
			}
			audio.PlayOneShot(aclip);
		}
	}
	
	public void PlayAttack2() {
        if(cameraAudio.soundEffectsON) {
			AudioClip aclip = cameraAudio.clips.Find(ac=>ac.name=="Axe1");
			if(aclip == null) {
				aclip=(AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_ATTACK2);
				cameraAudio.clips.Add(aclip);
			}
			audio.PlayOneShot(aclip);
		}
	}
	
    public void StartFight() {
        // With the hero 12 away, rangeOfView becomes 13, so the next Canfight engages.
        rangeOfView = Vector3.Distance(transform.position, target.transform.position) + 1;
	}
	
	public void DoDamage() {
		// With ChanceToHit 50, rolls 1 to 49 hit, which is 49 of the 99 possible rolls.
		if(ChanceToHit > NumberForChanceToHit()) {
			target.GetComponent<UnitStatHero>().DamageFromAttacker(script.GetAttack());
		}
	}
}
