/// <summary>
/// Plain data holder with three item strings and an on-hero flag, no behavior.
/// </summary>
public class CurentCollected 
{	
	public string CollectPerabName;
	public string nameOfItem;
	public string typeOfItem;
	public bool onHero;
}
