/*
 * Hides enemies tied to a subquest and brings them back when that subquest is activated or
 * completed. A nonzero subQuestActivated or subQuestCompleted hides the enemy at Start and
 * registers it in gameManager's hidden list. SubQuestActivated and SubQuestCompleted reactivate it
 * when their number matches. The component also steers the enemyMotor and turns the enemy, except
 * for ids 2 and 16, which never get a move direction.
 */
using UnityEngine;

[RequireComponent(typeof(enemyMotor))]
[AddComponentMenu("Enemy Motor")]
public class enemyActCtrl : MonoBehaviour
{
	private enemyMotor enemyM;

	private bool eActive = true;

	public int subQuestActivated;

	public int subQuestCompleted;

	public float angle;

	private int enemyId;

	// Use this for initialization
	private void Start()
	{
		this.enemyId = base.transform.GetComponent<enemyPrefabSave>().getEID();
		// Either quest number being set gates the enemy. eActive starts true, so after this call
		// SubQuestActivated can see the enemy as inactive.
		if (this.subQuestActivated != 0 || this.subQuestCompleted != 0)
		{
			this.eDeactivate();
		}
		this.enemyM = base.gameObject.GetComponent<enemyMotor>();
		// The motor starts disabled for every enemy, gated or not.
		this.enemyM.enabled = false;
	}

	public void eActivate()
	{
		this.eActive = true;
		base.gameObject.SetActive(true);
		// Clearing both numbers means each gate fires only once.
		this.subQuestActivated = 0;
		this.subQuestCompleted = 0;
		this.setVisible(true);
	}

	public void eDeactivate()
	{
		this.eActive = false;
		this.setVisible(false);
		base.gameObject.SetActive(false);
		GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().putEnemyInHiddenList(base.gameObject);
	}

	public void setVisible(bool vis)
	{
		Renderer[] componentsInChildren = base.gameObject.GetComponentsInChildren<Renderer>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			Renderer renderer = componentsInChildren[i];
			renderer.enabled = vis;
		}
	}

	public void SubQuestActivated(int asq)
	{
		if (this.subQuestActivated == asq && !this.eActive)
		{
			this.eActivate();
			// Only activation through SubQuestActivated also calls DisableEnemy on the ViewEnemy
			// child, which must exist.
			base.transform.FindChild("ViewEnemy").GetComponent<DisableOutsideRadius>().DisableEnemy();
		}
	}

	public void SubQuestCompleted(int asq)
	{
		if (this.subQuestCompleted == asq && !this.eActive)
		{
			this.eActivate();
		}
	}

	public void SetNoMovement()
	{
		if (this.enemyId != 2 && this.enemyId != 16)
		{
			if (this.enemyM == null)
			{
				// When the motor isn't cached yet, this call only fetches it and leaves the
				// direction as it was.
				this.enemyM = base.gameObject.GetComponent<enemyMotor>();
			}
			else
			{
				this.enemyM.inputMoveDirection = Vector3.zero;
			}
		}
	}

	public void SetMovementDirection(Transform tPos)
	{
		this.Orientate(tPos);
		// The direction is target minus own position, flattened to the ground plane and not
		// normalized: from (0,0,0) toward (3,2,4) it gives (3,0,4).
		Vector3 inputMoveDirection = -base.transform.position + tPos.position;
		inputMoveDirection.y = 0f;
		if (this.enemyId != 2 && this.enemyId != 16)
		{
			this.enemyM.inputMoveDirection = inputMoveDirection;
		}
	}

	public void Orientate(Transform tPos)
	{
		Vector3 eulerAngles = base.transform.eulerAngles;
		base.transform.LookAt(tPos);
		Vector3 eulerAngles2 = base.transform.eulerAngles;
		// Only yaw is taken from LookAt and the original x and z angles are kept, so the enemy
		// doesn't tilt toward higher or lower targets.
		base.transform.eulerAngles = new Vector3(eulerAngles.x, eulerAngles2.y, eulerAngles.z);
	}

	public void Orientate(float yAng)
	{
		Vector3 eulerAngles = base.transform.eulerAngles;
		eulerAngles.y = yAng;
		base.transform.eulerAngles = eulerAngles;
	}

	public void lookAtY(Vector3 target)
	{
		base.transform.LookAt(target);
		// Unlike Orientate, this forces pitch and roll to zero rather than keeping them.
		base.transform.eulerAngles = new Vector3(0f, base.transform.eulerAngles.y, 0f);
	}

	public bool isActive()
	{
		return this.eActive;
	}

	public int getQAct()
	{
		return this.subQuestActivated;
	}

	public int getQCom()
	{
		return this.subQuestCompleted;
	}

	public void setSubQAct(int anum)
	{
		this.subQuestActivated = anum;
		// Zero or negative numbers are only stored and never reactivate an enemy.
		if (anum > 0)
		{
			this.eDeactivate();
		}
	}

	public void setSubQCom(int anum)
	{
		this.subQuestCompleted = anum;
		if (anum > 0)
		{
			this.eDeactivate();
		}
	}

	public int GetEnemyId()
	{
		return this.enemyId;
	}
}
