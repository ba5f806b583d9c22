// Moving, the camera and tap to target in level 1, driven through the stand-in device's touches.
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MovementTests : GameTest
    {
        // A drag turns the camera, the joystick walks the hero along the camera's forward, the camera follows,
        // he stops on release and while an attack holds him and walks after it, a pinch zooms within 2.5..10.
        [Fact]
        public void JoystickMovesHeroRelativeToCameraWhichFollowsTurnsAndZooms()
        {
            GameObject hero = NewGame();
            ForCamera fc = hero.GetComponent<ForCamera>();
            Transform cam = Camera.main.transform;
            float yaw = cam.eulerAngles.y;
            Host.Game.Drag(640, 150, 840, 150, 0.5f);
            Assert.InRange(Mathf.DeltaAngle(yaw, cam.eulerAngles.y), 60f, 120f);

            Vector3 forward = Flat(cam.forward), start = hero.transform.position;
            Assert.True(Host.Game.HoldJoystick(0, 1, 1f));
            Vector3 moved = hero.transform.position - start;
            Assert.True(Vector3.Dot(moved, forward) > 2f && Vector3.Cross(moved, forward).magnitude < 0.3f, "moved " + moved);
            Vector3 offset = cam.position - (hero.transform.position + fc.GetCenterOffset());
            Assert.InRange(new Vector2(offset.x, offset.z).magnitude, fc.GetDistance() - 0.1f, fc.GetDistance() + 0.1f);
            Vector3 released = hero.transform.position;
            Host.Game.Wait(0.5f);
            Assert.Equal(released, hero.transform.position);

            // The attack button starts a swing (InFight): the held joystick does not move him.
            Tap("mix/Attack_button_passive.png", 0);
            Host.Game.HoldJoystick(0, 1, 0.5f);
            Assert.True(hero.GetComponent<HeroController>().noMove);
            Assert.Equal(released, hero.transform.position);
            Host.Game.Wait(0.5f);   // the swing is over: he walks again
            Host.Game.HoldJoystick(0, 1, 0.5f);
            Assert.True(Vector3.Distance(released, hero.transform.position) > 1f);

            Host.Game.Pinch(640, 300, 200, 560, 2f);
            Assert.InRange(fc.GetDistance(), 2.2f, 2.5f);
            Host.Game.Pinch(640, 300, 600, 120, 2f);
            Assert.InRange(fc.GetDistance(), 10f, 10.3f);
        }

        // A tap on an enemy, where the screen's list shows it, puts it first in the hero's list; he turns to it and
        // walks until he is in reach.
        [Fact]
        public void TapOnEnemyTurnsHeroAndWalksHimToIt()
        {
            GameObject hero = NewGame();
            GameObject orc = Prefabs.Enemy(0, new Vector3(-6, 0, 12));
            Host.Game.Wait(0.2f);
            Vector3 seen = Host.Game.WorldItems().Find(e => e.Key == "Orc/Ork_telo").Value;
            Host.Game.Tap(seen.x, seen.y);
            HeroController hc = hero.GetComponent<HeroController>();
            Assert.Same(orc.transform, hc.targetTrans.root);
            Assert.Same(orc, hero.GetComponent<HeroInit>().GetListOfEnemies()[0]);
            Host.Game.Wait(0.3f);
            Assert.True(Vector3.Dot(hero.transform.forward, (orc.transform.position - hero.transform.position).normalized) > 0.9f);
            Assert.True(WaitFor(() => hero.GetComponentInChildren<HeroCollision>().CloseToFight(orc), 5f));
            Host.Game.Wait(0.5f);
            Assert.False(hc.autoAttackMove);
            Assert.InRange(Vector3.Distance(hero.transform.position, orc.transform.position), 0.5f, 3f);
        }

        // A tap on an NPC walks the hero to it; a tap on the bonus task opens it; a tap on a HUD rectangle
        // (the joystick's) over an enemy selects nothing.
        [Fact]
        public void TapOnNpcWalksToItBonusOpensAndHudRectSelectsNothing()
        {
            GameObject hero = NewGame();
            HeroController hc = hero.GetComponent<HeroController>();
            Vector3 ground = Ground(175, 650);
            GameObject orc = Prefabs.Enemy(0, ground);
            Host.Game.Tap(175, 650);
            Assert.Null(hc.targetTrans);
            Assert.False(hc.autoAttackMove);
            UnityEngine.Object.DestroyImmediate(orc);

            GameObject smith = GameObject.Find("Kovac");
            TapOn(smith.transform.position + Vector3.up);
            Assert.Same(smith.transform, hc.targetTrans);
            Assert.True(WaitFor(() => Vector3.Distance(hero.transform.position, smith.transform.position) < 3f, 5f));

            // Turn the camera towards the bonus task (a drag of 0.45 degrees per pixel) and tap it.
            GameObject bonus = GameObject.Find("BonusTask");
            Vector3 to = Flat(bonus.transform.position - hero.transform.position);
            float turn = Mathf.DeltaAngle(Camera.main.transform.eulerAngles.y, Mathf.Atan2(to.x, to.z) * Mathf.Rad2Deg);
            Host.Game.Drag(640, 150, 640 + turn / 0.45f, 150, 0.5f);
            TapOn(bonus.transform.position + Vector3.up);
            Assert.False(bonus.GetComponent<BoxCollider>().enabled);
            Host.Game.Wait(0.1f);
            Assert.True(Shown("ruka"), Host.Game.ListScreen());
        }

        static Vector3 Flat(Vector3 v)
        {
            v.y = 0;
            return v.normalized;
        }

        // The ground point seen at a screen point (origin top-left).
        static Vector3 Ground(float x, float y)
        {
            Ray r = Camera.main.ScreenPointToRay(new Vector3(x, Screen.height - y, 0));
            return r.GetPoint(-r.origin.y / r.direction.y);
        }
    }
}
