// The heroes' animator controller (an asset of the hero prefabs), in its plainest form: the states HeroController
// names, the curves it reads, the transitions its parameters drive, the swings' sword-hit and the death's events.
using UnityEngine;

namespace Host
{
    public static class HeroAnimator
    {
        const string L = "Base Layer.";
        static readonly string[] Idles = { "Idle", "Locomotion", "BattleIdle", "ArcherBattleIdle" };
        static AnimatorController controller;

        public static AnimatorController Controller
        {
            get
            {
                if (controller == null)
                    controller = Make();
                return controller;
            }
        }

        static bool Moving(Animator a) { return Mathf.Abs(a.GetFloat("Speed")) > 0.1f || Mathf.Abs(a.GetFloat("Direction")) > 0.1f; }

        static string Rest(Animator a) { return !a.GetBool("inBattle") ? "Idle" : a.GetBool("archer") ? "ArcherBattleIdle" : "BattleIdle"; }

        static bool Swing(Animator a, int state) { return a.GetBool("InFight") && a.GetInteger("CharState") == state; }

        static AnimatorController Make()
        {
            AnimatorController c = new AnimatorController();
            foreach (string s in Idles)
                c.AddState(L + s, 1f, true);
            AudioClip swordHit = new AudioClip { name = "SwordHit" };
            // A swing's AttackKey rises mid-swing (the hit); near its end the swing fades back to BattleIdle.
            for (int n = 1; n <= 13; n++)
            {
                string s = n <= 10 ? "Attack" + n : "Combo" + (n - 10);
                AnimatorController.State st = c.AddState(L + s, n <= 10 ? 1f : 1.2f);
                st.events.Add(new AnimationEvent { time = 0.45f * st.length, functionName = "PlaySwordHit", objectReferenceParameter = swordHit });
                c.AddCurve(L + s, "AttackKey", 0f, 0f, 0.35f, 0f, 0.45f, 1f, 0.55f, 0f);
                c.AddTransition(L + s, L + "BattleIdle", null, 0.85f, 0.15f);
            }
            // Magic: haloHand rises (the halo in the hand) and falls below zero (the cast).
            c.AddState(L + "Magic", 1.5f);
            c.AddCurve(L + "Magic", "haloHand", 0f, 0f, 0.3f, 0f, 0.4f, 1f, 0.55f, 1f, 0.65f, -1f, 0.75f, 0f);
            c.AddTransition(L + "Magic", L + "BattleIdle", null, 0.9f, 0.15f);
            // The bow: the arrow taken (GetArrowCurve), the string drawn (GrabString), the arrow let go (BowShoot).
            c.AddState(L + "Get_Arrow", 0.6f);
            c.AddCurve(L + "Get_Arrow", "GetArrowCurve", 0f, 0f, 0.4f, 0f, 0.5f, 1f, 0.7f, 0f);
            c.AddTransition(L + "Get_Arrow", L + "BowCharging", a => a.GetBool("archerSwitch"), 0.9f, 0.1f);
            c.AddTransition(L + "Get_Arrow", L + "BattleIdle", null, 0.9f, 0.1f);
            c.AddState(L + "BowCharging", 1f);
            c.AddCurve(L + "BowCharging", "GrabString", 0f, 0f, 0.4f, 0f, 0.5f, 1f);
            c.AddTransition(L + "BowCharging", L + "BowShooting", null, 0.9f, 0.1f);
            c.AddState(L + "BowShooting", 0.6f);
            c.AddCurve(L + "BowShooting", "BowShoot", 0f, 0f, 0.2f, 0f, 0.3f, 1f, 0.5f, 0f);
            c.AddTransition(L + "BowShooting", L + "ArcherBattleIdle", null, 0.9f, 0.1f);
            // The weapon swap: the weapon changes hands (GetArrowCurve), switchWeaponCurve falls below zero at the end.
            c.AddState(L + "SwitchWeapon", 1f);
            c.AddCurve(L + "SwitchWeapon", "GetArrowCurve", 0f, 0f, 0.4f, 0f, 0.5f, 1f, 0.6f, 0f);
            c.AddCurve(L + "SwitchWeapon", "switchWeaponCurve", 0f, 0f, 0.75f, 0f, 0.85f, -1f);
            c.AddTransition(L + "SwitchWeapon", L + "BattleIdle", null, 0.95f, 0.1f);
            c.AddState(L + "Death", 2f).events.Add(new AnimationEvent { time = 1.5f, functionName = "DeathAnim" });
            c.AddTransition(null, L + "Death", a => a.GetBool("Death"), -1f, 0.1f);

            foreach (string s in Idles)
            {
                string from = L + s;
                c.AddTransition(from, L + "SwitchWeapon", a => a.GetBool("toggleWeapon"));
                c.AddTransition(from, L + "Get_Arrow", a => a.GetBool("archer") && a.GetBool("InFight") && a.GetInteger("CharState") >= 1 && a.GetInteger("CharState") <= 10);
                for (int n = 1; n <= 10; n++)
                {
                    int state = n;
                    c.AddTransition(from, L + "Attack" + n, a => Swing(a, state));
                }
                for (int n = 1; n <= 3; n++)
                {
                    int state = 40 + n;
                    c.AddTransition(from, L + "Combo" + n, a => Swing(a, state));
                }
                c.AddTransition(from, L + "Magic", a => Swing(a, 20));
                if (s != "Locomotion")
                    c.AddTransition(from, L + "Locomotion", Moving);
                foreach (string rest in new[] { "Idle", "BattleIdle", "ArcherBattleIdle" })
                    if (rest != s)
                        c.AddTransition(from, L + rest, a => !Moving(a) && Rest(a) == rest);
            }
            return c;
        }
    }
}
