// The three heroes of a level scene ("Hero" Perxan, "Heroine" Sonya, "Dwarf" Mirlan), each tagged "Hero" with the
// components and children their scripts look up. As in the game's scenes, the scripts that HeroSwitcher turns on start
// disabled: HelpFunctions.ReturnHeroFromGSave keeps the one gameRecord chose, enables it and destroys the others.
using UnityEngine;

namespace Host
{
    public static class Heroes
    {
        public static readonly string[] Names = { "Hero", "Heroine", "Dwarf" };

        // Where a level's hero stands when no save moves him: the origin, facing +z (per-level contents are placed
        // around it).
        public static void BuildAll(Vector3 position)
        {
            foreach (string name in Names)
                BuildHero(name, position);
        }

        public static GameObject BuildHero(string name, Vector3 position)
        {
            GameObject hero = Build.Obj(name, null, position, "Hero");
            Transform t = hero.transform;
            Build.Add<CharacterController>(hero, c => { c.center = new Vector3(0, 1, 0); c.height = 2f; c.radius = 0.4f; });
            Build.Add<Animator>(hero, a => a.runtimeAnimatorController = HeroAnimator.Controller);
            Build.Add<Animation>(hero);
            Build.Add<AudioSource>(hero);

            // Body and armour meshes (ArmorLoader swaps the vests and the body material).
            SkinnedMeshRenderer body = Build.Add<SkinnedMeshRenderer>(Build.Obj("Body", t));
            SkinnedMeshRenderer[] vests = new SkinnedMeshRenderer[5];
            for (int i = 0; i < vests.Length; i++)
                vests[i] = Build.Add<SkinnedMeshRenderer>(Build.Obj("Prsluk" + i, t));
            Material[] materials = new Material[5];
            for (int i = 0; i < materials.Length; i++)
                materials[i] = (Material)Resources.Load("Heroes/" + name + "Material" + i, typeof(Material));

            // Item holders: the loaders put the equipped item's clone under each and destroy what was there.
            GameObject torso = Build.Obj("Torso", t, position + new Vector3(0, 1.3f, 0));
            GameObject rightHand = Build.Obj("RightHand", t, position + new Vector3(0.4f, 1.1f, 0.2f));
            GameObject leftHand = Build.Obj("LeftHand", t, position + new Vector3(-0.4f, 1.1f, 0.2f));
            GameObject bowPlace = Build.Obj("BowPlace", t, position + new Vector3(-0.4f, 1.1f, 0.2f));
            GameObject magicHand = Build.Obj("MagicHand", t, position + new Vector3(0.4f, 1.1f, 0.3f));
            // The model holds the empty items: the inventory's Equip* swap a holder's child (and do nothing without one).
            Build.Obj("EmptyArmor", torso.transform, torso.transform.position);
            Build.Obj("EmptyWeapon", rightHand.transform, rightHand.transform.position);
            Build.Obj("EmptyShield", leftHand.transform, leftHand.transform.position);
            Build.Obj("EmptyBow", bowPlace.transform, bowPlace.transform.position);
            magicHand.GetComponent("Halo");
            GameObject quiver = Build.Obj("Tobolac", t, position + new Vector3(0, 1.4f, -0.3f));
            Build.Add<MeshFilter>(quiver);
            Build.Add<MeshRenderer>(quiver);
            for (int i = 0; i < 3; i++)
                Build.Add<MeshFilter>(Build.Obj("Strela" + i, quiver.transform, quiver.transform.position));
            quiver.SetActive(false);

            // The drawing hand and the arrow it holds: ReleaseArrow clones the arrow and pushes its Rigidbody; the
            // clone's ArrowHead trigger hits the enemy.
            GameObject finger = Build.Obj("DesniKaziprst", t, position + new Vector3(0.35f, 1.3f, 0.3f));
            GameObject arrow = Build.Obj("ArrowInHand", finger.transform, finger.transform.position);
            Build.Add<MeshFilter>(arrow);
            Build.Add<MeshRenderer>(arrow);
            Build.Add<Rigidbody>(arrow, r => r.useGravity = false);
            GameObject head = Build.Box("ArrowHead", arrow.transform, new Vector3(0.2f, 0.2f, 0.6f), true, new Vector3(0, 0, 0.3f)).gameObject;
            Build.Add<AudioSource>(head);
            // The flame, frost and poison trails that ArrowHead.SetDamagePoints shows for the fire, ice and poison bows.
            GameObject[] trails = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                trails[i] = Build.Obj(new[] { "FireArrow", "IceArrow", "PoisonArrow" }[i], arrow.transform, arrow.transform.position);
                trails[i].SetActive(false);
            }
            Build.Add<ArrowHead>(head, h => { h.fireArrow = trails[0]; h.iceArrow = trails[1]; h.poisonArrow = trails[2]; });
            arrow.SetActive(false);

            // The hero's fight trigger: enemies, NPCs, pickups and portals meet "FightCollider".
            GameObject fight = Build.Obj("FightCollider", t, position);
            Build.Add<CapsuleCollider>(fight, c => { c.isTrigger = true; c.center = new Vector3(0, 1, 0); c.radius = 1.2f; c.height = 2f; });
            Build.Add<HeroCollision>(fight);
            // Layer 9: the tap ray (ForCamera.RayHitFunction) passes through the hero.
            hero.layer = fight.layer = 9;
            Build.Add<AudioSource>(fight);   // HeroCollision plays the coins' clip on its own object

            Build.Obj("projector", t, position);

            // Scripts. HeroSwitcher.SetOtherComponents enables these on the chosen hero.
            Build.Add<HeroController>(hero, h => { h.enabled = false; h.desniKaziprst = finger; h.arrowInHand = arrow; });
            Build.Add<HeroInit>(hero, h => { h.enabled = false; h.Name = "Player"; });
            Build.Add<EventHeroAnim>(hero, e => e.RightHand = rightHand);
            Build.Add<HeroKeys>(hero, k => k.enabled = false);
            Build.Add<HeroDead>(hero, d => { d.enabled = false; d.youAreDead = Prefabs.Get("YouAreDead"); });
            Build.Add<HeroExperience>(hero, e => e.enabled = false);
            Build.Add<ForCamera>(hero, f => f.enabled = false);
            Build.Add<HeroSwitcher>(hero, s =>
            {
                s.torsoHero = torso;
                s.leftHero = leftHand;
                s.rightHero = rightHand;
                s.bowPos = bowPlace;
                s.rightMagicHero = magicHand;
                s.tobolac = quiver;
                s.prsluci = vests;
                s.herojMesh = body;
                s.herojMaterials = materials;
            });
            hero.GetComponent<CharacterController>().enabled = false;
            hero.GetComponent<AudioSource>().enabled = false;
            return hero;
        }
    }
}
