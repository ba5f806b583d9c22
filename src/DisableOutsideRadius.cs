using UnityEngine;

// Sits on the "ViewEnemy" (or "View") child of an enemy or a quest group. While the hero is
// farther than radius, the AI scripts under the owner sleep: their Init script and motor are off.
// When the hero comes within radius they wake again.
public class DisableOutsideRadius : MonoBehaviour
{
	public float radius = 40.0f;

	private Transform hero;
	private bool asleep = false;

	void Update()
	{
		if (hero == null)
		{
			GameObject h = HelpFunctions.ReturnHeroFromGSave();
			if (h == null)
				return;
			hero = h.transform;
		}

		bool outside = Vector3.Distance(transform.position, hero.position) > radius;
		if (outside && !asleep)
			DisableEnemy();
		else if (!outside && asleep)
			EnableEnemy();
	}

	public void DisableEnemy()
	{
		asleep = true;
		SetAI(false);
	}

	void EnableEnemy()
	{
		asleep = false;
		SetAI(true);
	}

	void SetAI(bool on)
	{
		GameObject owner = transform.parent != null ? transform.parent.gameObject : gameObject;
		// the enemy kind's own script (OrcInit, WolfInit ...), not the stats that take the hits
		foreach (Stats s in owner.GetComponentsInChildren<Stats>())
		{
			if (!(s is UnitStat) && !(s is UnitStatLohNes) && !(s is UnitStatHero))
				s.enabled = on;
		}
		// the Init script turns its motor on again when it needs it
		if (!on)
		{
			foreach (enemyMotor m in owner.GetComponentsInChildren<enemyMotor>())
				m.enabled = false;
		}
	}
}
