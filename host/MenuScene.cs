// Scene 0, the main menu: the Hud in menu mode on "GameCoordinator" builds the menu pages with UIToolkit.
using UnityEngine;

namespace Host
{
    public static class MenuScene
    {
        public static void Build()
        {
            // The edition first: its Awake sets the constants flags that other scripts read in theirs.
            Host.Build.Add<VersionSelection>(Host.Build.Obj("VersionSelection"), v => v.GameVersion = VersionSelection.version.GooglePlayFree);
            Scenes.SaveObject();

            // The menu's camera (billing and Facebook notices look for a Hud on Camera.main, then on GameCoordinator).
            GameObject cam = Host.Build.Obj("Main Camera", null, new Vector3(0, 1, -10), "MainCamera");
            Host.Build.Add<Camera>(cam);

            GameObject coordinator = Host.Build.Obj("GameCoordinator", null, Vector3.zero, "GameCoordinator");
            Host.Build.Add<gameManager>(coordinator, g => g.levelNum = 0);
            Host.Build.Add<AudioSource>(coordinator);
            Host.Build.Add<CameraAudio>(coordinator);
            Host.Build.Add<Hud>(coordinator);

            Scenes.UIObject();
            Scenes.Ads();
            Host.Build.Add<PushNotifications>(Host.Build.Obj("PushNotifications"));
            Scenes.Deserialize();
        }
    }
}
