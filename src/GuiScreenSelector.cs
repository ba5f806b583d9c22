/*
 * Chooses a set of screen images to fit the device resolution and loads them into texture fields
 * when the component wakes. Awake calls SetQuiScreens. It reads the screen size and picks a
 * resolution folder by width, also checking height for 1280-wide screens. It then fills every
 * texture field through the nested Resources helper, which turns each Assets-relative path into a
 * Resources.Load key. Once the textures are set, SetQuiScreens calls LoadToCamera and then
 * LoadTOCameraScene, in that order.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIScreenSelector : MonoBehaviour
{

    public GameObject mCamera;
    public GameObject zCamera;
    /// <summary>
    /// Copied from Screen on each SetQuiScreens call. Height only affects the choice when the width
    /// is 1280.
    /// </summary>
    private float width;
    private float height;
    /// <summary>
    /// The width as text, used as the switch key. A float such as 800 formats as "800", so
    /// whole-number widths match the integer-looking cases. Any width not listed falls to the
    /// default branch.
    /// </summary>
    string screenwidth = string.Empty;
    /// <summary>
    /// These three come from the LevelOCamera folders for the chosen resolution.
    /// </summary>
    private Texture2D mainMenu;
    private Texture2D player;
    private Texture2D loadGame;

    /// <summary>
    /// These come from the PlayerStatus folders, except loadGamePS, which reads the same
    /// LevelOCamera LoadGame image as loadGame.
    /// </summary>
    private Texture2D characterStatsPS;
    private Texture2D inventoryPS;
    private Texture2D questsPS;
    private Texture2D mainMenuPS;
    private Texture2D optionsPS;
    private Texture2D exitNewGamePS;
    private Texture2D loadGamePS;
    private Texture2D exitNewGameQuickPS;

    private static Dictionary<string, int> fp;

    /// <summary>
    /// Unity calls Awake once when the component is loaded, before Start, so the texture fields are
    /// filled at the earliest point in this component's lifecycle.
    /// </summary>
    void Awake()
    {
        SetQuiScreens();
    }

    /// <summary>
    /// Public, so it can be run again after the screen size changes. Every branch assigns all
    /// eleven texture fields, so a call never leaves textures from an earlier resolution behind. An
    /// image missing from Resources leaves its field null.
    /// </summary>
    public void SetQuiScreens()
    {
        width = Screen.width;
        height = Screen.height;
        screenwidth = width.ToString();
        // Example: an 854x480 screen gives "854" and loads the 854x480 folders. A 1920x1080 screen
        // matches no case and gets the 1024x600 set.
        switch (screenwidth)
        {
            // Widths 800, 854 and 1024 pick their folder from the width alone and ignore the
            // height.
            case "800":
                mainMenu = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/800x480/MainMenu.png", typeof(Texture2D));
                player = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/800x480/PlayerName.png", typeof(Texture2D));
                loadGame = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/800x480/LoadGame.png", typeof(Texture2D));

                characterStatsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/800x480/CharacterStats.png", typeof(Texture2D));
                inventoryPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/800x480/inventory.png", typeof(Texture2D));
                questsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/800x480/Quests.png", typeof(Texture2D));
                mainMenuPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/800x480/MainMenu.png", typeof(Texture2D));
                optionsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/800x480/Options.png", typeof(Texture2D));
                exitNewGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/800x480/Exit-NewGame.png", typeof(Texture2D));
                // Same LevelOCamera image as loadGame above, held in a second field.
                loadGamePS=(Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/800x480/LoadGame.png", typeof(Texture2D));
                exitNewGameQuickPS=(Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/800x480/Exit-QuickSave.png", typeof(Texture2D));


                break;
            case "854":
                mainMenu = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/854x480/MainMenu.png", typeof(Texture2D));
                player = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/854x480/PlayerName.png", typeof(Texture2D));
                loadGame = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/854x480/LoadGame.png", typeof(Texture2D));


                characterStatsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/854x480/CharacterStats.png", typeof(Texture2D));
                inventoryPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/854x480/inventory.png", typeof(Texture2D));
                questsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/854x480/Quests.png", typeof(Texture2D));
                mainMenuPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/854x480/MainMenu.png", typeof(Texture2D));
                optionsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/854x480/Options.png", typeof(Texture2D));
                exitNewGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/854x480/Exit-NewGame.png", typeof(Texture2D));
                loadGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/854x480/LoadGame.png", typeof(Texture2D));
                exitNewGameQuickPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/854x480/Exit-QuickSave.png", typeof(Texture2D));

                break;
            case "1024":
                mainMenu = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/MainMenu.png", typeof(Texture2D));
                player = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/PlayerName.png", typeof(Texture2D));
                loadGame = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/LoadGame.png", typeof(Texture2D));

                characterStatsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/CharacterStats.png", typeof(Texture2D));
                inventoryPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/inventory.png", typeof(Texture2D));
                questsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Quests.png", typeof(Texture2D));
                mainMenuPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/MainMenu.png", typeof(Texture2D));
                optionsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Options.png", typeof(Texture2D));
                exitNewGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Exit-NewGame.png", typeof(Texture2D));
                loadGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/LoadGame.png", typeof(Texture2D));
                exitNewGameQuickPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Exit-QuickSave.png", typeof(Texture2D));

                break;

            // Width 1280 is the only case that also checks height, since two 1280-wide folder sets
            // are possible.
            case "1280":

                
                    // Exact float compare is sound here because Screen.height is an int converted
                    // without loss. For example, 1280x800 loads the 1280x800 folders, while
                    // 1280x720 goes to the else branch.
                    if(height==800)
                    {
                        mainMenu = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1280x800/MainMenu.png", typeof(Texture2D));
                        player = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1280x800/PlayerName.png", typeof(Texture2D));
                        loadGame = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1280x800/LoadGame.png", typeof(Texture2D));

                        characterStatsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1280x800/CharacterStats.png", typeof(Texture2D));
                        inventoryPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1280x800/inventory.png", typeof(Texture2D));
                        questsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1280x800/Quests.png", typeof(Texture2D));
                        mainMenuPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1280x800/MainMenu.png", typeof(Texture2D));
                        optionsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1280x800/Options.png", typeof(Texture2D));
                        exitNewGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1280x800/Exit-NewGame.png", typeof(Texture2D));
                        loadGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1280x800/LoadGame.png", typeof(Texture2D));
                        exitNewGameQuickPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1280x800/Exit-QuickSave.png", typeof(Texture2D));

                    }
                    else
                    {


                        // Any 1280-wide screen whose height is not 800 reuses the 1024x600 images,
                        // the same set the default branch loads.
                        mainMenu = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/MainMenu.png", typeof(Texture2D));
                        player = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/PlayerName.png", typeof(Texture2D));
                        loadGame = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/LoadGame.png", typeof(Texture2D));


                        characterStatsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/CharacterStats.png", typeof(Texture2D));
                        inventoryPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/inventory.png", typeof(Texture2D));
                        questsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Quests.png", typeof(Texture2D));
                        mainMenuPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/MainMenu.png", typeof(Texture2D));
                        optionsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Options.png", typeof(Texture2D));
                        exitNewGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Exit-NewGame.png", typeof(Texture2D));
                        loadGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/LoadGame.png", typeof(Texture2D));
                        exitNewGameQuickPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Exit-QuickSave.png", typeof(Texture2D));

                    }

                    break;
            // Fallback for every width not listed above, such as 720 or 1920. It loads the
            // 1024x600 set so the fields are never left unassigned after a call.
            default:
                mainMenu = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/MainMenu.png", typeof(Texture2D));
                player = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/PlayerName.png", typeof(Texture2D));
                loadGame = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/LoadGame.png", typeof(Texture2D));


                characterStatsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/CharacterStats.png", typeof(Texture2D));
                inventoryPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/inventory.png", typeof(Texture2D));
                questsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Quests.png", typeof(Texture2D));
                mainMenuPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/MainMenu.png", typeof(Texture2D));
                optionsPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Options.png", typeof(Texture2D));
                exitNewGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Exit-NewGame.png", typeof(Texture2D));
                loadGamePS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/LevelOCamera/1024x600/LoadGame.png", typeof(Texture2D));
                exitNewGameQuickPS = (Texture2D)Resources.LoadAssetAtPath("Assets/Resources/Screens/PlayerStatus/1024x600/Exit-QuickSave.png", typeof(Texture2D));

                break;


        }
       // Runs only after the switch, so both calls see the texture set chosen for the current
       // resolution. LoadToCamera runs before LoadTOCameraScene.
       LoadToCamera();

        LoadTOCameraScene();

    }
     void  LoadToCamera()
    {

    }


    /// <summary>
    /// Because this nested class is named Resources, every unqualified Resources.LoadAssetAtPath
    /// call in this class binds here, not to UnityEngine.Resources. Converting each full Assets
    /// path into a runtime load key happens in one place.
    /// </summary>
    private static class Resources
    {
        /// <summary>
        /// Turns an Assets-relative file path into a Resources.Load key by dropping the folder
        /// prefix and the file extension. For example,
        /// "Assets/Resources/Screens/LevelOCamera/800x480/MainMenu.png" becomes
        /// "Screens/LevelOCamera/800x480/MainMenu".
        /// </summary>
        public static Object LoadAssetAtPath(string path, System.Type type)
        {
            const string root = "Assets/Resources/";
            // Resources.Load expects paths relative to a Resources folder, so the leading
            // "Assets/Resources/" is cut. A path without that prefix passes through unchanged.
            if (path.StartsWith(root)) path = path.Substring(root.Length);
            int dot = path.LastIndexOf('.');
            // Resources.Load keys carry no extension. Cutting at the last dot turns
            // "Exit-NewGame.png" into "Exit-NewGame", and a path with no dot is left as is.
            if (dot >= 0) path = path.Substring(0, dot);
            // The type filter means only an asset of the requested type is returned, so the
            // caller's cast to Texture2D succeeds. If nothing matches, Unity returns null and the
            // field the caller assigns becomes null.
            return UnityEngine.Resources.Load(path, type);
        }
    }

    /// <summary>
    /// Called second, right after LoadToCamera, once every texture field holds the set picked for
    /// the current screen size.
    /// </summary>
    void LoadTOCameraScene()
    {
        


    }



}
