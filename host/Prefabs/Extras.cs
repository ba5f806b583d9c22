// Ground extras (ExtraCollectables), props (chest, barrel), bonus tasks, cut-scene cameras and "Prefabs/Main Camera".
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        static void RegisterExtras()
        {
            const string coll = "Extra/Collectables/";
            // Coins must be the first Behaviour: Coins.SetVisibleOrNot toggles GetComponent<Behaviour>().
            Reg(coll + "coin", () =>
            {
                GameObject go = Root("coin", "Collectable");
                Add<Coins>(go);
                Add<CurCollect>(go, c => { c.Type = "Coins"; c.Name = "1"; });
                Add<MeshRenderer>(go);
                Trigger("CoinsCollider", go.transform, 1f);
                return go;
            });
            // The map and the orcs' letter (levels 5, 7): picked up through PickItemOnGround.
            Reg(coll + "Map", () => Pickup(Collectable("Map", "Map"), typeof(PickItemOnGround), typeof(MeshFilter), typeof(MeshRenderer)));
            Reg(coll + "Key", () => Pickup(Collectable("Key", "ScullKey"), typeof(OldGateKey)));
            Reg(coll + "Prsten", () => Pickup(Collectable("Prsten", "Prsten"), typeof(RingCollider)));
            Reg(coll + "Pergament", () => Pickup(Collectable("Pergament", "Pergament"), typeof(Pergament)));
            Reg(coll + "IndianaJones", () =>
            {
                GameObject go = Collectable("IndianaJones", "IndianaJones");
                Add<IndianaJones>(go);
                Add<Rigidbody>(go, r => { r.isKinematic = true; r.useGravity = false; });
                Add<BoxCollider>(go, b => b.size = new Vector3(3, 3, 3));
                return go;
            });
            Reg(coll + "OpenTunel", () =>
            {
                GameObject go = Collectable("OpenTunel", "OpenTunel");
                Add<BoxCollider>(go, b => b.size = new Vector3(4, 4, 1));
                return go;
            });
            // The lever task of level 7: tapped (ForCamera) like a bonus task.
            Reg(coll + "BlockGate", () => Task(Collectable("BlockGate", "ThunderTrigger"), typeof(BonusHandler), 83));
            Reg(coll + "TargetLevel1", () =>
            {
                GameObject go = Collectable("TargetLevel1", "TargetLevel1");
                Add<TargetLevel1>(go);
                for (int i = 1; i <= 3; i++)
                    Add<MeshRenderer>(Trigger("Target" + i, go.transform, 0.8f, new Vector3(i - 2, 1.5f, 0))).gameObject.tag = "Target";
                return go;
            });
            Reg(coll + "Bunar", () =>
            {
                GameObject go = Collectable("Bunar", "Bunar");
                GameObject wheel = Trigger("Tocak", go.transform, 2f, new Vector3(0, 1, 0));
                Add<Animation>(wheel);
                Add<NPCCollision>(wheel);
                Add<InstantiateCollOnGround>(wheel, i => i.creatureID = 80);
                Add<Animation>(Build.Obj("vrc prazan", go.transform, new Vector3(0, 0.5f, 0)));
                return go;
            });
            // Props (tag "props", saved by PropsHandler through InstantiateCollOnGround.creatureID 50 / 75).
            Reg(coll + "bureXplode", () =>
            {
                GameObject go = Root("bureXplode", "props");
                Add<BoxCollider>(go, b => { b.isTrigger = true; b.center = new Vector3(0, 0.5f, 0); });
                Add<Animation>(go);
                Add<colliderDestroy>(go);
                Add<InstantiateCollOnGround>(go, i => i.creatureID = 75);
                Add<NPCCollision>(go);   // the hero's step bursts it (NpcDialog's "bureXplode(Clone)" case, after a load)
                Add<MeshRenderer>(go);
                return go;
            });
            // The chest's colliders are on untagged children, so the hero's swing (HeroCollision "props") skips it.
            Reg(coll + "TreasureChest", () =>
            {
                GameObject go = Root("TreasureChest", "props");
                Add<Animation>(go);
                Build.Clip(go, "OpenChest", 1.5f, WrapMode.Once, (1f, "DestroyChest"));
                Add<AudioSource>(go);
                Add<TreasureChest>(go);
                Add<InstantiateCollOnGround>(go, i => i.creatureID = 50);
                Add<MeshRenderer>(go);
                Add<TreasureChestTrigger>(Trigger("OpenTrigger", go.transform, 1.5f, new Vector3(0, 0.5f, 0)));
                Add<TreasureChestTriggerOut>(Trigger("HaloTrigger", go.transform, 4f, new Vector3(0, 0.5f, 0)));
                return go;
            });
            Reg("Bonus/BonusTask", () => Task(Collectable("BonusTask", "Bonus"), typeof(BonusHandler), 81));
            Reg("Bonus/RememberTask", () =>
            {
                GameObject go = Task(Collectable("RememberTask", "RememberTask"), typeof(RememberTask), 82);
                Add<MeshRenderer>(Build.Obj("Sign", go.transform, new Vector3(0, 1.5f, 0)));
                return go;
            });

            // Cut-scene cameras (untagged: Camera.main stays the game's camera). The rotating puzzles start 45 degrees
            // (three 15-degree turns) off their target plane.
            Reg("Bonus/Camera4level", () => Puzzle("Camera4level", typeof(BonusLevel4Camera), "PlaneIn"));
            Reg("Bonus/Camera6level", () => Puzzle("Camera6level", typeof(BonusLevel4Camera), "PlaneIn"));
            Reg("Extra/nivo10/Camera10Puzzle", () => Puzzle("Camera10Puzzle", typeof(BonusLevel10Camera), "PlaneFinished"));
            Reg("Extra/nivo10/CameraRocks", () => Shot(CutCamera("CameraRocks", typeof(RockCamera)), "CameraRocks", true));
            Reg("Extra/nivo10/Camera10ShowRocks", () => Shot(CutCamera("Camera10ShowRocks", typeof(DestoyCameraLevel10ShowRocks)), "Camera10ShowRocks", true));
            Reg("Extra/CameraOldGate", () => Shot(CutCamera("CameraOldGate", typeof(OldGateCameraScript)), "cameraOldGate", false));
            Reg("Extra/CameraCatapult", () => CutCamera("CameraCatapult", null));

            // The game reads only its Skills (ResetAllSkills on the asset): the skill prefabs hold the unlock state, so
            // the level's camera must use the same ones (SkillPrefabs()).
            Reg("Prefabs/Main Camera", () =>
            {
                GameObject go = Root("Main Camera", "MainCamera");
                Add<Camera>(go);
                Add<AudioSource>(go);
                Add<Skills>(go, s => s.skills = SkillPrefabs());
                return go;
            });
        }

        // Scripts reacting to the hero through a trigger box on the root.
        static GameObject Pickup(GameObject go, params System.Type[] scripts)
        {
            Add<BoxCollider>(go, b => { b.isTrigger = true; b.center = new Vector3(0, 0.5f, 0); });
            foreach (System.Type t in scripts) AddScript(go, t);
            return go;
        }

        // A tapped task: its script, the box it disables, and the reward it drops (InstantiateCollOnGround).
        static GameObject Task(GameObject go, System.Type script, int reward)
        {
            Add<BoxCollider>(go, b => { b.size = new Vector3(2, 2, 2); b.center = new Vector3(0, 1, 0); });
            AddScript(go, script);
            Add<InstantiateCollOnGround>(go, i => i.creatureID = reward);
            return go;
        }

        static GameObject CutCamera(string name, System.Type script)
        {
            GameObject go = Root(name);
            Add<Camera>(go);
            Add<Animation>(go);
            if (script != null) AddScript(go, script);
            return go;
        }

        // A cut-scene camera's flight: a 5 s clip whose last event, StopAnim, ends the scene; played by the script or
        // on its own (the Animation's default clip).
        static GameObject Shot(GameObject cam, string clip, bool plays)
        {
            AnimationClip c = Build.Clip(cam, clip, 5f, WrapMode.Once, (5f, "StopAnim"));
            if (plays)
                cam.animation.clip = c;
            return cam;
        }

        static GameObject Puzzle(string name, System.Type script, string extra)
        {
            GameObject go = CutCamera(name, script);
            Build.Obj("PlaneOut", go.transform, new Vector3(0, 0, 2));
            foreach (string plane in new[] { extra, "PlaneLayer2", "PlaneLayer3", "PlaneLayer4" })
                Build.Obj(plane, go.transform, new Vector3(0, 0, 2)).transform.Rotate(Vector3.up, 45f);
            return go;
        }
    }
}
