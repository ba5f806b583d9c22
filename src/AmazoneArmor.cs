/// <summary>
/// Armor that sets its name, rating 5 and shop price on Awake.
/// </summary>
public class AmazoneArmor : Armor 
{
	public AmazoneArmor ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "AmazoneArmor";
		ArmorRating = 5;
		Price = CollectableConsts.ARMOR_AMAZONEARMOR;
	}
}
