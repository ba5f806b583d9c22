using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

public partial class Hud : MonoBehaviour
{
  private IEnumerator DelayedStart () {
  
    if (this.transform.root.tag == "MainCamera") {
      while(!gManager.start)
        yield return new WaitForSeconds(0.01f);
    }
	
	gRecord = GameObject.Find("gSaveObj").GetComponent<gameRecord>();
	playerName = gRecord.GetPlayerName();
	fbManagerAnagor = GameObject.Find("gSaveObj").GetComponent<FBManagerPelrerel>();
	
	if(this.transform.root.tag=="MainCamera")
	{
      hero = HelpFunctions.ReturnHeroFromGSave();			
      
      unitStat = hero.GetComponent<UnitStatHero>();
      heroInit = hero.GetComponent<HeroInit>();
      forCamera  = hero.GetComponent<ForCamera>();
      rectholder = forCamera.Rectholder;
      mecController = hero.GetComponent<HeroController>();
      this.data = this.transform.GetComponent<ReturnItemData>();
      if(this.data == null)
        this.data = gameObject.AddComponent<ReturnItemData>();
      this.iPc = this.transform.GetComponent<InventoryPositionController>();
      this.iPc.money = iPc.Money();
      this.skills = this.transform.GetComponent<Skills>();
      
      this.fow = this.transform.GetComponent<FogOfWar>();

      marker1 = GameObject.Find("Marker1").transform.position;
      marker2 = GameObject.Find("Marker2").transform.position;
      
      this.quest = this.transform.GetComponent<Quests>();
      this.lvlNum = gManager.levelNum;
      quest.ActivateQuest(1);
      
      AS = gameObject.AddComponent<AudioSource>();
      AS.volume = 0.3f;
	    UI.instance.SetAudioSource(AS);
      
      if(constants.PAID)
      {
        if(gManager.isProgressingLevel())
          constants.SetInventoryForLevel(lvlNum, iPc, skills);
        if(gRecord.NewGame)
        {
          constants.SetInventoryForLevel(lvlNum, iPc, skills);
          gRecord.NewGame = false;                        
        } 
      }
      
      switch(lvlNum)
      {
      case 1:
      
        break;
    case 2:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa2";
      uiMap.loadTextureAndPrepareForUse();
      
        break;
      case 3:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa3";
      uiMap.loadTextureAndPrepareForUse();
        break;
    case 4:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa4";
      uiMap.loadTextureAndPrepareForUse();
        break;
    case 5:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa5";
      uiMap.loadTextureAndPrepareForUse();
        break;
    case 6:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa6";
      uiMap.loadTextureAndPrepareForUse();
  	PlayerPrefs.SetInt("HeroineUnlocked", 1);
        break;
    case 7:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa7";
      uiMap.loadTextureAndPrepareForUse();
        break;
    case 8:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa8";
      uiMap.loadTextureAndPrepareForUse();
        break;
    case 9:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa9";
      uiMap.loadTextureAndPrepareForUse();
  	PlayerPrefs.SetInt("DwarfUnlocked", 1);
        break;
    case 10:
      uiMap.texturePackerConfigName = "MenuHud/Texture/mapa10";
      uiMap.loadTextureAndPrepareForUse();
        break;
      }
      
      if(SoundEffectsEnabled)
        click = (AudioClip)Resources.Load(constants.CLICK_SOUND);            
      
			StartCoroutine(SP());
			}
    else
    {
      #if UNITY_IPHONE
      Handheld.PlayFullScreenMovie("Logo.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);
      #elif UNITY_ANDROID
      Handheld.PlayFullScreenMovie("Logo.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);      
      #endif
      yield return new WaitForEndOfFrame();
      yield return new WaitForEndOfFrame();
      
      if(SoundEffectsEnabled)
        click = (AudioClip)Resources.Load(constants.CLICK_SOUND);
		
	  Hashtable data = new Hashtable(5);
	  
	  if(constants.FORTUMO)
		  data.Add("Market", "FORTUMO");
	  else
	  if(constants.SAMSUNG)
		  data.Add("Market", "SAMSUNG");
	  else if(constants.ITUNES)
		  data.Add("Market", "ITUNES");
	  else
		  data.Add("Market", "GOOGLE_PLAY");
	  
	  if(constants.PAID)
		  data.Add("PAID", "TRUE");
	  else
		  data.Add("PAID", "FALSE");
	  
      switch (LanguageManager.Instance.language)
      {
        case "en":
          data.Add("Language", "English");        
          break;
        case "hr":
          data.Add("Language", "Serbian_Cyrillic");
          break;
        case "sr":
          data.Add("Language", "Serbian_Latin");
          break;
        default:
          data.Add("Language", "English");
          break;
      }
	  
	  data.Add("HeroineUnlocked", (PlayerPrefs.GetInt("HeroineUnlocked") == 1) ? "True" : "False");
	  data.Add("DwarfUnlocked", (PlayerPrefs.GetInt("DwarfUnlocked") == 1) ? "True" : "False");
	  FlurryManager.logEvent("AppStatus", data);
	  
      SetupMainMenu();
    }
  }
  
	private IEnumerator SP()
	{
		yield return (null);

		SetupHud();
    
    //Flurry analytics Record at start second
    Hashtable data1 = new Hashtable(9);
    Hashtable data2 = new Hashtable(7);
    
      data1.Add("strenghtNum", unitStat.GetStrength().ToString());
      data1.Add("dexterityNum", unitStat.GetDexterity().ToString());
      data1.Add("vitalityNum", unitStat.GetVitality().ToString());
      data1.Add("astralEnergyNum", unitStat.GetAstralEnergy().ToString());
      data1.Add("attackNum", unitStat.GetAttack().ToString());
      data1.Add("chanceToHitNum", ((int)unitStat.GetChanceToHit()).ToString());
      data1.Add("vitalityPointsNum", unitStat.GetVitalityPoints().ToString());
      data1.Add("astralPointsNum", unitStat.GetAstralPoints().ToString());
      data1.Add("armorRatingNum", unitStat.GetArmorRating().ToString());
    
      data2.Add("genericPointsNum", heroInit.CheckGP().ToString());
      data2.Add("rankingNum", unitStat.ExperienceLevel().ToString());
      
      data2.Add("SoundEffectsEnabled", SoundEffectsEnabled ? "True" : "False");
      data2.Add("MusicInBackgroundEnabled", MusicInBackgroundEnabled ? "True" : "False");
      
      data2.Add("Camera", forCamera.GetAutoCamera() ? "Auto" : "Manual");
      data2.Add("Gems", PlayerPrefs.GetInt("MoneyFromStore").ToString());
      data2.Add("Coins", iPc.Money().ToString());
      
    FlurryManager.logEvent("LevelDataPart1: " + lvlNum.ToString(), data1);
    FlurryManager.logEvent("LevelDataPart2: " + lvlNum.ToString(), data2);
      
	}
  
  private void BeginWithSplash()
  {
    splashEl = new ArrayList();
    
    UISprite back = uiMix2.addSprite ("mix/background2.png", 0, 0, 3);
    back.centerize();
    back.pixelsFromTopLeft(-1, -1);
    back.scale = new Vector3(backgroundPictureScaleX, backgroundPictureScaleY, 1);
    splashEl.Add(back);
  }
  
  private void ClearSplash()
  {  
    if(splashEl != null)
    {  
      foreach(UISprite elem in splashEl)
        elem.destroy();                
    }
    splashEl.Clear();
  }
  
  private void SetupMainMenu()
  {  
    gmad.ShowSmallBanner();
    
    mainMenuPageElements = new ArrayList();

    UISprite back = uiMix2.addSprite ("mix/background2.png", 0, 0, 3);
    back.centerize();
    back.pixelsFromTopLeft(-1, -1);
    back.scale = new Vector3(backgroundPictureScaleX, backgroundPictureScaleY, 1);
    mainMenuPageElements.Add(back);   

    UISprite background = uiMix2.addSprite ("main_menu/main_window.png", 0, 0, 2);
    background.centerize ();
    background.positionFromCenter(0, .13f);
    background.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    mainMenuPageElements.Add(background);
    
    UITextInstance textElem2 = textAugusta.addTextInstance(LM ("w_main_menu"), 0, 0, TScaleSizeWindow*backgroundScaleY, 0, Color.black, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
    textElem2.parentUIObject = background;
    textElem2.positionFromTop(.01f);
    mainMenuPageElements.Add(textElem2);   
    
    mainMenuVL = new UIVerticalLayout(Convert.ToInt32(10*backgroundScaleY));
    mainMenuVL.alignMode = UIAbstractContainer.UIContainerAlignMode.Centered;
    
    UIButton b1 = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
    b1.highlightedTouchOffsets = new UIEdgeOffsets(30);
    b1.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    mainMenuPageElements.Add(b1);
    
    b1.touchDownSound = click;
    b1.onTouchUpInside += (UIButton obj) => 
    {		
      ClearMainMenuPage();      
      SetupNewGamePage();
			FlurryManager.logEvent("Main_Menu_Start_New_Game");
  	};
    
    
    UITextInstance b1txt = textAugusta.addTextInstance (LM ("btn_new_game"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    b1txt.parentUIObject = b1;
    b1txt.positionFromCenter (0, 0);
    mainMenuPageElements.Add(b1txt);
      
    
    
    UIButton b2 = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
    b2.highlightedTouchOffsets = new UIEdgeOffsets(30);
    b2.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    b2.touchDownSound = click;
    mainMenuPageElements.Add(b2);
  
    b2.onTouchUpInside += (UIButton obj) => 
    {		
      sScreen.enabled = true;
      gManager.setNotProgressingLevel();
      gRecord.NewGame = true;
      gManager.LoadGameDead (constants.HERO_SAVE_SLOT);
			FlurryManager.logEvent("Main_Menu_Start_Continue");
      gmad.HideSmallBanner();      
  	};


    
    UITextInstance b2txt = textAugusta.addTextInstance (LM ("btn_continue"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    b2txt.parentUIObject = b2;
    b2txt.positionFromCenter (0, 0);
    mainMenuPageElements.Add(b2txt);

    
    UIButton b4 = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
    b4.highlightedTouchOffsets = new UIEdgeOffsets(30);
    b4.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    b4.touchDownSound = click;
    mainMenuPageElements.Add(b4);
  
    b4.onTouchUpInside += (UIButton obj) => 
    {		
      ClearMainMenuPage();      
      SetupLoad();
			FlurryManager.logEvent("Main_Menu_Start_Load");
  	};
   
    UITextInstance b4txt = textAugusta.addTextInstance (LM ("btn_load"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    b4txt.parentUIObject = b4;
    b4txt.positionFromCenter (0, 0);
    mainMenuPageElements.Add(b4txt);
    
    
    UIButton buttonLang = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
    buttonLang.highlightedTouchOffsets = new UIEdgeOffsets(30);
    buttonLang.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    buttonLang.touchDownSound = click;
    mainMenuPageElements.Add(buttonLang);
  
    buttonLang.onTouchUpInside += (UIButton obj) => 
    {		
      ClearMainMenuPage();      
      SetupLang();
			FlurryManager.logEvent("Main_Menu_Start_Language");
  	};
   
    UITextInstance buttonLangTxt = textAugusta.addTextInstance (LM ("btn_language"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    buttonLangTxt.parentUIObject = buttonLang;
    buttonLangTxt.positionFromCenter (0, 0);
    mainMenuPageElements.Add(buttonLangTxt);
    
    
    UIButton b5 = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
    b5.highlightedTouchOffsets = new UIEdgeOffsets(30);
    b5.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    b5.touchDownSound = click;
    mainMenuPageElements.Add(b5);
  
    b5.onTouchUpInside += (UIButton obj) => 
    {		
		  FlurryManager.logEvent("Main_Menu_Start_Exit");
      Application.Quit();      
  	};
    
    UITextInstance b5txt = textAugusta.addTextInstance (LM ("btn_exit"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    b5txt.parentUIObject = b5;
    b5txt.positionFromCenter (0, 0);
    mainMenuPageElements.Add(b5txt);

    
    mainMenuVL.addChild(b1, b2, b4, buttonLang, b5);
    mainMenuVL.matchSizeToContentSize();
    mainMenuVL.parentUIObject = background; //set the parent UIObject to be the panel.
    mainMenuVL.positionFromTop(.2f);
  }
  
  private void SetupLang()
  {
    langPageElements = new ArrayList();
    
    UISprite back = uiMix2.addSprite ("mix/background2.png", 0, 0, 3);
    back.centerize();
    back.pixelsFromTopLeft(-1, -1);
    back.scale = new Vector3(backgroundPictureScaleX, backgroundPictureScaleY, 1);
    langPageElements.Add(back);   

    UISprite background = uiMix2.addSprite ("main_menu/main_window.png", 0, 0, 2);
    background.centerize ();
    background.positionFromCenter(0, .13f);
    background.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    langPageElements.Add(background);
    
    UITextInstance textElem2 = textAugusta.addTextInstance(LM ("w_lang"), 0, 0, TScaleSizeWindow*backgroundScaleY, 0, Color.black, UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
    textElem2.parentUIObject = background;
    textElem2.positionFromTop(.01f);
    langPageElements.Add(textElem2);
    
    langMenuVL = new UIVerticalLayout(Convert.ToInt32(10*backgroundScaleY));
    langMenuVL.alignMode = UIAbstractContainer.UIContainerAlignMode.Centered;
    
    UIToggleButton b1 = UIToggleButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", "main_menu/exit_sel.png", 0, 0, 1);
    b1.highlightedTouchOffsets = new UIEdgeOffsets(30);
    b1.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    langPageElements.Add(b1);
    
    b1.touchDownSound = click;
    b1.onToggle += (UIToggleButton sender, bool selected) =>
    {
      LanguageManager.Instance.ChangeLanguage("hr");
      LanguageManager.Instance.SetDefaultLanguage("hr");
      ClearLangPage();
      SetupLang();
    };
    
    UITextInstance b1txt = textAugusta.addTextInstance (LM (""), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    b1txt.parentUIObject = b1;
    b1txt.positionFromCenter (0, 0);
    langPageElements.Add(b1txt);
      
    
    
    UIToggleButton b2 = UIToggleButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", "main_menu/exit_sel.png", 0, 0, 1);
    b2.highlightedTouchOffsets = new UIEdgeOffsets(30);
    b2.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    langPageElements.Add(b2);
    
    b2.touchDownSound = click;
    b2.onToggle += (UIToggleButton sender, bool selected) =>
    {
      LanguageManager.Instance.ChangeLanguage("sr");
      LanguageManager.Instance.SetDefaultLanguage("sr");
      ClearLangPage();      
      SetupLang();
    };
  
    UITextInstance b2txt = textAugusta.addTextInstance (LM (""), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    b2txt.parentUIObject = b2;
    b2txt.positionFromCenter (0, 0);
    langPageElements.Add(b2txt);
    
    
    UIToggleButton b3 = UIToggleButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", "main_menu/exit_sel.png", 0, 0, 1);
    b3.highlightedTouchOffsets = new UIEdgeOffsets(30);
    b3.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    langPageElements.Add(b3);
    
    b3.touchDownSound = click;
    b3.onToggle += (UIToggleButton sender, bool selected) =>
    {
      LanguageManager.Instance.ChangeLanguage("en");
      LanguageManager.Instance.SetDefaultLanguage("en");
      ClearLangPage();
      SetupLang();
    };
    
    UITextInstance b3txt = textAugusta.addTextInstance (LM ("btn_english"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    b3txt.parentUIObject = b3;
    b3txt.positionFromCenter (0, 0);
    langPageElements.Add(b3txt);
    
    switch(LanguageManager.Instance.language)
    {
      case "hr":
        b1.selected = true;
        break;
      case "sr":
        b2.selected = true;
        break;
      case "en":
        b3.selected = true;
        break;
    }
    
    UIButton buttonBack = UIButton.create (uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
    buttonBack.highlightedTouchOffsets = new UIEdgeOffsets(30);
    buttonBack.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
    buttonBack.touchDownSound = click;
    langPageElements.Add(buttonBack);
  
    buttonBack.onTouchUpInside += (UIButton obj) => 
    {		
      ClearLangPage();            
      SetupMainMenu();      
  	};
    
    UITextInstance buttonBackTxt = textAugusta.addTextInstance (LM ("btn_back"), 0, 0, TScaleSizeButton*backgroundScaleY, 0, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Middle);
    buttonBackTxt.parentUIObject = buttonBack;
    buttonBackTxt.positionFromCenter (0, 0);
    langPageElements.Add(buttonBackTxt);
    
    UISpacer spacer = new UISpacer(System.Convert.ToInt32(buttonBack.touchFrame.width), System.Convert.ToInt32(buttonBack.touchFrame.height * 2));
    
    langMenuVL.addChild(b1, b2, b3, spacer, buttonBack); //add the buttons to the vertical layout.
    langMenuVL.matchSizeToContentSize();
    langMenuVL.parentUIObject = background; //set the parent UIObject to be the panel.
    langMenuVL.positionFromTop(.2f);
  }
  
  private void ClearLangPage()
  {    
    if(langPageElements != null)
    {
      for(int i = 0; i < langPageElements.Count; i++)
      {
        if(langPageElements[i] as UISprite != null)
          (langPageElements[i] as UISprite).destroy();
        else if(langPageElements[i] as UITextInstance != null)
          (langPageElements[i] as UITextInstance).destroy();
      }
    }    
    Destroy(langMenuVL.client);
    langPageElements.Clear();
  }
  
  private void ClearMainMenuPage()
  {    
    if(mainMenuPageElements != null)
    {
      for(int i = 0; i < mainMenuPageElements.Count; i++)
      {
        if(mainMenuPageElements[i] as UISprite != null)
          (mainMenuPageElements[i] as UISprite).destroy();
        else if(mainMenuPageElements[i] as UITextInstance != null)
          (mainMenuPageElements[i] as UITextInstance).destroy();
      }
    }
    Destroy(mainMenuVL.client);
    mainMenuPageElements.Clear();
  }
  
  private void SetupChooseHeroPage(string fromWhere)
	{
    chooseHeroPageElements = new ArrayList();
	 

    loadBackground = uiMix2.addSprite ("mix/background2.png", 0, 0, 3);
    loadBackground.centerize();
    loadBackground.pixelsFromTopLeft(-1, -1);
    loadBackground.scale = new Vector3(backgroundPictureScaleX, backgroundPictureScaleY, 1);
    chooseHeroPageElements.Add(loadBackground);
    
    ChooseHeroPageButtons(fromWhere, loadBackground);
	}
}
