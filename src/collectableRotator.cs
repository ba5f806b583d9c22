/*
 * Keeps a pickup facing the main camera while spinning it around its facing axis.
 */
using UnityEngine;

public class collectableRotator : MonoBehaviour
{
    private float rot;

    // Update is called once per frame
    private void Update()
    {
        // Turns at 80 degrees per second, wrapped below 360, so one full turn takes 4.5 seconds.
        this.rot += 80f * Time.deltaTime;
        if (this.rot > 360f)
        {
            this.rot -= 360f;
        }
        if (Camera.main != null)
        {
            base.transform.LookAt(Camera.main.transform);
        }
        base.transform.eulerAngles = new Vector3(base.transform.eulerAngles.x, base.transform.eulerAngles.y, this.rot);
    }
}
