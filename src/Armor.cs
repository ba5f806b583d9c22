/*
 * Holds an armour's name, rating and price, which subclasses fill in on Awake, and passes them on.
 * LoadToCurCollect labels the CurCollect component on the same GameObject as armor. Load sends the
 * name and rating to the shared armorLoader of PlaseOfCollControlers.
 */
using UnityEngine;

public class Armor : MonoBehaviour {

	/// <summary>
	/// These fields are public, so Unity serializes them, but a subclass's Awake overwrites any
	/// value set in the Inspector.
	/// </summary>
	public string Name;
	public int ArmorRating;
	public int Price;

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
		transform.GetComponent<CurCollect>().SetType("Armor");
	}
	
	public void LoadToCurCollect()
	{
		SetNameTOCurCollect();
		SetTypeTOCurCollect();
	}
	
	/// <summary>
	/// загрузка доспехов на сцену, если они были взяты
	/// </summary>
	public void Load(){
		// This must run before the two setters below read armorLoader.
		PlaseOfCollControlers.SetPositionOfArmorLoaders();
		SetName();
		SetArmorRating();
	}
	/// <summary>
	/// установка названия доспехов для героя
	/// </summary>
	public void SetName(){
		PlaseOfCollControlers.armorLoader.SetArmorName(Name);
	}
	/// <summary>
	/// установка рейтинга доспехов для героя
	/// </summary>
	public void SetArmorRating(){
		PlaseOfCollControlers.armorLoader.SetArmorRating(ArmorRating);
	}
	/// <summary>
	/// возвращает рейтинг доспехов
	/// </summary>
	/// <returns>
	/// рейтинг доспехов
	/// </returns>
	public int GetArmorRating()
	{
		return ArmorRating;
	}
	/// <summary>
	/// возвращает название доспехов
	/// </summary>
	/// <returns>
	/// название доспехов
	/// </returns>
	public string GetName(){
		return Name;
	}

}
