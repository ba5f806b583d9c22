/*
 * Removes its object three seconds after it starts.
 */
using System;

public class YarsWillWind : UnityEngine.MonoBehaviour
{
    private void Start()
    {
        UnityEngine.Object.Destroy(base.gameObject, 3f);
    }
}
