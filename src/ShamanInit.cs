/*
 * Runs a ranged caster enemy. Each frame it measures the distance to the hero and idles when the
 * hero is far away. Inside its view range it faces the hero and starts one of two looping attack
 * animations, at most once every three seconds. Stats are copied into a UnitStat component added
 * in Start, and that component later supplies the attack value. Each DoDamage method spawns a
 * projectile, aims it at the hero's torso and rolls the hit chance at launch. When stopUpdate is
 * set, combat stops and a dying sound plays once.
 */
using UnityEngine;

public class ShamanInit : Stats {
	private float rangeOfView = 8f;
	private float timeDelayed = 3f;
	private CameraAudio cameraAudio;
	private bool onceAudioSound;
	private Behaviour hallo;
	private bool helloHero = false;
	public GameObject target;
	private float rangeOfAttack;
	public Transform ShootPoint1, ShootPoint2;
	public Rigidbody MagicHit1, MagicHit2;
	private float damageTimer;
	private float delayTime;
	public float gravityOrc = 20f;	
	private enemyActCtrl em;
	private enemyMotor eMotor;
	private CharLevelStats charStats;
	public bool stopUpdate = false;
	private GameObject enemyName;
	private float newdistance;
	private bool flee;
	private float distance;
	private UnitStat script;
	
	void Awake(){
		// Disengage distance is 8 + 12 = 20 units. It is computed only here, so a later StartFight
		// that widens rangeOfView leaves it unchanged.
		rangeOfAttack = rangeOfView+ 12f;
		eMotor = (enemyMotor)transform.GetComponent("enemyMotor");
		charStats = (CharLevelStats)gameObject.AddComponent("CharLevelStats");
		charStats.SetCharStats();
		Load();
		// The idle loop starts only when no target was assigned in the Inspector. In that case the
		// hero is fetched through HelpFunctions.
		if( !target){
			target = HelpFunctions.ReturnHeroFromGSave();
			animation["idle"].speed =1.0f;
			animation.CrossFade("idle");
        	animation["idle"].wrapMode = WrapMode.Loop;
		}
		// Canfight has not run yet, so this copies distance's default of zero. The first
		// ToggleFlee call therefore sees the distance as growing.
		newdistance = distance;
		cameraAudio = (CameraAudio)Camera.main.GetComponent("CameraAudio");
	}
	
	void Start(){
		em = (enemyActCtrl)transform.GetComponent("enemyActCtrl");
		em.SetNoMovement();
		gameObject.AddComponent("UnitStat");
		script = (UnitStat)transform.GetComponent("UnitStat");
		script.SetBurstPoint(constants.SHAMAN_BURST);
		LoadTOUnitStats();
		enemyName = gameObject;
	}
	
	private void LoadTOUnitStats(){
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
	
	/// <summary>
	/// The int overload of Random.Range excludes its upper bound, so this returns 1 to 99. With
	/// ChanceToHit 60, a shot hits on rolls 1 to 59.
	/// </summary>
	private int NumberForChanceToHit(){
		return UnityEngine.Random.Range(1,100);	
	}
	
	void Update(){
		damageTimer = Time.time;
		if (!stopUpdate){
			Canfight();
		}
		else{
			if (!onceAudioSound){
				onceAudioSound = true;
				if (cameraAudio.soundEffectsON == true){
					// The clip is looked up by name in the camera's shared list. It is loaded from
					// Resources and appended to that list only when no entry matches.
					AudioClip clipPlay = cameraAudio.clips.Find(
					delegate (AudioClip ac) { return (ac.name == "Orck dying 1"); }
					);
				    if (clipPlay == null)
				    {
				      clipPlay = (AudioClip)Resources.Load(ItemPrefabPaths.SHAMAN_DYING);
				      cameraAudio.clips.Add(clipPlay);
				    }
					audio.PlayOneShot(clipPlay);
				}
			}
		}
	}
	
	/// <summary>
	/// Even rolls pick the first attack, which is 49 of the 99 possible values.
	/// </summary>
	private bool RandomBool(){
		return UnityEngine.Random.Range(1,100) % 2 == 0;
	}//END OF RNG
	
	
	private bool Canfight(){
		distance = Vector3.Distance(transform.position,target.transform.position);
		// Between 8 and 20 units the shaman idles and re-registers with the hero each frame.
		// Beyond 20, an engaged shaman also hides its health bar, leaves the hero's list and stops
		// its motor.
		if( distance > rangeOfView ){
			animation.CrossFade("idle");
        	animation["idle"].wrapMode = WrapMode.Loop;
			if(distance>rangeOfAttack){	
				if(helloHero){
					transform.FindChild("healthB").gameObject.SetActive(false);
					target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
					eMotor.enabled = false;
				}
				helloHero = false;
				return false;
			}
			target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
			return false;
		}
		else
			if (!eMotor.enabled){
				eMotor.enabled = true;
			}
			eMotor.canControl = true; 
			eMotor.useFixedUpdate = true;
			
			// If the hero moved farther away since the previous frame, the shaman skips facing and
			// attacking, yet still returns true.
			ToggleFlee();
			if (flee == false){
				em.Orientate(target.transform);
				
				// helloHero limits showing the health bar and registering with the hero to once
				// per engagement.
				if(!helloHero){
					GameObject canvas = transform.FindChild("healthB").gameObject;
					if(canvas != null){
						canvas.SetActive(true);
						canvas.GetComponent<healthBar>().ActivateHealthBar();
					}
					helloHero = true;
					target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
				}
				
				if( !script.UnitIsDead() ){
					Vector3 fwd = transform.forward;
					Vector3 dirToTarget = target.transform.position - transform.position;
					float enemyAngle = Vector3.Angle(dirToTarget,fwd);
					if(TimeDelay()){//ACTIVATE WHEN WANT so that each attack take time and not spamming...
						// The motor is off while the attack starts, so the shaman stands still.
						// The next in-view frame turns it back on.
						if (eMotor.enabled){
							eMotor.enabled = false;
						}
						if(RandomBool()){	
							animation.CrossFade("attackShaman");
							animation["attackShaman"].wrapMode = WrapMode.Loop;
							animation["attackShaman"].speed = 0.75f;
						}else{
							animation.CrossFade("attack2Shaman");
							animation["attack2Shaman"].wrapMode = WrapMode.Loop;
							animation["attack2Shaman"].speed = 0.75f;
						}
					}
				}//END OF UNITSTATE
					return true;
			}//END OF FLEE
			return true;
	}
	
	/// <summary>
	/// HaloStaffOff reuses the reference stored here, so it needs an earlier HaloStaffOn call.
	/// </summary>
	public void HaloStaffOn(){
		hallo = (Behaviour) ShootPoint1.GetComponent("Halo");
        hallo.enabled = true;
	}
	
	public void HaloStaffOff(){
		hallo.enabled = false;
	}
	
	/// <summary>
	/// Sets flee when the distance grew since the last in-view call, for example 6.0 then 6.5. It
	/// then stores the current distance for the next comparison.
	/// </summary>
	private void ToggleFlee(){
		if(newdistance < distance){
			flee = true;	
		}else{
			flee = false;
		}
		newdistance = distance;
	}
	
	/// <summary>
	/// Opens at most once per timeDelayed. A true at time 10 sets delayTime to 13, so the next true
	/// comes only once Time.time passes 13.
	/// </summary>
	private bool TimeDelay(){
		if(damageTimer > delayTime){
			delayTime = Time.time+timeDelayed;
			return true;	
		}
		return false;
	}
	
	/// <summary>
	/// Puts the view range 1 unit past the current distance, for example 15 becomes 16, so the next
	/// Canfight treats the hero as in view.
	/// </summary>
	public void StartFight(){
		rangeOfView = Vector3.Distance(transform.position,target.transform.position) + 1f;
	}
	
	/// <summary>
	/// The hit roll is made at launch and stored on the projectile together with the attack value.
	/// The local target is the hero's torso and hides the field of the same name.
	/// </summary>
	public void DoDamageWithStaffMagic(){
		int total = script.GetAttack();
		PlaseOfCollControlers.SetPositionOfArmorLoaders();
		Transform target = PlaseOfCollControlers.armorLoader.Torso.transform;
		Rigidbody magic = (Rigidbody) Instantiate(MagicHit1, ShootPoint1.position, ShootPoint1.rotation);
	    magic.transform.LookAt(target.position);
    	magic.AddForce( magic.transform.forward * 500);
		if(ChanceToHit > NumberForChanceToHit()){
			ShamanStaff mg = magic.GetComponent<ShamanStaff>();
			mg.SetDamagePoints(total, true);
		}else{
			ShamanStaff mg = magic.GetComponent<ShamanStaff>();
			mg.SetDamagePoints(total, false);			
		}
	}
	
	/// <summary>
	/// Works like the staff shot, but uses ShootPoint2, the MagicHit2 prefab and its
	/// ShamanMagicChest component.
	/// </summary>
	public void DoDamageWithChestMagic(){
		int total = script.GetAttack();
		PlaseOfCollControlers.SetPositionOfArmorLoaders();
		Transform target = PlaseOfCollControlers.armorLoader.Torso.transform;
		Rigidbody magic = (Rigidbody) Instantiate(MagicHit2, ShootPoint2.position, ShootPoint2.rotation);
	    magic.transform.LookAt(target.position);
    	magic.AddForce( magic.transform.forward * 500);
		if(ChanceToHit > NumberForChanceToHit()){
			ShamanMagicChest mg = magic.GetComponent<ShamanMagicChest>();
			mg.SetDamagePoints(total, true);
		}else{
			ShamanMagicChest mg = magic.GetComponent<ShamanMagicChest>();
			mg.SetDamagePoints(total, false);			
		}
	}//END OF MAGICTHROW
}
