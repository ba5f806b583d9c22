/*
 * Detects the frost bolt's first enemy hit. It applies the frost effect and damage to the enemy's
 * root, removes the Bullet child, reports the hit to FrostBolt and plays the FrostBolt sound from
 * the shared clip list.
 */
using System;

using UnityEngine;

public class FrostBoltCollision : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set on the first qualifying hit so that later triggers are ignored.
    /// </summary>
    private bool hitEnemy;

    private int frostDamage;

    private CameraAudio cameraAudio;

    private void Awake()
    {
        this.cameraAudio = Camera.main.transform.GetComponent<CameraAudio>();
    }

    public void SetDamage(int damage)
    {
        this.frostDamage = damage;
    }

    private void OnTriggerEnter(UnityEngine.Collider collision)
    {
        // A collider named ViewEnemy is skipped even when its root is an enemy.
        if (!this.hitEnemy && collision.transform.root.tag == "Enemy" && collision.transform.name != "ViewEnemy")
        {
            this.hitEnemy = true;
            collision.transform.root.GetComponent<UnitStat>().FrostBoltEffectOn(false);
            // The damage is passed negated.
            collision.transform.root.GetComponent<UnitStat>().DamageFromAttacker(-this.frostDamage);
            UnityEngine.Object.Destroy(this.transform.FindChild("Bullet").gameObject);
            this.transform.GetComponent<FrostBolt>().HitEnemy(collision.transform.root.gameObject);
            if (this.cameraAudio.soundEffectsON)
            {
                AudioClip audioClip = this.cameraAudio.clips.Find((AudioClip ac) =>
                {
                    return ac.name == "FrostBolt";
                });
                // On a cache miss the clip is loaded from Resources and added to the shared list,
                // so later hits find it by name.
                if (audioClip == null)
                {
                    audioClip = (AudioClip)UnityEngine.Resources.Load(ItemPrefabPaths.FROST_BOLT);
                    this.cameraAudio.clips.Add(audioClip);
                }
                base.audio.PlayOneShot(audioClip);
            }
        }
    }
}
