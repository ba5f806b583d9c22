// The art that the game loads by path without naming its type: the player would find a texture or a material there,
// so the stand-in's blank placeholders for these paths are of that type.
using System;
using UnityEngine;

namespace Host
{
    public static class Assets
    {
        static readonly string[] signs = { "Kamen", "Mesec", "Munja", "Oblak", "Sunce", "Vatra", "Vetar", "Voda", "Zemlja" };

        public static void RegisterAll()
        {
            foreach (string path in new string[] { "Bonus/ruka", "Bonus/noz", "Bonus/buba", "Bonus/poluga", "Bonus/poluga_2", "Bonus/EmptyButton", "MenuHud/Icon/WOA_free_icon_512", "MenuHud/Icon/WOA_paid_icon_512" })
                Player.RegisterAsset(path, typeof(Texture2D));
            foreach (string sign in signs)
            {
                Player.RegisterAsset("Bonus/Signs/" + sign, typeof(Texture2D));
                Player.RegisterAsset("Bonus/Signs/MaterialSign/" + sign, typeof(Material));
            }
            Player.RegisterAsset("Extra/Led", typeof(Material));
            // The menu window: its pages place their rows at fractions of its height (options: 0.15, 0.27, 0.39).
            UISpriteManager.frameSizes["main_menu/main_window.png"] = new Vector2(640, 560);
            // The backpack's item window: its quick bar (top) and its buttons (bottom) sit at fractions of it.
            UISpriteManager.frameSizes["inventory/window.png"] = new Vector2(640, 560);
            // The quest window: its two lists (names, description) fill fractions of it.
            UISpriteManager.frameSizes["quest/quest_window.png"] = new Vector2(640, 560);
            // The exchange window: its convert, get-gems and back buttons sit at fractions of it.
            UISpriteManager.frameSizes["exchange/exchange_window.png"] = new Vector2(640, 560);
        }
    }
}
