/*
 * Switches scene fog and ambient light to the inspector colors while the hero is inside this
 * trigger. It restores the colors captured at Start when the hero leaves.
 */
using UnityEngine;

public class sumrakMagla : MonoBehaviour
{
    private Color fogColorDefault;

    public Color fogColorChange;

    private Color ambiLightDefault;

    public Color ambiLightChange;

    // Use this for initialization
    private void Start()
    {
        RenderSettings.fog = true;
        // Defaults are taken once at Start, and exiting always restores these values even if
        // another zone changed them in the meantime.
        this.fogColorDefault = RenderSettings.fogColor;
        this.ambiLightDefault = RenderSettings.ambientLight;
    }

    private void SetFogColor1()
    {
        RenderSettings.fogColor = this.fogColorDefault;
        RenderSettings.ambientLight = this.ambiLightDefault;
    }

    private void SetFogColor2()
    {
        RenderSettings.fogColor = this.fogColorChange;
        RenderSettings.ambientLight = this.ambiLightChange;
    }

    private void OnTriggerEnter(Collider other)
    {
        // Matches by object name only, so any collider named heroPrefab triggers the change.
        if (other.name == "heroPrefab")
        {
            this.SetFogColor2();
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "heroPrefab")
        {
            this.SetFogColor1();
        }
    }
}
