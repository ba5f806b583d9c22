/*
 * Plays paired open or closed animations on two gate objects; when OpenGateAnimation is asked to
 * show, it also draws the Letter texture for one second. The letter is also hidden a second after
 * a collider named FightCollider leaves the trigger.
 */
using UnityEngine;

public class OpenGate : MonoBehaviour {
	
	public GameObject gate1;
	public GameObject gate2;
	public GameObject gateEnd1;
	public GameObject gateEnd2;
	
	public bool showLetter = false;
	public Texture2D Letter;
	private float x1;
	private float y1;
	private float texW=0;
	private float texH=0;
	
	private float screenH=0;
	private float screenW=0;
	
	
	public void Start() {
		
		texW = Letter.width;
		texH = Letter.height;
		
	}
	
	public void OpenGateAnimation(bool show){
		if(show){
			showLetter = true;
			Invoke("HideLetter",1.0f);
			gate1.animation.Play("OrcGateAnim");
			gate2.animation.Play ("OrcGateKontraAnim");
		} else {
			gate1.animation.Play("OrcGateAnim");
			gate2.animation.Play ("OrcGateKontraAnim");
		}
		
	}
	
	public void ClosedGate() {
		gate1.animation.Play("GateClosed");
		gate2.animation.Play ("GateClosedKontra");
	}
	
	//RISUJE SLIKU
	void OnGUI(){
		
		if(showLetter){
			// Centred horizontally, with its top 156 pixels above screen middle; at 1080 height
			// that is y = 384.
			GUI.DrawTexture(new Rect((Screen.width/2)-texW/2,Screen.height/2-156,texW,texH),Letter);
		}
	}
	
	void OnTriggerExit(Collider other) {
		if(other.name == "FightCollider"){
			Invoke("HideLetter",1.0f);
		}
	}
	
	void HideLetter() {
		showLetter= false;
	}
	
}
