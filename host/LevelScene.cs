// Scenes 1-10, the levels: what every level has (coordinator, loaders, map markers, UI, the game camera with the
// in-game Hud and its helpers, the three heroes), then the level's own contents (Host.Levels.Build).
using UnityEngine;

namespace Host
{
    public static class LevelScene
    {
        // The map's corners, top-left (north-west) and bottom-right (south-east), as Hud and FogOfWar read them, and the
        // hero's start.
        public static readonly Vector3 Marker1 = new Vector3(-180, 0, 180), Marker2 = new Vector3(180, 0, -180);
        public static readonly Vector3 HeroStart = Vector3.zero;

        public static void Build(int level)
        {
            Scenes.SaveObject();

            GameObject coordinator = Host.Build.Obj("GameCoordinator", null, Vector3.zero, "GameCoordinator");
            Host.Build.Add<gameManager>(coordinator, g => g.levelNum = level);

            GameObject loaders = Host.Build.Obj("LoadCollectables");
            Host.Build.Add<WeaponLoader>(loaders, w =>
            {
                w.WeaponTP_ST = new int[2];
                w.WeaponWM = new int[2];
                w.WeaponHP = new int[2];
            });
            Host.Build.Add<ArmorLoader>(loaders);
            Host.Build.Add<ShieldLoader>(loaders);
            Host.Build.Add<BowLoader>(loaders, b =>
            {
                for (int i = 0; i < b.tobolci.Length; i++)
                    b.tobolci[i] = (Mesh)Resources.Load("Heroes/Tobolac" + i, typeof(Mesh));
                for (int i = 0; i < b.arrows.Length; i++)
                    b.arrows[i] = (Mesh)Resources.Load("Heroes/Arrow" + i, typeof(Mesh));
            });
            Host.Build.Add<OtherLoader>(loaders);
            Host.Build.Add<ExtraCollectables>(loaders);
            Host.Build.Add<CollectableHandler>(loaders);
            Host.Build.Add<PropsHandler>(loaders);
            Prefabs.FillLoaders(loaders);

            Host.Build.Obj("Marker1", null, Marker1);
            Host.Build.Obj("Marker2", null, Marker2);

            Scenes.UIObject();
            Scenes.Ads();

            MainCamera(level);
            Heroes.BuildAll(HeroStart);

            Levels.Build(level);
            Scenes.Deserialize();
        }

        // The game camera. NpcDialog comes first: its Awake picks the chosen hero (HelpFunctions.ReturnHeroFromGSave)
        // before the other scripts look a hero up.
        public static GameObject MainCamera(int level)
        {
            GameObject cam = Host.Build.Obj("Main Camera", null, HeroStart + new Vector3(0, 2.5f, -7), "MainCamera");
            Host.Build.Add<Camera>(cam);
            Host.Build.Add<AudioSource>(cam);
            Host.Build.Add<NpcDialog>(cam);
            Host.Build.Add<Hud>(cam);
            Host.Build.Add<Quests>(cam);
            Host.Build.Add<InventoryPositionController>(cam);
            // The same skill prefabs as "Prefabs/Main Camera": they hold the unlock state (Skills.LoadSkills, the only
            // reader of its two text assets, is never called).
            Host.Build.Add<Skills>(cam, s => s.skills = Prefabs.SkillPrefabs());
            Host.Build.Add<FogOfWar>(cam);
            Host.Build.Add<SplashEnd>(cam);
            Host.Build.Add<CameraAudio>(cam);
            Host.Build.Add<CurCollect>(cam);
            Host.Build.Add<ReturnItemData>(cam);
            Host.Build.Add<NetTradePositionController>(cam, n =>
            {
                TextAsset stock = (TextAsset)Resources.Load("NetTrade/itemsToSell", typeof(TextAsset));
                n.itemsToSell1 = n.itemsToSell2 = n.itemsToSell3 = n.itemsToSell4 = n.itemsToSell5 = n.itemsToSell6 = stock;
            });

            // Camera collision helpers (they react to "Teren"/"Wall", which these scenes do not have) and the fog
            // effect that level 1 shows.
            GameObject trigger = Host.Build.Obj("CameraTrigger", cam.transform, cam.transform.position);
            Host.Build.Add<CameraTrigger>(trigger);
            Host.Build.Add<CameraTriggerOut>(Host.Build.Obj("CameraTriggerOut", trigger.transform, trigger.transform.position));
            Host.Build.Obj("Magla", cam.transform, cam.transform.position);
            return cam;
        }
    }
}
