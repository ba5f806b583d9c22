// The ten skill prefabs (Skills.skills, cloned by Skills.ActivateSkill) and the projectiles that skills and enemies
// fire from their inspector fields.
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        // Index + 1 is the skill id that the skill's SetUp gives.
        public static readonly string[] SkillNames = { "IrdionBlessing", "DevineTouch", "FrostBolt", "IrdionHammer", "YarsWrath",
            "ParalysisStiffAsStone", "YarsPath", "Storm", "Thunderbolt", "YarsWill" };

        // The skill prefabs, for the Skills component of the level's camera.
        public static GameObject[] SkillPrefabs() { return GetAll(SkillNames); }

        static void RegisterMagic()
        {
            for (int i = 0; i < SkillNames.Length; i++)
            {
                string name = SkillNames[i];
                int id = i + 1;
                Reg("Host/" + name, () => Skill(name, id));
            }
            Reg("Host/YarsWillSpell", () => Projectile("YarsWillSpell", typeof(YarsWillCollision)));
            Reg("Host/YarsWillWind", () => Projectile("YarsWillWind", typeof(YarsWillWind)));
            Reg("Host/EnemyArrow", () => Projectile("EnemyArrow", typeof(Arrow)));
            Reg("Host/ShamanStaffMagic", () => Projectile("ShamanStaffMagic", typeof(ShamanStaff)));
            Reg("Host/ShamanChestMagic", () => Projectile("ShamanChestMagic", typeof(ShamanMagicChest)));
        }

        static GameObject Skill(string name, int id)
        {
            GameObject go = Root(name);
            Add<SkillCollect>(go, s => { s.nameOfSkill = name; s.id = id; });
            AddScript(go, ScriptType(name));
            Transform t = go.transform;
            switch (name)
            {
                case "FrostBolt":      // flies to the enemy; on hit its "Effect" (with the "Ledenice" animation) is cloned
                    Flying(go, typeof(FrostBoltCollision));
                    Add<Animation>(Build.Obj("Ledenice", Build.Obj("Effect", t).transform));
                    Build.Obj("Bullet", t);
                    break;
                case "YarsWrath":
                    Flying(go, typeof(YarsWrathCollision));
                    Build.Obj("udarac", t);
                    Build.Obj("trails", t);
                    break;
                case "IrdionHammer":   // falls where the enemy stands; its trigger kills
                    Add<AudioSource>(go);
                    GameObject hammer = Trigger("Hammer", t, 1.5f, new Vector3(0, 1, 0));
                    Add<HammerCollision>(hammer);
                    Add<Animation>(hammer).clip = Build.Clip(hammer, "IrdionHammer", 1f, WrapMode.Once, (0.8f, "DeactivateSpell"));
                    break;
                case "Thunderbolt":
                    Build.Obj("Emitter", t);
                    Build.Obj("Target", t);
                    break;
                case "YarsWill":       // the spirit's clips send Fire1/Fire2 through "Mag Magija"
                    YarsWill y = go.GetComponent<YarsWill>();
                    y.YarsWillShootingPoint1 = Build.Obj("ShootingPoint", t, new Vector3(0, 1, 0));
                    y.magicSpell1 = Get("Host/YarsWillSpell").GetComponent<Rigidbody>();
                    y.magicSpell2 = Get("Host/YarsWillWind").GetComponent<Rigidbody>();
                    GameObject spirit = Build.Obj("Mag Magija", t);
                    Add<Animation>(spirit);
                    Build.Clip(spirit, "YarsWill1", 2f, WrapMode.Once, (1f, "Fire1"));
                    Build.Clip(spirit, "YarsWill2", 2f, WrapMode.Once, (1f, "Fire2"));
                    Add<YarsWillAnim>(spirit);
                    break;
            }
            return go;
        }

        // A thrown object: trigger box, Rigidbody without gravity (flies straight), its hit script and sound.
        static GameObject Flying(GameObject go, System.Type script)
        {
            Add<BoxCollider>(go, b => { b.isTrigger = true; b.size = Vector3.one * 0.5f; });
            Add<Rigidbody>(go, r => r.useGravity = false);
            Add<AudioSource>(go);
            AddScript(go, script);
            return go;
        }

        static GameObject Projectile(string name, System.Type script) { return Flying(Root(name), script); }
    }
}
