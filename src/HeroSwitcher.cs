/*
 * Hooks a hero object up to the shared equipment loaders and turns on its gameplay components.
 * SetVisible either destroys the object when hidden or passes the hero type on to SetEquipment.
 * SetEquipment first enables this object's components. It then has PlaseOfCollControlers position
 * its four loaders and gives each loader its attachment points, vest renderers, mesh and
 * materials. SetStartArmor is called only once the armor loader holds all of this hero's data, and
 * the bow loader gets its HeroController last.
 */
using UnityEngine;

public class HeroSwitcher : MonoBehaviour {

	public GameObject torsoHero;

	public GameObject leftHero;

	public GameObject rightHero;

	public GameObject bowPos;

	public GameObject rightMagicHero;

	private bool visible=true;

	public GameObject tobolac;

	/// <summary>
	/// Five vest renderers; slots 3 and 4 are handed to the armor loader only when the hero type is
	/// not 2.
	/// </summary>
	public SkinnedMeshRenderer[] prsluci = new SkinnedMeshRenderer[5]; 

	public Material[] herojMaterials=new Material[3];

	public SkinnedMeshRenderer herojMesh=new SkinnedMeshRenderer();

	public void SetVisible(bool flag,int tip)
	{
		visible = flag;

		if(!visible)
		{
			// Hiding is final: the whole hero object is destroyed rather than deactivated.
			Destroy(gameObject);
		}
		else
		{
			SetEquipment(tip);
		}
	}

	public void SetEquipment(int tip)
	{
		SetOtherComponents();

		// The loaders are positioned before any hero-specific field is assigned on them.
		PlaseOfCollControlers.SetPositionOfWeaponLoaders();
		PlaseOfCollControlers.SetPositionOfArmorLoaders();
		PlaseOfCollControlers.SetPositionOfShieldLoaders();
		PlaseOfCollControlers.SetPositionOfBowLoaders();

		//wl
		PlaseOfCollControlers.weaponLoader.HeroMagicHand=rightMagicHero;
		PlaseOfCollControlers.weaponLoader.RightHand=rightHero;
		//al
		PlaseOfCollControlers.armorLoader.Torso=torsoHero;
		PlaseOfCollControlers.armorLoader.heroType=tip;
		PlaseOfCollControlers.armorLoader.prsluci[0]=prsluci[0];
		PlaseOfCollControlers.armorLoader.prsluci[1]=prsluci[1];
		PlaseOfCollControlers.armorLoader.prsluci[2]=prsluci[2];

		// For type 2, only the first three vest renderers are passed, and this call leaves slots 3
		// and 4 of the armor loader as they were.
		if(tip!=2)
		{
			PlaseOfCollControlers.armorLoader.prsluci[3]=prsluci[3];
			PlaseOfCollControlers.armorLoader.prsluci[4]=prsluci[4];
		}
		PlaseOfCollControlers.armorLoader.herojMesh=herojMesh;
		PlaseOfCollControlers.armorLoader.herojMaterials=herojMaterials;
		PlaseOfCollControlers.shieldLoader.LeftHand=leftHero;
		// Runs after torso, hero type, vests, mesh and materials are assigned, so the starting
		// armor is built from this hero's data.
		PlaseOfCollControlers.armorLoader.SetStartArmor();
		PlaseOfCollControlers.bowLoader.Tobolac=tobolac;
		PlaseOfCollControlers.bowLoader.BowPlace=bowPos;
		PlaseOfCollControlers.bowLoader.SetHController(transform.GetComponent<HeroController>());
	}

	private void SetOtherComponents()
	{
		// Each of these components must exist on the hero object; a missing one makes GetComponent
		// return null and the assignment throw.
		gameObject.GetComponent<HeroController>().enabled=true;
		gameObject.GetComponent<HeroInit>().enabled=true;
		gameObject.GetComponent<CharacterController>().enabled=true;
		gameObject.GetComponent<AudioSource>().enabled=true;
		gameObject.GetComponent<HeroKeys>().enabled=true;
		gameObject.GetComponent<HeroDead>().enabled=true;
		gameObject.GetComponent<HeroExperience>().enabled=true;
		gameObject.GetComponent<ForCamera>().enabled=true;
	}
}
