// Enemies, built straight into the scene (the game never loads them by path): the root tagged "Enemy" with the
// components and children that the AI scripts, UnitStat, InstantiateCollOnGround, the hero and the spells look up.
using System;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        struct Kind
        {
            public string name;
            public Type ai;
            public string[] meshes;   // skinned meshes whose material UnitStat swaps on a freeze
        }
        static Kind K(string name, Type ai, params string[] meshes) { return new Kind { name = name, ai = ai, meshes = meshes }; }

        // By enemyPrefabSave id (0-24); the AI script is the one CharLevelStats gives the stats to.
        static readonly Kind[] kinds =
        {
            K("Orc", typeof(OrcInit), "Ork_telo"),
            K("Shaman", typeof(ShamanInit), "Ork_shaman_telo"),
            K("OrcBowman", typeof(OrcBowman), "telo"),
            K("Wolf", typeof(WolfInit), "kicma_koren"),
            K("Skeletor", typeof(SkeletorInit), "joint5"),
            K("WolfWhite", typeof(WolfWhite), "kicma_koren"),
            K("SkeletonGeneral", typeof(SkeletonGeneralInit), "polySurface22", "polySurface24", "polySurface25", "polySurface26", "polySurface27"),
            K("SpiderBlack", typeof(SpiderBlack), "Pauk"),
            K("SpiderRed", typeof(SpiderRed), "Pauk"),
            K("SpiderBlue", typeof(SpiderBlue), "Pauk"),
            K("SkeletonGhost", typeof(SkeletonGhost)),
            K("SpiderBlackBoss", typeof(SpiderBlackBoss), "Pauk"),
            K("UndeadWraith", typeof(UndeadWraith), "grudni_kos"),
            K("UndeadChampionWraith", typeof(UndeadChampionWraith), "grudni_kos"),
            K("WolfWhite", typeof(WolfWhite), "kicma_koren"),
            K("Skeletor", typeof(SkeletorInit), "joint5"),
            K("OrcBowman", typeof(OrcBowman), "telo"),
            K("Wolf", typeof(WolfInit), "kicma_koren"),
            K("OrcGeneral", typeof(OrcGeneralInit), "Ork_telo"),
            K("Ogr", typeof(OgrInit), "Ogr"),
            K("Panther", typeof(PantherInit), "armature/tiger"),
            K("Tiger", typeof(TigerInit), "armature/tiger"),
            K("Pig", typeof(PigInit), "armature/feral_pig"),
            K("PigBig", typeof(PigBigInit), "prase"),
            K("LohNes", typeof(LohNesInit), "WaterDragon"),
        };

        // The attack clips that each AI plays (it sets them looping), 1.2 s long: the swing's event at 0.3 s, the hit at
        // 0.7 s, the last at 1 s. The dragon hurts through its head and breath triggers: its clips turn the breath on
        // and off and pick its next attack. A spider's climb down a wall ends with it on the ground.
        static readonly (Type ai, string clip, string swing, string hit, string end)[] attacks =
        {
            (typeof(OrcInit), "attack-D", "PlayAttack1", "DoDamage", null),
            (typeof(OrcInit), "attack2-D", "PlayAttack2", "DoDamage", null),
            (typeof(ShamanInit), "attackShaman", "HaloStaffOn", "DoDamageWithStaffMagic", "HaloStaffOff"),
            (typeof(ShamanInit), "attack2Shaman", null, "DoDamageWithChestMagic", null),
            (typeof(OrcBowman), "attack-D", null, "DoDamage", null),
            (typeof(WolfInit), "Attack-MD", "PlayAttack", "DoDamage", null),
            (typeof(WolfWhite), "Attack-DB", "PlayAttack", "DoDamage", null),
            (typeof(SkeletorInit), "Skeleton footman napad 1-D", "PlayAttack1", "DoDamage", null),
            (typeof(SkeletorInit), "Skeleton footman napad 2-D", "PlayAttack2", "DoDamage", null),
            (typeof(SkeletonGhost), "Skeleton footman napad 1-D", "PlayAttack1", "DoDamage", null),
            (typeof(SkeletonGhost), "Skeleton footman napad 2-D", "PlayAttack2", "DoDamage", null),
            (typeof(SkeletonGeneralInit), "General skeleton napad 1-D", "PlayAttack1", "DoDamage", null),
            (typeof(SkeletonGeneralInit), "General skeleton napad 2-D", "PlayAttack2", "DoDamage", null),
            (typeof(UndeadWraith), "Napad1-D", "PlayAttack1", "DoDamage", null),
            (typeof(UndeadWraith), "napad2-D", "PlayAttack2", "DoDamage", null),
            (typeof(UndeadChampionWraith), "Napad1-D", "PlayAttack1", "DoDamage", null),
            (typeof(UndeadChampionWraith), "napad2-D", "PlayAttack2", "DoDamage", null),
            (typeof(OrcGeneralInit), "OrkGeneralAttack1", "PlayAttack1", "DoDamage", null),
            (typeof(OrcGeneralInit), "OrkGeneralAttack2", "PlayAttack2", "DoDamage", null),
            (typeof(OgrInit), "OgrAttack", "PlayAttack1", "DoDamage", "PlayAttack2"),
            (typeof(PantherInit), "Attack-D", "PlayAttack", "DoDamage", null),
            (typeof(PantherInit), "Jump_Attack-D", "PlayAttack", "DoDamage", null),
            (typeof(TigerInit), "Attack-D", "PlayAttack", "DoDamage", null),
            (typeof(TigerInit), "Jump_Attack-D", "PlayAttack", "DoDamage", null),
            (typeof(PigInit), "Bite-D", "PlayAttack", "DoDamage", null),
            (typeof(PigInit), "Jump_Bite-D", "PlayAttack", "DoDamage", null),
            (typeof(PigBigInit), "Bite-D", "PlayAttack", "DoDamage", null),
            (typeof(PigBigInit), "Jump_Bite-D", "PlayAttack", "DoDamage", null),
            (typeof(SpiderBlack), "Napad-D", "PlayAttack", "DoDamage", null),
            (typeof(SpiderRed), "Napad-D", "PlayAttack", "DoDamage", null),
            (typeof(SpiderBlue), "Napad-D", "PlayAttack", "DoDamage", null),
            (typeof(SpiderBlackBoss), "Napad-D", "PlayAttack", "DoDamage", null),
            (typeof(SpiderBlack), "SilazakSaZida-D", null, null, "PutSpiderToGround"),
            (typeof(SpiderRed), "SilazakSaZida-D", null, null, "PutSpiderToGround"),
            (typeof(SpiderBlue), "SilazakSaZida-D", null, null, "PutSpiderToGround"),
            (typeof(SpiderBlackBoss), "SilazakSaZida-D", null, null, "PutSpiderToGround"),
            (typeof(LohNesInit), "Attack1New", null, null, "ResetInAnimation"),
            (typeof(LohNesInit), "Attack2New", null, null, "ResetInAnimation"),
            (typeof(LohNesInit), "AttackBreath", "StartBreathEfffect", "StopBreathEfffect", "ResetInAnimation"),
        };

        // An enemy of kind enemyId at position. Names are unique in the scene ("Orc", "Orc (1)" ...): Storm finds its
        // targets by name. The AI script comes last and the whole object wakes at the end, as a loaded prefab does.
        public static GameObject Enemy(int enemyId, Vector3 position, Transform parent = null)
        {
            Kind k = kinds[enemyId];
            string name = k.name;
            for (int i = 1; GameObject.Find(name) != null; i++) name = k.name + " (" + i + ")";
            GameObject go = Build.Obj(name, parent, position, "Enemy");
            go.SetActive(false);
            Transform t = go.transform;
            Add<enemyPrefabSave>(go, e => e.enemyID = enemyId);
            Add<CharacterController>(go, c => c.center = new Vector3(0, 1, 0));
            Add<enemyMotor>(go);
            Add<enemyActCtrl>(go);
            Add<Animation>(go);
            Add<AudioSource>(go);
            Add<InstantiateCollOnGround>(go, i => i.creatureID = enemyId);

            // Melee reach (EnemyCollision stops the enemy when the hero is inside), the sleep radius (layer 9: taps
            // pass through it), the spells' aim point (YarsWill hits its collider) and the hidden health bar.
            GameObject reach = Child("FightCollider", t, new Vector3(0, 1, 0));
            Add<SphereCollider>(reach, c => { c.isTrigger = true; c.radius = 1.2f; });   // a sphere: the reach does not grow as the enemy turns
            Add<EnemyCollision>(reach);
            GameObject view = Trigger("ViewEnemy", t, 1f, new Vector3(0, 1, 0));
            view.layer = 9;
            Add<DisableOutsideRadius>(view);
            Trigger("MagicTargetPoint", t, 0.6f, new Vector3(0, 1.2f, 0));
            GameObject bar = Child("healthB", t, new Vector3(0, 2.5f, 0));
            Add<MeshFilter>(bar);
            Add<MeshRenderer>(bar);
            Add<healthBar>(bar);
            bar.SetActive(false);
            foreach (string mesh in k.meshes)
            {
                Transform m = t;
                foreach (string part in mesh.Split('/'))
                    m = m.Find(part) ?? Child(part, m, Vector3.zero).transform;
                Add<SkinnedMeshRenderer>(m.gameObject, r => r.materials = new[] { new Material((Shader)null), new Material((Shader)null) });
            }
            if (k.ai == typeof(WolfInit) || k.ai == typeof(WolfWhite))
                Trigger("BodyCollider", t, 1.5f, new Vector3(0, 0.75f, 0));

            Component ai = AddScript(go, k.ai);
            foreach (var a in attacks)
                if (a.ai == k.ai)
                    Build.Clip(go, a.clip, 1.2f, WrapMode.Loop, (0.3f, a.swing), (0.7f, a.hit), (1f, a.end));
            if (ai is ShamanInit)
            {
                ShamanInit s = (ShamanInit)ai;
                s.ShootPoint1 = Child("ShootPoint1", t, new Vector3(0.3f, 1.6f, 0.5f)).transform;
                s.ShootPoint2 = Child("ShootPoint2", t, new Vector3(0, 1.2f, 0.5f)).transform;
                s.MagicHit1 = Get("Host/ShamanStaffMagic").GetComponent<Rigidbody>();
                s.MagicHit2 = Get("Host/ShamanChestMagic").GetComponent<Rigidbody>();
            }
            else if (ai is OrcBowman)
            {
                ((OrcBowman)ai).ShootPoint = Child("ShootPoint", t, new Vector3(0, 1.5f, 0.5f)).transform;
                ((OrcBowman)ai).Arrow = Get("Host/EnemyArrow");
            }
            else if (ai is LohNesInit)
                Dragon((LohNesInit)ai, parent);
            go.SetActive(true);
            return go;
        }

        // The water dragon stays in place: a reach trigger on its root starts its attacks (LohNesInit.OnTriggerEnter),
        // head and breath triggers hurt the hero; its death animates "kamenje" under the scene root.
        static void Dragon(LohNesInit dragon, Transform parent)
        {
            Transform t = dragon.transform;
            Add<BoxCollider>(dragon.gameObject, b => { b.isTrigger = true; b.size = new Vector3(12, 4, 12); b.center = new Vector3(0, 2, 0); });
            dragon.breathEffect = Child("BreathEffect", t, new Vector3(0, 2, 2));
            Add<ParticleSystem>(dragon.breathEffect);
            dragon.breathCollider = Trigger("BreathCollider", t, 3f, new Vector3(0, 1, 4));
            dragon.breathCollider.collider.enabled = false;
            Add<LohNesAttack>(dragon.breathCollider);
            dragon.headAttack = Trigger("HeadAttack", t, 2f, new Vector3(0, 1, 3));
            Add<LohNesAttack>(dragon.headAttack);
            Transform top = parent != null ? parent.root : t;
            if (top.Find("kamenje") == null)
                Add<Animation>(Child("kamenje", top, Vector3.zero));
        }

        // A child placed relative to its parent.
        static GameObject Child(string name, Transform parent, Vector3 offset) { return Build.Obj(name, parent, parent.position + offset); }
    }
}
