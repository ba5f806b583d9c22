/*
 * Base class for bows. Subclasses fill the protected stats and rig references on Awake, and this
 * class passes them on. LoadToCurCollect labels the CurCollect component on the same GameObject as
 * a bow. Load sends the name, damage, both modifiers and type through
 * PlaseOfCollControlers.bowLoader, then hands the string and elbow rig to the HeroController on
 * the hierarchy root. The getters read the same fields, so they show SetUp's values only after
 * Awake has run.
 */
using UnityEngine;

public class Bow : MonoBehaviour {

	/// <summary>
	/// The rig references are protected, so Unity does not serialize them, and subclasses copy them
	/// in from their own public fields.
	/// </summary>
	protected GameObject bowString;
	protected GameObject defaultStringPoz;
	protected Transform bowElbowDown;
	protected Transform bowElbowUp;
	protected int bowType;
	protected string Name;
	protected int attack;
	protected int Price;
	// [first] - attack bonus, [second] - defence bonus
	protected int[] WM = new int[2];
	
	public int GetPrice()
	{
		return Price;
	}


	public void SetNameTOCurCollect()
	{
		transform.GetComponent<CurCollect>().SetName(Name);
	}
	
	public void SetTypeTOCurCollect()
	{
		transform.GetComponent<CurCollect>().SetType("Bow");
	}
	
	public void LoadToCurCollect()
	{
		SetNameTOCurCollect();
		SetTypeTOCurCollect();
	}
	/// <summary>
	/// загрузка лука на сцену, если он был взят
	/// </summary>
	public void Load(){
		// This must run before bowLoader is dereferenced below.
		PlaseOfCollControlers.SetPositionOfBowLoaders();
		SetName();
		SetBowAttack();
		SetBowAttackModifier();
		SetBowDefenceModifier();
		SetBowType();
		// This is the last step, and the only one that goes to the hero rather than to bowLoader.
		SetToHeroController();
	}
	/// <summary>
	/// установка имени для лука для героя
	/// </summary>
	public void SetName(){
		PlaseOfCollControlers.bowLoader.SetBowName(Name);
	}
	/// <summary>
	/// установка урона для лука для героя
	/// </summary>
	public void SetBowAttack(){
		PlaseOfCollControlers.bowLoader.SetBowAttack(attack);
	}
	/// <summary>
	/// установка боевого модификатора для лука для героя
	/// </summary>
	public void SetBowAttackModifier(){
		PlaseOfCollControlers.bowLoader.SetBowAttackModifier(WM[0]);
	}
	/// <summary>
	/// установка оборонительного модификатора для лука для героя
	/// </summary>
	public void SetBowDefenceModifier(){
		PlaseOfCollControlers.bowLoader.SetBowDefenceModifier(WM[1]);
	}
	/// <summary>
	/// установка типа лука для героя
	/// </summary>
	public void SetBowType(){
		PlaseOfCollControlers.bowLoader.SetBowType(bowType);
	}
	/// <summary>
	/// возвращает урон лука
	/// </summary>
	/// <returns>
	/// урон лука
	/// </returns>
	public int GetBowAttack(){
		return attack;
	}
	/// <summary>
	/// возвращает боевой модификатора лука
	/// </summary>
	/// <returns>
	/// боевой модификатор лука
	/// </returns>
	public int GetBowAttackModifier(){
		return WM[0];
	}

	/// <summary>
	/// возвращает оборонительный модификатор лука
	/// </summary>
	/// <returns>
	/// оборонительный модификатор лука
	/// </returns>
	public int GetBowDefenceModifier(){
		return WM[1];
	}
	/// <summary>
	/// возвращает тип лука
	/// </summary>
	/// <returns>
	/// тип лука
	/// </returns>
	public int GetBowType(){
		return bowType;
	}
	/// <summary>
	/// возвращает название лука
	/// </summary>
	/// <returns>
	/// название лука
	/// </returns>
	public string GetName(){
		return Name;
	}

	public void SetToHeroController(){
		// transform.root is the topmost parent, so the bow must sit under a hierarchy whose root
		// carries a HeroController; otherwise GetComponent returns null and this call throws.
		transform.root.GetComponent<HeroController>().SetBowParams(bowString, defaultStringPoz, bowElbowDown, bowElbowUp, bowType);
	}
}
