/*
 * Rewards the hero once the targets under this object are gone.
 */
using UnityEngine;

public class TargetLevel1 : MonoBehaviour
{
	private int counter;

	//one for every level
	//called animator
	public void CheckDead()
	{
		counter ++;
		// Once a single child remains, this raises the hero's strength, shows a 2-second notice
		// and adds bonus experience. It then destroys this object, so the reward is given only
		// once.
		if(transform.GetChildCount() == 1)
		{
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseStrength();
			Camera.main.GetComponent<Hud>().Notification
				(LanguageManager.Instance.GetTextValue("nf_you_increase_your_strenght"),2f);
			HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.BONUS400_EXP);
			Destroy(this.gameObject);
		}
	}

}
