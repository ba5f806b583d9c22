/*
 * Drives the level-10 puzzle: three stacked layers start turned away from the orientation of
 * PlaneOut. The player drags horizontally, by touch or mouse, to turn the active layer in
 * 15-degree steps. When a drag ends with the layer at step 0 or 24, the next layer becomes active.
 * After the third layer, the finished plane, a camera and a thunder effect are shown. Finally the
 * falling-rock animation plays, quest 4 gives way to quest 5 and the BonusHandler is closed.
 */
using UnityEngine;

public class BonusLevel10Camera : MonoBehaviour {
	GameObject kamejne;
	GameObject oldCamGO2;
	GameObject thunder;
	
	private Camera thisCamera;
	private float currentAngle;
	private Touch touch;
	private Quaternion targetRotatition;
	private GameObject finishedChild;	
	private GameObject childRotated;
	private BonusHandler bonusHandler;
	private UnitStatHero heroStats;
	private int levelNum;
	
	private Vector3 lastHitPosition = Vector3.zero;
	private Vector3 curentPosition = Vector3.zero;
    /// <summary>
    /// Starting step of each layer, in 15-degree units; 24 steps make a full turn.
    /// </summary>
    private int[] rotationStep;
	private int curentRotationStep;
	int counter;
	private bool canRotate = true;
	
	public void Create(BonusHandler bHandler, UnitStatHero hStat, int lvlNum){
		bonusHandler = bHandler;
		heroStats = hStat;
		levelNum = lvlNum;
		// The rotation of PlaneOut is the solved orientation; each layer is copied from it before
		// being offset.
		targetRotatition = transform.FindChild("PlaneOut").rotation;
		thisCamera = transform.GetComponent<Camera>();
		rotationStep = new int[3];
		int temp = 2;
		Transform plane2 = transform.FindChild("PlaneLayer2");
		plane2.rotation = new Quaternion(targetRotatition.x,targetRotatition.y,targetRotatition.z,targetRotatition.w);
		// Each layer is turned 2 steps (30 degrees) off the solution, so curentRotationStep starts
		// at 2 for the first layer.
		plane2.Rotate(Vector3.up,15*temp);
		rotationStep[0] = temp;
		temp = 2;
		Transform plane3 = transform.FindChild("PlaneLayer3");
		plane3.rotation = new Quaternion(targetRotatition.x,targetRotatition.y,targetRotatition.z,targetRotatition.w);
		plane3.Rotate(Vector3.up,15*temp);
		rotationStep[1] = temp;
		temp = 2;
		Transform plane4 = transform.FindChild("PlaneLayer4");
		plane4.rotation = new Quaternion(targetRotatition.x,targetRotatition.y,targetRotatition.z,targetRotatition.w);
		plane4.Rotate(Vector3.up,15*temp);
		rotationStep[2] = temp;
		curentRotationStep = rotationStep[0];
		
		childRotated = transform.FindChild("PlaneLayer2").gameObject;
		finishedChild = transform.FindChild("PlaneFinished").gameObject;
		finishedChild.SetActive(false);
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(canRotate){
			Check();
		}
	}
	
	void Check(){
		int touchCount = Input.touchCount;
		if(touchCount != 1){
		}else{
			touch = Input.touches[0];
			if(touch.phase == TouchPhase.Moved){
				// Vector3.zero means no drag is in progress; the first move only sets the anchor
				// and does not rotate.
				if(lastHitPosition == Vector3.zero){
					lastHitPosition = Input.mousePosition;
				}
				curentPosition = Input.mousePosition;
				// Any move over 0.2 pixels turns exactly one step, so the turn depends on how many
				// frames the pointer moves, not on how far.
				if(Vector3.Distance(curentPosition,lastHitPosition) > 0.2f){
					float deltaX = lastHitPosition.x - curentPosition.x;
					float deltaZ = lastHitPosition.z - curentPosition.z;
					lastHitPosition = curentPosition;
					if (deltaX > 0){
						RotateChild(true);
					}else if(deltaX < 0){
						RotateChild(false);
					}
				}
			}else if(touch.phase == TouchPhase.Ended){
				CheckCompletion();
			}
		}
		
		// Releasing clears the anchor, so the next press starts a new drag, and then checks
		// whether the layer is solved.
		if(Input.GetMouseButtonUp(0)){
			lastHitPosition = Vector3.zero;
			CheckCompletion();
		}else if(Input.GetMouseButton(0)){
			if(lastHitPosition == Vector3.zero){
				lastHitPosition = Input.mousePosition;
			}
			curentPosition = Input.mousePosition;
			if(Vector3.Distance(curentPosition,lastHitPosition) > 0.2f){
				float deltaX = lastHitPosition.x - curentPosition.x;
				float deltaZ = lastHitPosition.z - curentPosition.z;
				lastHitPosition = curentPosition;
				if (deltaX > 0){
					RotateChild(true);
				}else if(deltaX < 0){
					RotateChild(false);
				}
			}
		}
	}
	
	/// <summary>
	/// The step stays within 0 to 24, where 0 and 24 both mean solved. For example, from 2, two
	/// counter-clockwise steps give 1 and then 0, which wraps to 24; a clockwise step from 23 gives
	/// 24, which wraps to 0.
	/// </summary>
	void RotateChild(bool clockwise){
		if(clockwise){
			childRotated.transform.Rotate(Vector3.up,15);
			curentRotationStep++;
			if(curentRotationStep == 24){
				curentRotationStep = 0;
			}
		}else{
			childRotated.transform.Rotate(Vector3.up,-15);
			curentRotationStep--;
			if(curentRotationStep == 0){
				curentRotationStep = 24;
			}
		}
	}
	
	void CheckCompletion(){
		if(curentRotationStep == 0 || curentRotationStep == 24){
			switch(levelNum){
			case 10:
				// counter counts solved layers: 0 switches to layer 3, 1 switches to layer 4 and 2
				// finishes the puzzle.
				switch(counter){
				case 0:
					childRotated = transform.FindChild("PlaneLayer3").gameObject;
					curentRotationStep = rotationStep[1];
					break;
				case 1:
					childRotated = transform.FindChild("PlaneLayer4").gameObject;
					curentRotationStep = rotationStep[2];
					break;
				case 2:
					// Stops input, so later releases cannot run completion again.
					canRotate = false;
					finishedChild.SetActive(true);
					
					Invoke("DelayForShow",0.9f);
					
					break;
				}
				counter++;
				break;
			}
		}
	}
	
	void DelayForShow(){
		// DelayForShow runs 0.9 s after the finish; CallEnding then follows 1.5 s later.
		Invoke("CallEnding",1.5f);
		GameObject hero = GameObject.Find("PositionOfCamera2");
		GameObject controlerPrefab = (GameObject)Resources.Load("Extra/nivo10/CameraRocks");
		
		oldCamGO2 = (GameObject) Instantiate(controlerPrefab, hero.transform.position, hero.transform.rotation);
		
		oldCamGO2.transform.parent = hero.transform;
		
		GameObject thunderPosition = GameObject.Find("thunderPosition");
		thunder = (GameObject)Resources.Load("Extra/nivo10/ThunderSealling");
		thunder = (GameObject) Instantiate(thunder, thunderPosition.transform.position, thunderPosition.transform.rotation);
		thunder.transform.parent = thunderPosition.transform;
	}
	
	void CallEnding(){
		
			Hud tempHud = Camera.main.GetComponent<Hud>();
			kamejne = GameObject.Find("padajuceKamenje");
			kamejne.animation.Play("falling");
			tempHud.HideHud();
			kamejne.animation.wrapMode = WrapMode.ClampForever;
			
			Quests quest = Camera.main.GetComponent<Quests>();
			// Advances only if quest 4 is active and not yet finished.
			if(quest.IsActivateQuest(4) && !quest.IsFinishedQuest(4)){
                quest.FinishQuest(4);
				quest.ActivateQuest(5);
			}
			
			bonusHandler.ResetVisible();
		
		Invoke("EndThunder",1.3f);
		
		// This object lives 2 s, long enough for EndThunder at 1.3 s to run; the spawned camera
		// lasts 7 s.
		Destroy(gameObject,2);
		Destroy(oldCamGO2,7);
	}
	
	void EndThunder(){
		Destroy(thunder);
	}
}
