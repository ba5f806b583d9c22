using UnityEngine;

public class DestoyCameraLevel10ShowRocks : MonoBehaviour {

	private Hud hud;

	// Use this for initialization
	void Start () {
	
		hud = Camera.main.GetComponent<Hud>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void StopAnim(){
		hud.UnHideHud();
		Destroy(this.gameObject);
	}

}
