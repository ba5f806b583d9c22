/*
 * Draws quick skills as a column of buttons on the right screen edge unless in the inventory; a
 * click has the Hero's HeroInit cast that skill by id.
 */
using UnityEngine;

public class Btn : MonoBehaviour {

	//touch
	public GUIStyle attackStyle;
	public GUIStyle tempSkillStyle;

	private bool InInventory = false;
	private GameObject Hero;

	public Texture2D skillTempTex;

	public Texture2D ttexture;
	private Skills skillsObj;

	private int x;
	
	void Awake()
	{
		skillsObj = transform.GetComponent<Skills>();

		if(!Hero)
		{
			Hero = GameObject.Find("Hero");
		}
	}

	public void SetInInventory(bool TInInventory)
	{
		InInventory = TInInventory;
	}
	
	void OnGUI()
	{
		if(!InInventory)
		{
			// x counts only drawn skills, so null slots leave no gap: the third non-null skill
			// sits at y = 2*70+10 = 150.
			x = 0;
			foreach(Magic i in skillsObj.GetQuickSkillsArray())
			{
				if(i != null)
				{
					Texture2D tex = i.icon;

					if(GUI.Button(new Rect(Screen.width - 90,x*70+10,70,70),tex,tempSkillStyle))
					{
						if(!i.isSkillInProgress)
							Hero.GetComponent<HeroInit>().CastSpell(i.id);
					}

					x++;
				}
			}
		}
	}


	bool drvece = false;
	bool teren = false;
	bool enemy = false;

	/// <summary>
	/// Sets or clears layer 10 (bit value 1024) in this camera's culling mask from drvece; Teren
	/// and Enemy do the same for layers 8 and 11.
	/// </summary>
	void Drvece()
	{
		if(drvece)
			this.camera.cullingMask |= 1 << 10;
		else
			this.camera.cullingMask &= ~(1 << 10);
	}

	void Teren()
	{
		if(teren)
			this.camera.cullingMask |= 1 << 8;
		else
			this.camera.cullingMask &= ~(1 << 8);
	}

	void Enemy()
	{
		if(enemy)
			this.camera.cullingMask |= 1 << 11;
		else
			this.camera.cullingMask &= ~(1 << 11);
	}

}
