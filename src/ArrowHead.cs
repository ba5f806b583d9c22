/*
 * Applies an arrow's hit once SetDamagePoints has stored its damage, hit flag and tip type and
 * turned on the matching tip object. On an enemy, an arrow that hits can play a cached sound,
 * sends damage through the enemy root's UnitStat according to tip type, and destroys itself. On a
 * target it notifies the parent and removes the target.
 */
using UnityEngine;

public class ArrowHead : MonoBehaviour {
	
	private int arrowType;
	private CameraAudio cameraAudio;
	
	public GameObject fireArrow;
	public GameObject iceArrow;
	public GameObject poisonArrow;
	
	private int damageToEnemy;
	private bool hited;
	
	void Awake()
	{
		cameraAudio = Camera.main.GetComponent<CameraAudio>();
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Enemy")
		{
			// An arrow that missed passes through enemies with no sound, no damage and no
			// destruction.
			if(hited)
			{			
				if(cameraAudio.soundEffectsON)
				{
					AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "ArrowHit");
					if(clip == null)
					{
						clip = (AudioClip)Resources.Load(ItemPrefabPaths.ARROW_HIT);
						cameraAudio.clips.Add(clip);
					}
					AudioSource.PlayClipAtPoint(clip, transform.position, audio.volume);
				}
				// Tip 1 is fire, 2 ice and 3 poison; any other value, including the default 0,
				// deals plain damage.
				switch (arrowType) {
				case 1:
					other.transform.root.GetComponent<UnitStat>().FireArrowEffect(damageToEnemy);
					break;
				case 2:
					other.transform.root.GetComponent<UnitStat>().IceArrowEffect(damageToEnemy);
					break;
				case 3:
					other.transform.root.GetComponent<UnitStat>().PoisonArrowEffect(damageToEnemy);
					break;
				default:
					other.transform.root.GetComponent<UnitStat>().DamageFromArrow(damageToEnemy);
					break;
			}
				Destroy(gameObject, 0.01f);
			}
		}
		else if(other.tag == "Target")
		{
			other.transform.parent.GetComponent<TargetLevel1>().CheckDead();
			Destroy(other.gameObject);
		}
	}
	
	public void SetDamagePoints(int damage, bool hitOrNot, int tip)
	{
		damageToEnemy = damage;
		hited = hitOrNot;
		arrowType = tip;
		
		switch (arrowType) {
		case 1:
			fireArrow.SetActive(true);
			break;
		case 2:
			iceArrow.SetActive(true);
			break;
		case 3:
			poisonArrow.SetActive(true);
			break;
		default:
			break;
		}
	}
}
