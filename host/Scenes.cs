// The scenes the game loads by index: 0 the menu, 1-10 the levels (gameManager.goToLevel/loadLevel load the level's
// own index). Also the pieces the menu and the levels share.
using UnityEngine;

namespace Host
{
    public static class Scenes
    {
        public const int Levels = 10;

        public static void RegisterAll()
        {
            Player.RegisterScene(0, MenuScene.Build);
            for (int i = 1; i <= Levels; i++)
            {
                int level = i;
                Player.RegisterScene(level, () => LevelScene.Build(level));
            }
        }

        // "gSaveObj": the game record that outlives scene loads (gameRecord.Awake marks it DontDestroyOnLoad), the
        // splash on which level loads run, and the billing and Facebook handlers. Built in the menu; a level loaded
        // directly (tests) builds it when it is missing.
        public static GameObject SaveObject()
        {
            GameObject found = GameObject.Find("gSaveObj");
            if (found != null)
                return found;
            GameObject go = Build.Obj("gSaveObj");
            Build.Add<gameRecord>(go);
            Build.Add<SplashScreen>(go, s =>
            {
                s.splashLogo = Texture("GUI/SplashScreen/Level 1");
                s.loadingBar0 = Texture("GUI/LoadingBar/0");
                s.loadingBar5 = Texture("GUI/LoadingBar/5");
                s.loadingBar10 = Texture("GUI/LoadingBar/10");
                s.loadingBar15 = Texture("GUI/LoadingBar/15");
                s.loadingBar20 = Texture("GUI/LoadingBar/20");
                s.loadingBar25 = Texture("GUI/LoadingBar/25");
                s.loadingBar30 = Texture("GUI/LoadingBar/30");
                s.loadingBar35 = Texture("GUI/LoadingBar/35");
                s.loadingBar40 = Texture("GUI/LoadingBar/40");
                s.loadingBar45 = Texture("GUI/LoadingBar/45");
                s.loadingBar50 = Texture("GUI/LoadingBar/50");
                s.loadingBar55 = Texture("GUI/LoadingBar/55");
                s.loadingBar60 = Texture("GUI/LoadingBar/60");
                s.loadingBar65 = Texture("GUI/LoadingBar/65");
                s.loadingBar70 = Texture("GUI/LoadingBar/70");
                s.loadingBar75 = Texture("GUI/LoadingBar/75");
                s.loadingBar80 = Texture("GUI/LoadingBar/80");
                s.loadingBar85 = Texture("GUI/LoadingBar/85");
                s.loadingBar90 = Texture("GUI/LoadingBar/90");
                s.loadingBar95 = Texture("GUI/LoadingBar/95");
                s.loadingBar100 = Texture("GUI/LoadingBar/100");
                s.loadingBar = s.loadingBar0;
            });
            Build.Add<FBManagerPelrerel>(go);
            Build.Add<ReturnFromBilling>(go);
            return go;
        }

        // The UIToolkit root: UI.instance with the five sprite managers the Hud finds by child name.
        public static GameObject UIObject()
        {
            GameObject ui = Build.Obj("UI");
            Build.Add<UI>(ui);
            foreach (string name in new[] { "mix1", "mix2", "mix3", "mapa", "augusta" })
            {
                string config = "MenuHud/Texture/" + name;
                Build.Add<UIToolkit>(Build.Obj(name, ui.transform), k => k.texturePackerConfigName = config);
            }
            return ui;
        }

        // The banner/interstitial stand-in that SplashScreen, Hud and HeroDead find by type.
        public static GameObject Ads()
        {
            GameObject go = Build.Obj("GoogleMobileAds");
            Build.Add<GoogleMobileAdsDemoScript>(go);
            return go;
        }

        // At the end of a scene builder: every script of the scene gets the serialized defaults (Build.Serialized) that
        // a builder did not give it, as Unity's scene loading would.
        public static void Deserialize()
        {
            foreach (Transform t in Object.FindObjectsOfType(typeof(Transform)))
                if (t.parent == null)
                    Host.Build.SerializedTree(t.gameObject);
        }

        public static Texture2D Texture(string path)
        {
            return (Texture2D)Resources.Load(path, typeof(Texture2D));
        }
    }
}
