/*
 * Handles the YarsWrath projectile's first enemy hit. It swaps the trails child for the udarac
 * child, damages the enemy, deactivates the skill by the root's SkillCollect id and destroys the
 * object two seconds later. It also plays a YarsWrath clip from the list on CameraAudio. Awake
 * must find both children and a CameraAudio on the main camera.
 */
using System;

public class YarsWrathCollision : UnityEngine.MonoBehaviour
{
    private bool hitEnemy;

    private UnityEngine.GameObject udarac;

    private UnityEngine.GameObject trails;

    private CameraAudio cameraAudio;

    private void OnTriggerEnter(UnityEngine.Collider collision)
    {
        // ViewEnemy colliders are skipped, and hitEnemy blocks repeat hits during the two seconds
        // before destruction.
        if (!this.hitEnemy && collision.transform.root.tag == "Enemy" && collision.transform.name != "ViewEnemy")
        {
            this.trails.SetActive(false);
            this.udarac.SetActive(true);
            this.hitEnemy = true;
            this.transform.root.rigidbody.freezeRotation = true;
            int id = this.transform.root.GetComponent<SkillCollect>().GetId();
            int yarWrathDamage = this.transform.root.GetComponent<YarsWrath>().yarWrathDamage;
            // When the root has no UnitStat, the damage is skipped but the skill still ends.
            if (collision.transform.root.GetComponent<UnitStat>() != null)
            {
                collision.transform.root.GetComponent<UnitStat>().DamageFromAttacker(yarWrathDamage);
            }
            UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Skills>().ActivateSkill(id, false);
            // The two-second delay keeps udarac visible before the object goes away.
            UnityEngine.Object.Destroy(base.gameObject, 2f);
            if (this.cameraAudio.soundEffectsON)
            {
                UnityEngine.AudioClip audioClip = this.cameraAudio.clips.Find((UnityEngine.AudioClip ac) =>
                {
                    return ac.name == "YarsWrath";
                });
                // A missing clip is loaded once from Resources and cached for later hits.
                if (audioClip == null)
                {
                    audioClip = (UnityEngine.AudioClip)UnityEngine.Resources.Load(ItemPrefabPaths.YARS_WRATH);
                    this.cameraAudio.clips.Add(audioClip);
                }
                base.audio.PlayOneShot(audioClip);
            }
        }
    }

    private void Awake()
    {
        this.udarac = this.transform.FindChild("udarac").gameObject;
        // Hidden until impact.
        this.udarac.SetActive(false);
        this.trails = this.transform.FindChild("trails").gameObject;
        this.cameraAudio = UnityEngine.Camera.main.transform.GetComponent<CameraAudio>();
    }
}
