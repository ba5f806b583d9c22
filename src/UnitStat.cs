/*
 * Keeps an enemy's combat state on top of the inherited Stats values: hit points, a death flag, a
 * hit counter and which of 25 enemy kinds it is. Damage enters through DamageFromAttacker,
 * DamageFromArrow, DamageFromThunderbolt and the fire, ice and poison arrow methods; each lowers
 * VitalityPoints and then calls Death, which runs its teardown once. Fire and poison keep dealing
 * damage through coroutines until an Invoke-scheduled stop clears their flag. Ice swaps the
 * enemy's skinned materials for a frost material and disables its behaviour scripts, and the swap
 * is undone four seconds later. SetBurstPoint must run first, because it fills the enemy kind that
 * every per-kind switch reads.
 */
using UnityEngine;
using System.Collections;

public class UnitStat : Stats {

	/// <summary>
	/// -1 means not yet read; GetCreatureId fills it once from enemyPrefabSave.enemyID and
	/// DamageFromAttacker reads it afterwards.
	/// </summary>
	private int creatureId = -1;
	/// <summary>
	/// Set by Death on the first call that finds VitalityPoints at or below zero. It guards the
	/// teardown and makes FrostBoltEffectOff do nothing.
	/// </summary>
	bool dead = false;
	bool nowHited = false;
	
	/// <summary>
	/// Arrow hits counted against characterBurstPoint in CheckArrowCounter. The elemental arrows
	/// overwrite it with 15 rather than only adding one.
	/// </summary>
	int arrowHitCounter = 0;
	/// <summary>
	/// Threshold for CheckArrowCounter. Its default of 0 is reached by any counter value, so every
	/// check passes until SetBurstPoint stores a higher one.
	/// </summary>
	int characterBurstPoint;
	
	GameObject enemyBlood;
	GameObject arrow_FireEffect;
	GameObject arrow_Poisonffect;
	
	/// <summary>
	/// Selects the branch in the freeze, unfreeze and fight-start switches. It stays 0, the first
	/// branch, until SetBurstPoint reads it from enemyPrefabSave.getEID().
	/// </summary>
	int enemyID;
	int QuantityHP;
	
		
	/// <summary>
	/// Material captured from the enemy's main mesh before the frost swap. FrostBoltEffectOff
	/// rebuilds the look from its shader and main texture.
	/// </summary>
	Material oldSkinedMat;
	/// <summary>
	/// Fire and poison flags keep their damage coroutines looping; the ice flag decides whether
	/// UnFreezeEnemy also rewinds the scene frost effect.
	/// </summary>
	bool iceArrow = false, fireArrow = false, poisonArrow = false;
	/// <summary>
	/// Loaded once from Resources the first time this enemy freezes. Only its shader and main
	/// texture, cached in shade and tex, are used.
	/// </summary>
	Material frostMaterial;
	Shader shade;
	Texture tex;
	
	/// <summary>
	/// Caches on the first call, so a later change to enemyPrefabSave.enemyID is not seen.
	/// </summary>
	public int GetCreatureId() {
		if (creatureId == -1) {
			creatureId = transform.GetComponent<enemyPrefabSave>().enemyID;
		}
		return creatureId;
	}
	

	/// <summary>
	/// Stores the hit count that makes CheckArrowCounter start a fight, and loads enemyID, which
	/// every per-kind switch in the class depends on.
	/// </summary>
	public void SetBurstPoint(int arrowBurst)
	{
		characterBurstPoint = arrowBurst;
		
		enemyID = this.transform.GetComponent<enemyPrefabSave>().getEID();

		
	}
	
	
	
	/// <summary>
	/// These setters and getters write and read the inherited Stats fields directly, with no range
	/// check. A new VitalityPoints value takes effect at the next Death call.
	/// </summary>
	public void SetStrength(int AStrength){
		Strength = AStrength;
	}
	
	public void SetDexterity(int ADexterity){
		Dexterity = ADexterity;
	}
	
	public void SetVitality(int AVitality){
		Vitality = AVitality;
	}
	
	public void SetAstralEnergy(int AAstralEnergy){
		AstralEnergy = AAstralEnergy;
	}
	
	public int GetMaxAstralPoints(){
		return MaxAstralPoints;
	}
	
	public int GetMaxVitalityPoints(){
		return MaxVitalityPoints;
	}
	
	public void SetAttack(int NewAttack){
		Attack = NewAttack;
	}
	
	public void SetChanceToHit(double NewChanceToHit){
		ChanceToHit = NewChanceToHit;
	}
	
	public void SetVitalityPoints(int NewVitalityPoints){
		VitalityPoints = NewVitalityPoints;
	}
	
	public  void SetAstralPoints(int NewAstralPoints){
		AstralPoints = NewAstralPoints;
	}
	
	
	
	/// <summary>
	/// Zeroes hit points and runs the death path at once, whatever the armor or hit count.
	/// </summary>
	public void KillInstantly()
	{
		VitalityPoints = 0;
		Death();
	}
	
	
	/// <summary>
	/// The argument is stored as iceArrow. true means the freeze came from an ice arrow, so
	/// UnFreezeEnemy will skip the scene-wide frost effect cleanup.
	/// </summary>
	public void FrostBoltEffectOn(bool bowOrNot)
	{
		 iceArrow = bowOrNot;
		// Keeps the material captured by an earlier freeze, so a second freeze while still frozen
		// cannot lose the original look.
		Material savedMat = oldSkinedMat;
		// Done once per instance; later calls reuse the cached shader and texture.
		if(frostMaterial == null)
		{
			frostMaterial = (Material)Resources.Load(@"Extra/Led");
			shade = frostMaterial.shader;
			tex = frostMaterial.mainTexture;
		}
		
	// Each branch disables that kind's own behaviour script, stops animation and movement,
	// captures the current material and applies frost. Some id pairs share a script and mesh, such
	// as 3 and 17 or 5 and 14. An id outside 0 to 24 changes nothing.
	switch(enemyID)
		{
		case 0:
		transform.GetComponent<OrcInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer ortk3 = transform.FindChild("Ork_telo").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = ortk3.material;
		FrostBoltMat(ortk3,shade, tex);
		break;
			
		case 1:
		transform.GetComponent<ShamanInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer shama = transform.FindChild("Ork_shaman_telo").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = shama.material;
		FrostBoltMat(shama, shade, tex);
		break;
			
		case 2:		
		transform.GetComponent<OrcBowman>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer orkbowman = transform.FindChild("telo").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = orkbowman.material;
		FrostBoltMat(orkbowman, shade, tex);
		break;
			
		case 3:
		transform.GetComponent<WolfInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer wolfman = transform.FindChild("kicma_koren").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = wolfman.material;
		FrostBoltMat(wolfman, shade, tex);
		break;
		
		case 4:
		transform.GetComponent<SkeletorInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer walkingskelet = transform.FindChild("joint5").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = walkingskelet.material;
		FrostBoltMat(walkingskelet, shade, tex);
		break;
			
		case 5:
		transform.GetComponent<WolfWhite>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer wolfwhite = transform.FindChild("kicma_koren").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = wolfwhite.material;
		FrostBoltMat(wolfwhite, shade, tex);
		break;
			
		case 6:
		transform.GetComponent<SkeletonGeneralInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer skelgeneral = transform.FindChild("polySurface22").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = skelgeneral.material;
		// The general has five meshes. Only the first one's material is captured, and
		// FrostBoltEffectOff restores all five from it.
		FrostBoltMat(skelgeneral, shade, tex);
		
		SkinnedMeshRenderer skelgeneralmesh1 = transform.FindChild("polySurface24").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelgeneralmesh1, shade, tex);
		
		SkinnedMeshRenderer skelgeneralmesh2 = transform.FindChild("polySurface25").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelgeneralmesh2, shade, tex);
		
		SkinnedMeshRenderer skelgeneralmesh3 = transform.FindChild("polySurface26").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelgeneralmesh3, shade, tex);
		
		SkinnedMeshRenderer skelgeneralmesh4 = transform.FindChild("polySurface27").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelgeneralmesh4, shade, tex);
		break;
			
		case 7:
		transform.GetComponent<SpiderBlack>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer spider1 = transform.FindChild("Pauk").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = spider1.material;
		FrostBoltMat(spider1, shade, tex);
		break;
		
		case 8:
		transform.GetComponent<SpiderRed>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer spider2 = transform.FindChild("Pauk").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = spider2.material;
		FrostBoltMat(spider2, shade, tex);
		break;
			
		case 9:
		transform.GetComponent<SpiderBlue>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer spider3 = transform.FindChild("Pauk").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = spider3.material;
		FrostBoltMat(spider3, shade, tex);
		break;
		
		case 10:
		// This kind is frozen without any material change, so oldSkinedMat keeps whatever it held
		// before.
		transform.GetComponent<SkeletonGhost>().enabled = false;
		FreezeEnemy();
		break;
		
		case 11:
		transform.GetComponent<SpiderBlackBoss>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer spiderblackboss = transform.FindChild("Pauk").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = spiderblackboss.material;
		FrostBoltMat(spiderblackboss, shade, tex);
		break;
				
		case 12:
		transform.GetComponent<UndeadWraith>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer undeadwraith = transform.FindChild("grudni_kos").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = undeadwraith.material;
		FrostBoltMat(undeadwraith, shade, tex);
		break;
		
		case 13:
		transform.GetComponent<UndeadChampionWraith>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer undeadchampionwraith = transform.FindChild("grudni_kos").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = undeadchampionwraith.material;
		FrostBoltMat(undeadchampionwraith, shade, tex);
		break;
		
		case 14:
		transform.GetComponent<WolfWhite>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer wolfwhit = transform.FindChild("kicma_koren").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = wolfwhit.material;
		FrostBoltMat(wolfwhit, shade, tex);
		break;
		
		case 15:
		transform.GetComponent<SkeletorInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer skelet = transform.FindChild("joint5").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = skelet.material;
		FrostBoltMat(skelet, shade, tex);
		break;
				
		case 16:
		transform.GetComponent<OrcBowman>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer orkbow = transform.FindChild("telo").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = orkbow.material;
		FrostBoltMat(orkbow, shade, tex);
		break;
		
		case 17:
		transform.GetComponent<WolfInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer wolfmen = transform.FindChild("kicma_koren").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = wolfmen.material;
		FrostBoltMat(wolfmen, shade, tex);
		break;
			
		case 18:
		transform.GetComponent<OrcGeneralInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer orkgen = transform.FindChild("Ork_telo").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = orkgen.material;
		FrostBoltMat(orkgen, shade, tex);
		break;
		
		case 19:
		transform.GetComponent<OgrInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer ogr = transform.FindChild("Ogr").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = ogr.material;
		FrostBoltMat(ogr, shade, tex);
		break;
			
		case 20:
		transform.GetComponent<PantherInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer panther = transform.FindChild(@"armature").transform.FindChild("tiger").GetComponent<SkinnedMeshRenderer>();
		// The big cats carry two materials; only slot 1 is captured and frosted, and slot 0 is
		// left as it is.
		oldSkinedMat =  panther.materials[1];
		FrostBoltMatTigers(panther, shade, tex);
		break;
			
		case 21:
		transform.GetComponent<TigerInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer tiger = transform.FindChild(@"armature").transform.FindChild("tiger").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = tiger.materials[1];
		FrostBoltMatTigers(tiger, shade, tex);
		break;
		
		case 22:
		transform.GetComponent<PigInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer feralpig = transform.FindChild(@"armature").transform.FindChild("feral_pig").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = feralpig.material;
		FrostBoltMat(feralpig, shade, tex);
		break;
		
		case 23:
		transform.GetComponent<PigBigInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer pigbig = transform.FindChild("prase").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = pigbig.material;
		FrostBoltMat(pigbig, shade, tex);
		break;
			
		case 24:
		transform.GetComponent<LohNesInit>().enabled = false;
		FreezeEnemy();
		SkinnedMeshRenderer water = transform.FindChild("WaterDragon").GetComponent<SkinnedMeshRenderer>();
		oldSkinedMat = water.material;
		FrostBoltMat(water,shade, tex);
		break;
		}
		// Trace: on the first freeze savedMat is null and oldSkinedMat holds the original skin. On
		// a second freeze before thawing, the newly captured material is the frost one, since its
		// shader equals shade and its texture equals tex, so the earlier original is put back.
		if(savedMat != null && oldSkinedMat.shader == shade && oldSkinedMat.mainTexture == tex) oldSkinedMat = savedMat;
		
		
	}
	
	/// <summary>
	/// Shared by every frozen branch: stops the legacy Animation and disables the action and
	/// movement controllers.
	/// </summary>
	void FreezeEnemy()
	{
		animation.Stop();
		transform.GetComponent<enemyActCtrl>().enabled = false;
		transform.GetComponent<enemyMotor>().enabled = false;
	}
	
	
	/// <summary>
	/// Mirrors FrostBoltEffectOn branch for branch: re-enables the same script, restores movement,
	/// and builds a new material from the captured shader and main texture. Other properties of the
	/// captured material are not copied across. A dead enemy is left frozen.
	/// </summary>
	public void FrostBoltEffectOff()
	{
		if(dead) return;
	// enemyID must still match the value used when freezing, or the wrong child mesh and script
	// are touched.
	switch(enemyID)
		{
		case 0:
		transform.GetComponent<OrcInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer ortk3 = transform.FindChild("Ork_telo").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(ortk3, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 1:
		transform.GetComponent<ShamanInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer shama = transform.FindChild("Ork_shaman_telo").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(shama, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 2:		
		transform.GetComponent<OrcBowman>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer orkbowman = transform.FindChild("telo").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(orkbowman, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 3:
		transform.GetComponent<WolfInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer wolfman = transform.FindChild("kicma_koren").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(wolfman, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
		
		case 4:
		transform.GetComponent<SkeletorInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer walkingskelet = transform.FindChild("joint5").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(walkingskelet, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 5:
		transform.GetComponent<WolfWhite>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer wolfwhite = transform.FindChild("kicma_koren").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(wolfwhite, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 6:
		transform.GetComponent<SkeletonGeneralInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer skelgeneral = transform.FindChild("polySurface22").GetComponent<SkinnedMeshRenderer>();
		// All five meshes of this kind receive the shader and texture captured from polySurface22.
		FrostBoltMat(skelgeneral, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		
		SkinnedMeshRenderer skelgeneralmesh1 = transform.FindChild("polySurface24").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelgeneralmesh1, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		
		SkinnedMeshRenderer skelgeneralmesh2 = transform.FindChild("polySurface25").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelgeneralmesh2, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		
		SkinnedMeshRenderer skelgeneralmesh3 = transform.FindChild("polySurface26").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelgeneralmesh3, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		
		SkinnedMeshRenderer skelgeneralmesh4 = transform.FindChild("polySurface27").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelgeneralmesh4, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 7:
		transform.GetComponent<SpiderBlack>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer spider1 = transform.FindChild("Pauk").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(spider1, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
		
		case 8:
		transform.GetComponent<SpiderRed>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer spider2 = transform.FindChild("Pauk").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(spider2, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 9:
		transform.GetComponent<SpiderBlue>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer spider3 = transform.FindChild("Pauk").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(spider3, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
		
		case 10:
		transform.GetComponent<SkeletonGhost>().enabled = true;
		UnFreezeEnemy();
		break;
			
		case 11:
		transform.GetComponent<SpiderBlackBoss>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer spiderblackboss = transform.FindChild("Pauk").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(spiderblackboss, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
				
		case 12:
		transform.GetComponent<UndeadWraith>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer undeadwraith = transform.FindChild("grudni_kos").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(undeadwraith, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 13:
		transform.GetComponent<UndeadChampionWraith>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer undeadchampionwraith = transform.FindChild("grudni_kos").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(undeadchampionwraith, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 14:
		transform.GetComponent<WolfWhite>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer wolfwhit = transform.FindChild("kicma_koren").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(wolfwhit, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 15:
		transform.GetComponent<SkeletorInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer skelet = transform.FindChild("joint5").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(skelet, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
				
		case 16:
		transform.GetComponent<OrcBowman>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer orkbow = transform.FindChild("telo").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(orkbow, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 17:
		transform.GetComponent<WolfInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer wolfmen = transform.FindChild("kicma_koren").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(wolfmen, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 18:
		transform.GetComponent<OrcGeneralInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer orkgen = transform.FindChild("Ork_telo").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(orkgen, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
		
		case 19:
		transform.GetComponent<OgrInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer ogr = transform.FindChild("Ogr").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(ogr, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
		
		case 20:
		transform.GetComponent<PantherInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer panther = transform.FindChild(@"armature").transform.FindChild("tiger").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMatTigers(panther, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
		
		case 21:
		transform.GetComponent<TigerInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer tiger = transform.FindChild(@"armature").transform.FindChild("tiger").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMatTigers(tiger, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 22:
		transform.GetComponent<PigInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer feralpig = transform.FindChild(@"armature").transform.FindChild("feral_pig").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(feralpig, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
		
		case 23:
		transform.GetComponent<PigBigInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer pigbig = transform.FindChild("prase").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(pigbig, oldSkinedMat.shader, oldSkinedMat.mainTexture);
		break;
			
		case 24:
		transform.GetComponent<LohNesInit>().enabled = true;
		UnFreezeEnemy();
		SkinnedMeshRenderer water = transform.FindChild("WaterDragon").GetComponent<SkinnedMeshRenderer>();
		FrostBoltMat(water,oldSkinedMat.shader, oldSkinedMat.mainTexture);
			break;
		}
	}
	
	/// <summary>
	/// Reverses FreezeEnemy and also lifts the enemy 0.2 units along world Y before turning the
	/// controllers back on.
	/// </summary>
	public void UnFreezeEnemy()
	{
		animation.Stop();

		transform.position = new Vector3(transform.position.x,transform.position.y+0.2f,transform.position.z);
		transform.GetComponent<enemyActCtrl>().enabled = true;
		transform.GetComponent<enemyMotor>().enabled = true;
		
		
		// Runs only when the last FrostBoltEffectOn call had false. It looks up one object by name
		// across the whole scene, plays its frosting clip backwards at double speed, and destroys
		// that object's root after 2 seconds.
		if(!iceArrow)
		{
			Transform eff =  GameObject.Find("Effect(Clone)").transform.FindChild("Ledenice");
			eff.animation["frosting"].speed = -2;
			eff.animation.Play("frosting");
			Destroy(eff.root.gameObject, 2f);

		}	
	}
	
	/// <summary>
	/// Replaces the renderer's single material with a fresh one built from the given shader and
	/// texture. It serves both to apply frost and to restore the captured look.
	/// </summary>
	void FrostBoltMat(SkinnedMeshRenderer skinRenderer, Shader shade, Texture tex)
	{
		Material mat = new Material(shade);
		mat.mainTexture = tex;
		skinRenderer.material = mat;
	}
	
	/// <summary>
	/// Variant for two-slot renderers: slot 0 is copied back unchanged and only slot 1 receives the
	/// new material.
	/// </summary>
	void FrostBoltMatTigers(SkinnedMeshRenderer skinRenderer, Shader shade, Texture tex)
	{
		Material mat = new Material(shade);
		mat.mainTexture = tex;
		
		Material[] mm = new Material[2];
		mm[0] = skinRenderer.materials[0];
		mm[1] = mat;
		skinRenderer.materials = mm;
	}
	
	
	
	/// <summary>
	/// Armor-scaled damage used by melee hits and every elemental tick. Each call also shows the
	/// hit effect for 2 seconds and runs the death check.
	/// </summary>
	public void DamageFromAttacker(int AttackerAttack)
	{
		if(creatureId == -1) {
			creatureId = GetCreatureId();
		}
		// Creature id 24 takes nothing through this path: no damage, no hit effect and no death
		// check. That includes fire and poison ticks and the direct hit of elemental arrows.
		if(creatureId!=24)
		{
			// damage = A + A*(A - ArmorRating)*0.05. With A = 10 and armor 4 it gives 10 +
			// 10*6*0.05 = 13. With armor 40 it gives 10 - 15 = -5, which the next check ignores.
			// The cast truncates, so 50 - 13.5 leaves 36.
			double damage = (double) (AttackerAttack + AttackerAttack*(((double)AttackerAttack - ArmorRating))*0.05);
			if(damage > 0)
			{
				VitalityPoints = (int)(VitalityPoints - damage);
			}
			
			// The hit effect is created once under MagicTargetPoint and then only re-enabled, so
			// repeated hits reuse one object.
			if(enemyBlood == null)
			{
				enemyBlood = Instantiate(Resources.Load("Prefabs/Hit enemy"),transform.FindChild("MagicTargetPoint").position, Quaternion.identity) as GameObject;
				enemyBlood.transform.parent = transform.FindChild("MagicTargetPoint");
			}
			else enemyBlood.SetActive(true);
			Invoke("HideEnemyBlood",2f);
			Death();
		}
	}
	
	/// <summary>
	/// Arrow damage is subtracted as given, with no armor term and no creature 24 exclusion. The
	/// counter check runs before the death check.
	/// </summary>
	public void DamageFromArrow(int AttackerAttack)
	{
		arrowHitCounter++;
			VitalityPoints = VitalityPoints - AttackerAttack;
		if(enemyBlood == null)
		{
			enemyBlood = Instantiate(Resources.Load("Prefabs/Hit enemy"),transform.FindChild("MagicTargetPoint").position, Quaternion.identity) as GameObject;
			enemyBlood.transform.parent = transform.FindChild("MagicTargetPoint");
		}
		else enemyBlood.SetActive(true);
		Invoke("HideEnemyBlood", 2f);
		CheckArrowCounter();
		Death();
	}
	
	/// <summary>
	/// Scheduled 2 seconds after each hit to switch the reused hit effect off.
	/// </summary>
	void HideEnemyBlood()
	{
		enemyBlood.SetActive(false);
	}
	
	
	/// <summary>
	/// Fire arrow: direct hit through the armor formula, then a burn that ticks until
	/// StopFireEffect clears fireArrow.
	/// </summary>
	public void FireArrowEffect(int damage)
	{
		// добавляем счётчик попаданий
		arrowHitCounter++;
		// вычисляем урон от дополнительной анимации от стрелы
		DamageFromAttacker(damage);
		// указываем что находится под действием огня
		fireArrow= true;
		// Overwrites the increment above, so any burst point up to 15 is met at the checks below.
		arrowHitCounter = 15;
		
		// загружаем компонент анимации, для наигрыша анимации горения
		if(arrow_FireEffect == null)
			{
				// After StopFireEffect destroys this object, the reference compares equal to null
				// in Unity, so the next fire hit instantiates a fresh one.
				arrow_FireEffect = Instantiate(Resources.Load(ItemPrefabPaths.ARROW_FIRE_HIT),transform.FindChild("MagicTargetPoint").position, Quaternion.identity) as GameObject;
				arrow_FireEffect.transform.parent = transform.FindChild("MagicTargetPoint");
			}
			else arrow_FireEffect.SetActive(true);

			// иммитируем горение
			CancelInvoke("StopFireEffect");
			// Cancelling first means each new fire hit restarts the 4-second burn from now.
			Invoke("StopFireEffect",4f);
			
			// запускаем периодический урон от огня
			StopCoroutine("FireArrowEffectDamage");
			// Stopping by name before starting keeps a single damage loop running per enemy.
			StartCoroutine("FireArrowEffectDamage");
		
		// проверяем, достаточно ли мы наносим урона для броста
			CheckArrowCounter();
			CheckArrowCounter();
			Death();
			
	}
	
	/// <summary>
	/// Ice arrow: freeze first, then schedule the thaw 4 seconds out, replacing any thaw still
	/// pending, and only then apply the direct damage.
	/// </summary>
	public void IceArrowEffect(int damage)
	{
		arrowHitCounter++;
		iceArrow = true;
		FrostBoltEffectOn(true);
		CancelInvoke("FrostBoltEffectOff");
		Invoke("FrostBoltEffectOff",4f);
		DamageFromAttacker(damage);
		// Same override as the fire arrow: the counter becomes 15 whatever it held.
		arrowHitCounter = 15;

		GameObject iceAP = (GameObject)Instantiate(Resources.Load(ItemPrefabPaths.ARROW_ICE_HIT), transform.FindChild("MagicTargetPoint").position, Quaternion.identity);
		// The ice hit effect is not reused; each hit spawns its own copy and destroys it after 1.5
		// seconds.
		Destroy(iceAP, 1.5f);

		CheckArrowCounter();
		Death();
	
	}
	
	/// <summary>
	/// Poison arrow: direct hit, then damage ticks for 3 seconds, with the same restart-on-rehit
	/// pattern as fire.
	/// </summary>
	public void PoisonArrowEffect(int damage)
	{
	arrowHitCounter++;
		
			DamageFromAttacker(damage);
			
			poisonArrow= true;
			

		arrowHitCounter = 15; 
		if(arrow_Poisonffect == null)
			{
				arrow_Poisonffect = Instantiate(Resources.Load(ItemPrefabPaths.ARROW_POISON_HIT),transform.FindChild("MagicTargetPoint").position, Quaternion.identity) as GameObject;
				arrow_Poisonffect.transform.parent = transform.FindChild("MagicTargetPoint");
			}
			else arrow_Poisonffect.SetActive(true);

		
			CancelInvoke("StopPoisonEffect");
			Invoke("StopPoisonEffect",3f);
			StopCoroutine("PoisonArrowEffectDamage");
			StartCoroutine("PoisonArrowEffectDamage");
			
		CheckArrowCounter();
		CheckArrowCounter();
		Death();
	}
	
	/// <summary>
	/// The first tick lands at once, then one every 0.5 seconds while the flag holds, about 8 ticks
	/// over the 4-second burn. Each tick goes through the armor formula: 4 points become 4.8 at
	/// armor 0, and nothing at armor 24 or more.
	/// </summary>
	IEnumerator FireArrowEffectDamage()
	{
		while(fireArrow)
		{
			DamageFromAttacker(4);
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	/// <summary>
	/// Clearing the flag ends the coroutine at its next loop test; the effect object is destroyed
	/// rather than hidden.
	/// </summary>
	void StopFireEffect()
	{
		fireArrow = false;
		Destroy(arrow_FireEffect);
	}
	
	/// <summary>
	/// 5 points every 0.8 seconds, starting at once. That gives ticks at 0, 0.8, 1.6 and 2.4
	/// seconds before the 3-second stop, each passing through the armor formula.
	/// </summary>
	IEnumerator PoisonArrowEffectDamage()
	{
		while(poisonArrow)
		{
			DamageFromAttacker(5);
			yield return new WaitForSeconds(0.8f);
		}
	}

	void StopPoisonEffect()
	{
		poisonArrow = false;
		Destroy(arrow_Poisonffect);
	}
	
	/// <summary>
	/// When the hit count reaches the burst point, this calls StartFight on the behaviour script
	/// for this enemy's kind, so the enemy switches into fighting.
	/// </summary>
	void CheckArrowCounter()
	{
		if(characterBurstPoint <= arrowHitCounter)
		{
			// Uses the same id-to-script mapping as the freeze switches. Branch 24 only fetches
			// the component.
			switch (enemyID)
			{
			case 0:
				transform.GetComponent<OrcInit>().StartFight();
				break;

			case 1:
				transform.GetComponent<ShamanInit>().StartFight();
				break;
			case 2:
				transform.GetComponent<OrcBowman>().StartFight();
				break;
			case 3:
				transform.GetComponent<WolfInit>().StartFight();
				break;
			case 4:
				transform.GetComponent<SkeletorInit>().StartFight();
				break;
			case 5:
				transform.GetComponent<WolfWhite>().StartFight();
				break;
			case 6:
				transform.GetComponent<SkeletonGeneralInit>().StartFight();
				break;
			case 7:
				transform.GetComponent<SpiderBlack>().StartFight();
				break;
			case 8:
				transform.GetComponent<SpiderRed>().StartFight();
				break;
			case 9:
				transform.GetComponent<SpiderBlue>().StartFight();
				break;
			case 10:
				transform.GetComponent<SkeletonGhost>().StartFight();
				break;
			case 11:
				transform.GetComponent<SpiderBlackBoss>().StartFight();
				break;
			case 12:
				transform.GetComponent<UndeadWraith>().StartFight();
				break;
			case 13:
				transform.GetComponent<UndeadChampionWraith>().StartFight();
				break;
			case 14:
				transform.GetComponent<WolfWhite>().StartFight();
				break;
			case 15:
				transform.GetComponent<SkeletorInit>().StartFight();
				break;
			case 16:
				transform.GetComponent<OrcBowman>().StartFight();
				break;
			case 17:
				transform.GetComponent<WolfInit>().StartFight();
				break;
			case 18:
				transform.GetComponent<OrcGeneralInit>().StartFight();
				break;
			case 19:
				transform.GetComponent<OgrInit>().StartFight();
				break;
			case 20:
				transform.GetComponent<PantherInit>().StartFight();
				break;
			case 21:
				transform.GetComponent<TigerInit>().StartFight();
				break;
			case 22:
				transform.GetComponent<PigInit>().StartFight();
				break;
			case 23:
				transform.GetComponent<PigBigInit>().StartFight();
				break;
			case 24:
				transform.GetComponent<LohNesInit>();
				break;
			}
			
		}
	}
	
	/// <summary>
	/// Magic damage ignores armor and creature id and goes straight to the death check.
	/// </summary>
	public void DamageFromThunderbolt(int magicDamage)
	{
		VitalityPoints = VitalityPoints - magicDamage;
		Death();
	}
	
	
	/// <summary>
	/// Writes both pools directly. Death is not called here, so the dead flag keeps its value until
	/// the next damage or death check.
	/// </summary>
	public void SetFromLoadGame(int astralPoint, int vitalityPoint){
		VitalityPoints = vitalityPoint;
		AstralPoints = astralPoint;
	}
		
	public bool UnitIsDead()
	{
		return dead;
	}
	/// <summary>
	/// Called after every damage path. Hit points at or below zero are clamped to 0; the teardown
	/// inside runs only on the first such call.
	/// </summary>
	public void Death()
	{
		if (VitalityPoints <= 0){
			
			VitalityPoints = 0;
			// Teardown: spawns a 2-second death effect, disables movement and the character
			// controller, plays Death and holds its last frame, and unmutes the main camera's
			// audio source.
			if(!dead) {
				GameObject deadAp = (GameObject)Instantiate(Resources.Load(@"Prefabs/Smrt Enemy"), transform.position, transform.rotation);
				Destroy(deadAp, 2f);
			
				transform.GetComponent<enemyMotor>().enabled = false;
				transform.GetComponent<CharacterController>().enabled = false;
				animation.Play("Death");
				animation.wrapMode = WrapMode.ClampForever;
			
				AudioSource a = Camera.main.transform.GetComponent<AudioSource>();
				a.mute = false;
				// Set before the collision and hero calls below, so any check of UnitIsDead made
				// during them already reports true.
				dead = true;
				EnemyCollision ef = GetComponentInChildren<EnemyCollision>();
				if(ef != null) {
					ef.SetDead();
				}
				transform.FindChild("FightCollider").gameObject.SetActive(false);
				// Requires an object tagged Hero with a HeroCollision child; the hero is told
				// which enemy died. CreateOnGround then runs on this enemy's
				// InstantiateCollOnGround.
				GameObject.FindGameObjectWithTag("Hero").GetComponentInChildren<HeroCollision>().FreeHeroWhenDead(gameObject);
				transform.GetComponent<InstantiateCollOnGround>().CreateOnGround();
			}
			
		}
		else if(dead) 
		{
			dead = false;
		}
	}
}
