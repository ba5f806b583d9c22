/*
 * Holds one flag, unlocked, which UnlockPassageToCave sets to true and nothing here resets.
 */
using UnityEngine;

public class CaveDoor : MonoBehaviour {
    public bool unlocked = false;
    
    public void UnlockPassageToCave()
    {
        unlocked = true;
    }
}
