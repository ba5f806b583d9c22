/*
 * Runs a cutscene camera: it starts at the main camera's position, gives the hero controller
 * priority and moves to a fixed pose before playing cameraOldGate once. StopAnim starts the move
 * back to the saved position, and on arrival PhaseEnded clears the priority and destroys this
 * object. The moveToStart and moveToStop flags pick the move Update performs, and both share
 * velocity.
 */
using UnityEngine;

public class OldGateCameraScript : MonoBehaviour {

	GameObject mainCamera;
	
	float x = -46.20372f;
	float y = 36.33606f;
	float z =-76.8715f;
	float xrot = 23.67589f;
	float yrot = 114.107f;
	float zrot = 0f;
	float smoothTime = 0.3F;
	Vector3 velocity = Vector3.zero;
	
	bool moveToStart;
	bool moveToStop;
	
	Vector3 oldCamPos;
	
	void Awake(){
		StartPhase();
	}
	
	
	public Vector3 GetPos(){
		return new Vector3(x,y,z);	
	}
	public Quaternion GetRot(){
		return Quaternion.Euler(xrot,yrot,zrot);		
	}
	public void StartPhase(){
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		oldCamPos = mainCamera.transform.position;
		transform.position = oldCamPos;
		GameObject.FindGameObjectWithTag("Hero").GetComponent<HeroController>().priority = true;
		gameObject.SetActive(true);
		moveToStart = true;
	}
	public void StartAnim(){
		animation.CrossFade("cameraOldGate");
		animation["cameraOldGate"].wrapMode = WrapMode.Once;
	}
	public void StopAnim(){
		moveToStop = true;
	}
	public void PhaseEnded(){ 
		gameObject.SetActive(false);
		GameObject.FindGameObjectWithTag("Hero").GetComponent<HeroController>().priority = false;
		Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {	
		if(moveToStart){
			
			Vector3 target = new Vector3(x,y,z);
			// With smoothTime 0.3 at 60 fps the smoothing time is 0.3 × 0.0167 × 0.1 ≈ 0.0005 s,
			// so position arrives almost at once while rotation eases by 0.3 × deltaTime per
			// frame.
			transform.position = Vector3.SmoothDamp(transform.position, target, ref velocity, smoothTime * Time.deltaTime*0.1f);			
			Quaternion targetRotation = Quaternion.Euler(xrot,yrot,zrot);
			transform.rotation  = Quaternion.Lerp(transform.rotation,targetRotation, smoothTime*Time.deltaTime);
			
			// Unity's == on Vector3 and Quaternion is approximate; until both pass, the animation
			// does not start.
			if(transform.position == target && transform.rotation == targetRotation){
				
				moveToStart = false;
				StartAnim();
			}
		}
		if(moveToStop){
			Vector3 target = new Vector3(oldCamPos.x,oldCamPos.y,oldCamPos.z);
			transform.position = Vector3.SmoothDamp(transform.position, target, ref velocity, smoothTime * Time.deltaTime*0.1f);
			// The target uses the main camera rotation's x, y and z with w set to 1.
			Quaternion targetRotation = new Quaternion(mainCamera.transform.rotation.x,mainCamera.transform.rotation.y,mainCamera.transform.rotation.z, 1.0f);
			transform.rotation  = Quaternion.Lerp(transform.rotation,targetRotation, smoothTime*Time.deltaTime);
			
			if(transform.position == target && transform.rotation == targetRotation){
				moveToStop = false;
				PhaseEnded();
			}
		}
	}
}
