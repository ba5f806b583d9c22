/*
 * Spins and bobs an object. On level 5, when the hero touches it, a flag is set in HeroKeys, the
 * hero is frozen and the dialog lines are shown one click at a time. Once every line has been
 * shown the hero can move again, and leaving the trigger destroys the object.
 */
using UnityEngine;

public class OrcsLetterCollision : MonoBehaviour {

	bool inCollisionWithHero = false;
	
	/// <summary>
	/// Index of the dialog line currently shown.
	/// </summary>
	int i = 0;
	
	bool dialog = false;
	string dialogText = string.Empty;
	
	public string[] dialogs;
	public Texture2D heroPicture;
	public GUIStyle customButton;
	
	int lvl;
	GameObject orcsLetter;
	Quests quests;
	
	/// <summary>
	/// Starting height; the object bobs up to 0.4 above it and 0.2 below it at 0.1 units per
	/// second.
	/// </summary>
	float pivotY;
	public float rotateSpeed = 0.1f;
	float levUp = 0.4f;
	float levDown = 0.2f;
	bool up = true;
	
	// Use this for initialization
	void Start () {
		orcsLetter = GameObject.Find("orcsLetter");
		quests = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Quests>();
		lvl = GameObject.Find("GameCoordinator").GetComponent<gameManager>().levelNum;
		
		pivotY = transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.up*Time.deltaTime*300);
		
		if(up){
			if((transform.position.y - pivotY) < levUp){
				transform.Translate(Vector3.up*0.1f*Time.deltaTime);
			}else{
				up = false;
			}
		}else{
			if((transform.position.y - pivotY) > -levDown){
				transform.Translate(-Vector3.up*0.1f*Time.deltaTime);
			}else{
				up = true;
			}
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(lvl == 5 && other.transform.tag == "Hero"){
			other.transform.root.GetComponent<HeroKeys>().SetOrcsLetterTrue();
			inCollisionWithHero = true;
			// Entering again restarts the dialog from the first line.
			i = 0;
			GameObject.FindGameObjectWithTag("Hero").GetComponent<HeroController>().Set_noMove(true);
		}
	}
	
	void OnTriggerExit(Collider other){
		// Exits are ignored while a dialog is open, so the object survives until the dialog ends.
		if(!dialog && other.transform.tag == "Hero"){
			inCollisionWithHero = false;
			Destroy(gameObject);
		}
	}
	
	void OnGUI(){
		if(inCollisionWithHero){
			int l = dialogs.Length;
			if(i < l){
				if(!dialog){
					dialog = true;
				}
				// Lines have the form speaker:text. Only "Hero" lines update the text and
				// portrait; other speakers keep the previous text.
				string[] s = dialogs[i].Split(':');
				if(s[0] == "Hero"){
					dialogText = s[1];
					GUI.DrawTexture(new Rect(0,Screen.height-160,132,160),heroPicture);
				}
				if(GUI.Button(new Rect(132,Screen.height-160,Screen.width-132,160), dialogText, customButton)){
					i++;
				}
			}else{
				if(dialog){
					dialog = false;
					GameObject.FindGameObjectWithTag("Hero").GetComponent<HeroController>().Set_noMove(false);
				}
			}
		}
	}
}
