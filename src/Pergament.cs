/*
 * A floating scroll pickup that grants one spell when the hero touches it. Update spins it and
 * bobs it between levUp above and levDown below the height it had at Start. SetMagic raises the
 * flag matching a spell name and passes the name on to CurCollect. On contact with a hero,
 * OnTriggerEnter adds the component for the first raised flag, sets it up, unlocks its skill id
 * through Skills and shows a HUD notice, then destroys the scroll. Hud and Skills come from the
 * main camera in Awake.
 */
using UnityEngine;

public class Pergament : MonoBehaviour {
	
	/// <summary>
	/// Spell flags; more than one may be true, but contact grants only the first true one, in the
	/// order declared here.
	/// </summary>
	public bool irdionBlessing;
	public bool frostBolt;
	public bool thunderbolt;
	public bool paralysisStiffAsStone;
	public bool irdionHammer;
	public bool yarsWill;
	public bool yarsPath;
	public bool devineTouch;
	public bool storm;
	public bool yarsWrath;
	public float rotateSpeed = 0.1f;
	private float pivotY;		//always save the pivot
	private float levUp = 0.4f;		//+ means above pivot
	private float levDown = 0.2f;		//- means below pivot
	private bool up = true;		//oscillate up and down true/false
	private Hud hud;private Skills skills;
	private void Awake()
	{
		// Needs a main camera that carries both Hud and Skills before any pickup happens.
		hud=Camera.main.transform.GetComponent<Hud>();skills=Camera.main.transform.GetComponent<Skills>();
	}

	void Start () {
		// Recorded once, so the bob range stays tied to the spawn height.
		pivotY = transform.position.y;
		
	}

	// Update is called once per frame
	void Update () {
		// Spins about its own up axis at 300 degrees per second, regardless of frame rate.
		transform.Rotate(Vector3.up * Time.deltaTime * 300);
		
		// Bobbing at 0.1 units per second: the first rise from the pivot to 0.4 above takes about
		// 4 seconds, and each later swing across the 0.6 span between +0.4 and -0.2 takes about 6
		// seconds.
		if(up)
		{
			//move up to the pivot
			if(transform.position.y - pivotY < levUp)
			{
				transform.Translate(Vector3.up * 0.1f * Time.deltaTime);
			}
			else
			{
				// The direction flips on the first frame at or past the limit, so the offset can
				// pass the limit by up to one frame's step.
				up = false;
			}
		}
		else
		{
			//move down to the pivot
			if(transform.position.y - pivotY > (-1)*levDown)
			{
				transform.Translate((-1)*Vector3.up * 0.1f *Time.deltaTime);
			}
			else
			{
				up = true;
			}
		}
		
	}
	
	/// <summary>
	/// The name must match one of the ten case strings exactly; an unknown name sets no flag but is
	/// still passed on to CurCollect.
	/// </summary>
	public void SetMagic(string name)
	{
		switch(name)
		{
		case "IrdionBlessing":
			irdionBlessing = true;
			break;
		case "FrostBolt":
			frostBolt = true;
			break;
		case "Thunderbolt":
			thunderbolt = true;
			break;
		case "ParalysisStiffAsStone":
			paralysisStiffAsStone = true;
			break;
		case "IrdionHammer":
			irdionHammer = true;
			break;
		case "YarsWill":
			yarsWill = true;
			break;
		case "YarsPath":
			yarsPath = true;
			break;
		case "DevineTouch":
			devineTouch = true;
			break;
		case "Storm":
			storm = true;
			break;
		case "YarsWrath":
			yarsWrath = true;
			break;

		}

		// Needs a CurCollect component on the scroll itself.
		transform.GetComponent<CurCollect>().SetName(name);


	}

	void OnTriggerEnter(Collider other)
	{
		// The tag is checked on the collider's own transform, not its root as the other triggers
		// do.
		if(other.transform.tag == "Hero")
		{
			if(irdionBlessing)
			{
				// The spell component is added to the scroll object, then SetUp is called before
				// its id is read for unlocking.
				IrdionBlessing irdionBlessing = gameObject.AddComponent<IrdionBlessing>();
				irdionBlessing.SetUp();
				int i=irdionBlessing.GetId();
				skills.UnlockSkill(i);
				// Notice text is the localized prefix, a newline, then the spell's fixed English
				// display name, shown for 3 seconds.
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") +
				 "\n" + "Irdion Blessing",3f);
			}
			else if(frostBolt)
			{
				FrostBolt frostBolt = gameObject.AddComponent<FrostBolt>();
				frostBolt.SetUp();
				int i=frostBolt.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") +
				 "\n" + "Frost Bolt",3f);
			}
			else if(thunderbolt)
			{
				Thunderbolt thunderbolt = gameObject.AddComponent<Thunderbolt>();
				thunderbolt.SetUp();
				int i=thunderbolt.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") + 
				 "\n" + "Thunderbolt",3f);
			}
			else if(paralysisStiffAsStone)
			{
				ParalysisStiffAsStone paralysisStiffAsStone = gameObject.AddComponent<ParalysisStiffAsStone>();
				paralysisStiffAsStone.SetUp();
				int i=paralysisStiffAsStone.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") + 
				 "\n" + "Paralysis Stiff As Stone",3f);
			}
			else if(irdionHammer)
			{
				IrdionHammer irdionHammer = gameObject.AddComponent<IrdionHammer>();
				irdionHammer.SetUp();
				int i=irdionHammer.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") + 
				 "\n" + "Irdion Hammer",3f);
			}
			else if(yarsWill)
			{
				YarsWill yarsWill = gameObject.AddComponent<YarsWill>();
				yarsWill.SetUp();
				int i=yarsWill.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") + 
				 "\n" + "Yars Will",3f);
			}
			else if(yarsPath)
			{
				YarsPath yarsPath = gameObject.AddComponent<YarsPath>();
				yarsPath.SetUp();
				int i=yarsPath.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") + 
				 "\n" + "Yars Path",3f);
			}
			else if(devineTouch)
			{
				DevineTouch devineTouch = gameObject.AddComponent<DevineTouch>();
				devineTouch.SetUp();
				int i=devineTouch.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") + 
				 "\n" + "Devine Touch",3f);
			}
			else if(storm)
			{
				Storm storm = gameObject.AddComponent<Storm>();
				storm.SetUp();
				int i=storm.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") + 
				 "\n" + "Storm",3f);
			}
			else if(yarsWrath)
			{
				YarsWrath yarsWrath = gameObject.AddComponent<YarsWrath>();
				yarsWrath.SetUp();
				int i=yarsWrath.GetId();
				skills.UnlockSkill(i);
				hud.Notification(LanguageManager.Instance.GetTextValue("MAGIC_GIVEN") + 
				 "\n" + "Yars Wrath",3f);
			}

			// Any hero contact destroys the scroll, even when no flag is set and nothing was
			// granted.
			Destroy(gameObject);
		}
	}

}
