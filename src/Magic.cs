using UnityEngine;


/// <summary>
/// 	EN: This class define a Magic or a Skill
/// 	FR: Cette classe defini un skill ou un magie.
/// </summary>
public class Magic{
	public int id;
	public string nameOfMagic;
	public bool unLocked = false;
	public int manaCost;
	public Texture2D icon;
	public bool isSkillInProgress = false;
	
}
