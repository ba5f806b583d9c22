using UnityEngine;
using System;

public static class HelpFunctions 
{

	private static DateTime trenutnoVreme;
	private static GameObject hero = null;
	
	public static void SaveDateTime()
	{
		PlayerPrefs.SetString("lastPlayedDateTime",DateTime.Now.ToString());
	}


	public static int CheckDateTime()
	{
		int prize = 0;
		trenutnoVreme = System.DateTime.Now;
		string lastPlayed = PlayerPrefs.GetString("lastPlayedDateTime");
        if (lastPlayed != string.Empty)
		{
			DateTime lastDate = Convert.ToDateTime(lastPlayed);
			TimeSpan span = trenutnoVreme.Subtract(lastDate);
			if(span.TotalHours >= 24) //AKO JE IGRAC IGRAO PRE VISE OD DVADESET CETIRI SATA DAJ NAGRADU		
			{
				prize = constants.DAILY_PLAYER_PRIZE;
			}
		}
		SaveDateTime();
		return prize;
	}
	
	public static int GetHeroTypeFromName(string heroName)
	{
		int heroType=0;
		switch(heroName){
			case "Hero":		heroType=0;		break;
			case "Heroine":	heroType=1;		break;
			case "Dwarf":		heroType=2;		break;
		}
		return heroType;
	}
	
	// FUNKCIJA VRACA HEROJA SA OBZIROM NA VREDNOST GAME RECORDA
	// OSTALE HEROJE KOJI ZADOVALJVAJU USLOV OZNACAN U INPECTORU ZADRZAVA, A OSTALE BRISE
	public static GameObject ReturnHeroFromGSave()
	{
		int i = 0; // heroType
		if(hero == null){
			// iznalazi hero tag objekat
			GameObject[] gms = GameObject.FindGameObjectsWithTag("Hero");
			// ako ih je manje od 2 vrati samo onaj prvi i koji god da je  
			if(gms.Length == 1){
				hero = gms[0];
			// ako ih je vise onda obrisi nepotrebne
			} else {
				gameRecord gr = GameObject.Find("gSaveObj").GetComponent<gameRecord>();
				if(gr!=null){
					i = gr.GetHeroType();
				}
		        for(int pos=0;pos<gms.Length;pos++){
					int _heroType = GetHeroTypeFromName(gms[pos].name);
					if(i == _heroType){
						hero = gms[pos];
						gms[pos].GetComponent<HeroSwitcher>().SetVisible(true,_heroType); 
					} else {
						GameObject.DestroyImmediate(gms[pos]);	
						gms[pos] = null;			
					}
				}
				Resources.UnloadUnusedAssets(); 
			}
		}
		return hero;
	}
}
