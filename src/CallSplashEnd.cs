using UnityEngine;

public class CallSplashEnd : MonoBehaviour {

    NpcDialog dialog;
    bool wasInCollision = false;

	// Use this for initialization
	void Start () {
        this.dialog =  Camera.main.transform.GetComponent<NpcDialog>();
	}

    #region Kada drugi objekat uleti u FC
    void OnTriggerEnter(Collider other)
    {
        //Da proverim da li je objekat zaista tag "Hero"
        if (other.name == "FightCollider" && other.transform.root.tag == "Hero")
        {
            if (this.dialog != null)
            {
                this.wasInCollision = this.dialog.OnEnter(this.transform.gameObject, this.wasInCollision);
            }
        }
    }
    #endregion
}
