// Item prefabs: weapons (Resources "Combat/Weapon/..."), armours ("Combat/Armors/ArmorColl/..."), and the shields,
// bows and potions that the hero's loaders (on "LoadCollectables") hold in their inspector arrays.
using System;
using System.Reflection;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        // The loaders' inspector arrays, by prefab name; a shared prefab carries every class its loader asks for.
        public static readonly string[] ArmorNames = { "EmptyArmor", "LeatherArmor", "ChainArmor", "PlateArmor", "MetalLeatherWhite", "MetalBlack" };
        public static readonly string[] ShieldNames = { "EmptyShield", "GreatShield", "WoodenShield", "ThorwalianShield", "Buckler" };
        public static readonly string[] BowNames = { "EmptyBow", "BowOfPelrerel", "ForestBow", "GoldenBow", "IceBow", "KnightBow", "PesantBow", "ScreamingBow", "WoodenBow" };
        public static readonly string[] OtherNames = { "manaBottle" };

        // Gives the loaders on the hero's "LoadCollectables" object their prefab arrays.
        public static void FillLoaders(GameObject loadCollectables)
        {
            ArmorLoader a = loadCollectables.GetComponent<ArmorLoader>();
            if (a != null) a.Armors = GetAll(ArmorNames);
            ShieldLoader s = loadCollectables.GetComponent<ShieldLoader>();
            if (s != null) s.Shields = GetAll(ShieldNames);
            BowLoader b = loadCollectables.GetComponent<BowLoader>();
            if (b != null) b.Bows = GetAll(BowNames);
            OtherLoader o = loadCollectables.GetComponent<OtherLoader>();
            if (o != null) o.Others = GetAll(OtherNames);
        }

        static void RegisterItems()
        {
            // Weapon paths as the game names them; each prefab is named after its class, plus "Spec<name>" when the
            // special variant exists (WeaponLoader loads the same path for both).
            foreach (FieldInfo f in typeof(ItemPrefabPaths).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string path = (string)f.GetValue(null);
                if (!path.StartsWith("Combat/Weapon/")) continue;
                string name = path.Substring(path.LastIndexOf('/') + 1);
                Reg(path, () => Item(name, "Weapon", name == "EmptyWeapon" ? null : "WeaponCollider", name, "Spec" + name));
            }
            const string armors = "Combat/Armors/ArmorColl/";
            Reg(armors + "MetalBlack", () => Item("MetalBlack", "Armor", "ArmorCollider", "MetalBlack"));
            Reg(armors + "MetalLeatherWhite", () => Item("MetalLeatherWhite", "Armor", "ArmorCollider", "MetalLeatherWhite"));
            Reg(armors + "PlateArmor", () => Item("PlateArmor", "Armor", "ArmorCollider", "BronzeCuirass"));
            Reg(armors + "ChainArmor", () => Item("ChainArmor", "Armor", "ArmorCollider", "ChainMailShirt", "ChainMantle"));
            Reg(armors + "LeatherArmor", () => Item("LeatherArmor", "Armor", "ArmorCollider", "AmazoneArmor"));
            Reg("Host/EmptyArmor", () => Item("EmptyArmor", "Armor", null, "EmptyArmor"));

            Reg("Host/EmptyShield", () => Item("EmptyShield", "Shield", null, "EmptyShield"));
            Reg("Host/GreatShield", () => Item("GreatShield", "Shield", "ShieldCollider", "GreatShield"));
            Reg("Host/WoodenShield", () => Item("WoodenShield", "Shield", "ShieldCollider", "WoodenShield", "ReinforcedWoodenShield"));
            Reg("Host/ThorwalianShield", () => Item("ThorwalianShield", "Shield", "ShieldCollider", "ThorwalianShield"));
            Reg("Host/Buckler", () => Item("Buckler", "Shield", "ShieldCollider", "Buckler"));

            foreach (string bow in BowNames)
            {
                string name = bow;
                Reg("Host/" + name, () => Bow(name));
            }
            Reg("Host/manaBottle", () => Item("manaBottle", "Other", "OtherCollider", "HealthBottleLarge", "HealthBottleSmall", "ManaBottleLarge", "ManaBottleSmall"));
        }

        // An item: its classes and CurCollect on the root, the pickup trigger that HeroCollision knows as a direct child.
        static GameObject Item(string name, string type, string pickup, params string[] classes)
        {
            GameObject go = Collectable(name, type, classes[0]);
            foreach (string c in classes)
            {
                Type t = ScriptType(c);
                if (t != null) AddScript(go, t);
            }
            if (pickup != null) Trigger(pickup, go.transform, 1f, new Vector3(0, 0.5f, 0));
            return go;
        }

        // A bow also carries the string and elbow rig that its class hands to HeroController (t* inspector fields).
        static GameObject Bow(string name)
        {
            GameObject go = Item(name, "Bow", name == "EmptyBow" ? null : "BowCollider", name);
            if (name == "EmptyBow") return go;
            Component bow = go.GetComponent(ScriptType(name));
            GameObject stringPos = Build.Obj("defaultStringPoz", go.transform, new Vector3(0, 0, -0.2f));
            Set(bow, "tbowString", Build.Obj("bowString", stringPos.transform, stringPos.transform.position));
            Set(bow, "tdefaultStringPoz", stringPos);
            Set(bow, "tbowElbowDown", Build.Obj("elbowDown", go.transform, new Vector3(0, -0.5f, 0)).transform);
            Set(bow, "tbowElbowUp", Build.Obj("elbowUp", go.transform, new Vector3(0, 0.5f, 0)).transform);
            return go;
        }

        static void Set(Component c, string field, object value) { c.GetType().GetField(field).SetValue(c, value); }
    }
}
