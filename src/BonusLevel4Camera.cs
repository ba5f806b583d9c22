/*
 * Runs the drag-to-rotate puzzle for levels 4 and 6, set up by Create from the BonusHandler. A
 * horizontal drag, by touch or mouse, turns the active plane 15 degrees for each frame it moves.
 * On release, the plane's rotation value is compared with a target taken from PlaneOut. Level 4
 * has a single plane and unlocks a vitality increase. Level 6 solves three layers in turn and then
 * drops the tunnel block.
 */
using UnityEngine;

public class BonusLevel4Camera : MonoBehaviour {
	
	
	private Camera thisCamera;
	private float currentAngle;
	private Touch touch;
	private int targetRotatition;
	private GameObject childRotated;
	private BonusHandler bonusHandler;
	private UnitStatHero heroStats;
	private int levelNum;
	
	private Vector3 lastHitPosition = Vector3.zero;
	private Vector3 curentPosition = Vector3.zero;
	
	int counter;
	private bool canRotate = true;
	
	public void Create(BonusHandler bHandler, UnitStatHero hStat, int lvlNum){
		bonusHandler = bHandler;
		heroStats = hStat;
		levelNum = lvlNum;
		// The y component of PlaneOut's rotation is scaled by 57.29578, truncated and negated.
		// CheckCompletion derives the active plane's value the same way without the negation, and
		// the two must be equal.
		targetRotatition = -(int)(57.29578f*transform.FindChild("PlaneOut").rotation.y);
		thisCamera = transform.GetComponent<Camera>();
		if(levelNum == 4){
			childRotated = transform.FindChild("PlaneIn").gameObject;
		}else if(levelNum == 6){
			childRotated = transform.FindChild("PlaneLayer2").gameObject;
		}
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
			}else if(touch.phase == TouchPhase.Ended){
				CheckCompletion();
			}
		}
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
	/// No step counter is kept; completion is read back from the transform.
	/// </summary>
	void RotateChild(bool clockwise){
		if(clockwise){
			childRotated.transform.Rotate(Vector3.up,15);
		}else{
			childRotated.transform.Rotate(Vector3.up,-15);
		}
	}
	
	void CheckCompletion(){
		int childRotatedY = (int)(57.29578f*childRotated.transform.rotation.y);
		// The canRotate check prevents the reward from repeating once the puzzle is finished.
		if(canRotate && childRotatedY == targetRotatition){
			switch(levelNum){
			case 4:
				canRotate = false;
				bonusHandler.hud.Notification(LanguageManager.Instance.GetTextValue("nf_unlocked_crypt_o_k"),2);
				heroStats.PlayerIncreaseVitality();
				// Destruction is delayed 0.7 s, while ResetVisible destroys the handler right
				// away.
				Destroy(gameObject,0.7f);
				bonusHandler.ResetVisible();
				break;
			case 6:
				// Every level-6 layer is measured against the same target; counter picks the next
				// layer, as in the level-10 puzzle.
				switch(counter){
				case 0:
					childRotated = transform.FindChild("PlaneLayer3").gameObject;
					break;
				case 1:
					childRotated = transform.FindChild("PlaneLayer4").gameObject;
					break;
				case 2:
					canRotate = false;
					bonusHandler.hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_have_opened_t_p"),2);
					GameObject openTunel = GameObject.Find("OpenTunel");
					GameObject.Find("IndianaJones").GetComponent<IndianaJones>().CallRollingStone();
					openTunel.collider.enabled = false;
					// A rigidbody with gravity, frozen on X, Z and rotation, lets the tunnel block
					// fall straight down before it is destroyed 0.3 s later.
					openTunel.AddComponent<Rigidbody>().mass = 10;
					openTunel.rigidbody.constraints = RigidbodyConstraints.FreezePositionX;
					openTunel.rigidbody.constraints |= RigidbodyConstraints.FreezePositionZ;
					openTunel.rigidbody.constraints |= RigidbodyConstraints.FreezeRotation;
					openTunel.rigidbody.useGravity = true;
					openTunel.rigidbody.AddForce(0,-2,0);
					Destroy(openTunel, 0.3f);
					Destroy(gameObject,0.7f);
					bonusHandler.ResetVisible();
					break;
				}
				counter++;
				break;
			}
		}
	}
}
