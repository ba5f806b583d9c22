/*
 * Builds and removes the in-game options page and the map overlay. SetupOptionsHud hides or
 * disables the gameplay controls. It then adds a window with paired on/off toggles for camera
 * mode, background music and sound effects, plus credits and back buttons, and records each
 * element in optionsPageElements so that ClearOptionsHud can destroy it and restore the controls.
 * MapHud places a heading arrow for the hero and a marker for each active quest on the map sprite,
 * turning world x/z into fractional offsets through MapItemPos, and records them in
 * mapPageElementsS for ClearMapHud. Each setup method replaces its list with a new one, so the
 * matching clear method must run before the setup runs again, or the old elements can no longer be
 * reached to be destroyed.
 */
using UnityEngine;
using System.Collections;

public partial class Hud : MonoBehaviour
{
//================================================================================

	//-------------------------------------------------------------------------------
	void SetupOptionsHud()
	{
		// These toggles are declared early so that lambdas registered before they are created can
		// capture them. The lambdas run only on a later touch, after the assignments further down
		// have completed.
		UIToggleButton cameraManualTB = null;
		UIToggleButton MusicInBackgroundOffTB = null;
		UIToggleButton soundEffectsEnabledOffTB = null;

		// A fresh list on each call. Everything added here is what ClearOptionsHud will later try
		// to destroy.
		optionsPageElements = new ArrayList ();

		// The gameplay controls are hidden or disabled while the page is open. ClearOptionsHud
		// undoes each of these, but it shows weaponSwitcherB again only when weaponSwitcherEnabled
		// is set.
		joystick.hidden = true;
		attackB.hidden = true;
		combatSwitcherTB.hidden = true;
		weaponSwitcherB.hidden = true;
		heroStatsSB.disabled = true;
		backPackSB.disabled = true;
		// The map and quest toggles are deselected as well as disabled, so neither overlay stays
		// selected behind the options window.
		mapTB.selected = false;
		questTB.selected = false;
		mapTB.disabled = true;
		questTB.disabled = true;
		coinsBackPack.disabled = true;
		gemsBackPack.disabled = true;

		// The current camera mode decides which of the auto/manual pair starts selected.
		autoOrManualCamera = forCamera.GetAutoCamera ();

		UISprite mainWindow = uiMix2.addSprite ("main_menu/main_window.png", 0, 0, 2);
		mainWindow.positionFromCenter (0.04f, 0.0f);
		mainWindow.scale = new Vector3 (backgroundScaleX, backgroundScaleY, 1f);
		// Any element left out of optionsPageElements would stay on screen after ClearOptionsHud.
		optionsPageElements.Add(mainWindow);
		// opciski window
		UITextInstance options_window = textAugusta.addTextInstance(LM("w_options"), 0.0f, 0.0f, TScaleSizeWindow*backgroundScaleY, 0, Color.black,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		// Parenting to mainWindow makes positionFromTop measure from the window rather than from
		// the screen.
		options_window.parentUIObject = mainWindow;
		options_window.positionFromTop(0.01f);
		optionsPageElements.Add(options_window);

		// kamera ====================================================================================
		UISprite cameraBack = uiMix2.addSprite ("options/camera.png", 0, 0, 1);
		cameraBack.parentUIObject = mainWindow;
		cameraBack.scale = new Vector3 (backgroundScaleX, backgroundScaleY, 1f);
		cameraBack.positionFromTopLeft (0.15f, 0.05f);
		optionsPageElements.Add(cameraBack);
		UITextInstance camera_text = textAugusta.addTextInstance(LM("lbl_camera"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Left ,UITextVerticalAlignMode.Center);
		camera_text.parentUIObject = cameraBack;
		camera_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(camera_text);
		// _A
		UIToggleButton cameraAutoTB = UIToggleButton.create (uiMix2, "load/back_malo.png", "load/back_malo_sel.png", "load/back_malo_sel.png", 0, 0, 0);
		cameraAutoTB.parentUIObject = cameraBack;
		// Auto starts selected when the camera is automatic, and manual gets the opposite value,
		// so exactly one of the pair is selected.
		cameraAutoTB.selected = autoOrManualCamera;
		cameraAutoTB.scale = new Vector3 (backgroundScaleX, backgroundScaleY, 1f);
		cameraAutoTB.touchDownSound = click;
		cameraAutoTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		// The on and off toggles of all three rows use left offsets of 1.4 and 3.5, so their
		// columns line up.
		cameraAutoTB.positionFromLeft (1.4f);
		optionsPageElements.Add(cameraAutoTB);
		// Touching auto passes the new state straight to the camera and flips the manual toggle to
		// the opposite state to keep the pair exclusive.
		cameraAutoTB.onToggle += (UIToggleButton sender, bool selected) => {
			forCamera.SetAutoCamera(selected);

			cameraManualTB.selected = !selected;
		};
		UITextInstance camera_text_a = textAugusta.addTextInstance(LM("btn_options_auto"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		camera_text_a.parentUIObject = cameraAutoTB;
		camera_text_a.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(camera_text_a);
		// _M
		cameraManualTB = UIToggleButton.create (uiMix2, "load/back_malo.png", "load/back_malo_sel.png", "load/back_malo_sel.png", 0, 0, 0);
		cameraManualTB.parentUIObject = cameraBack;
		cameraManualTB.selected = !autoOrManualCamera;
		cameraManualTB.scale = new Vector3 (backgroundScaleX, backgroundScaleY, 1f);
		cameraManualTB.touchDownSound = click;
		cameraManualTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		cameraManualTB.positionFromLeft (3.5f);
		optionsPageElements.Add(cameraManualTB);
		// For manual, selected means not automatic, so the value is negated before it is sent to
		// the camera.
		cameraManualTB.onToggle += (sender, selected) => {
			forCamera.SetAutoCamera(!selected);
			cameraAutoTB.selected = !selected;
		};
		UITextInstance camera_text_m = textAugusta.addTextInstance(LM("btn_options_manual"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		camera_text_m.parentUIObject = cameraManualTB;
		camera_text_m.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(camera_text_m);


		// muzika =======================================================================================
		
		UISprite musicBack = uiMix2.addSprite ("options/camera.png", 0, 0, 1);
		musicBack.parentUIObject = mainWindow;
		musicBack.scale = new Vector3 (backgroundScaleX, backgroundScaleY, 1f);
		// The three rows sit at top offsets 0.15, 0.27 and 0.39 of the window, 0.12 apart.
		musicBack.positionFromTopLeft (0.27f, 0.05f);
		optionsPageElements.Add(musicBack);
		UITextInstance music_text = textAugusta.addTextInstance(LM("lbl_music"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Left ,UITextVerticalAlignMode.Center);
		music_text.parentUIObject = musicBack;
		music_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(music_text);
		// _on
		UIToggleButton MusicInBackgroundOnTB = UIToggleButton.create(uiMix2, "load/back_malo.png","load/back_malo_sel.png","load/back_malo_sel.png",0,0,0);
		MusicInBackgroundOnTB.parentUIObject = musicBack;
		MusicInBackgroundOnTB.selected = MusicInBackgroundEnabled;
		MusicInBackgroundOnTB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		MusicInBackgroundOnTB.touchDownSound = click;
		MusicInBackgroundOnTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		MusicInBackgroundOnTB.positionFromLeft (1.4f);
		optionsPageElements.Add(MusicInBackgroundOnTB);
		// The on toggle keeps MusicInBackgroundEnabled equal to its own state. It then loads the
		// music for the current lvlNum, or unloads it.
		MusicInBackgroundOnTB.onToggle += (sender, selected) => {
			MusicInBackgroundOffTB.selected = !selected;
			MusicInBackgroundEnabled = selected;
			if (selected == true) {
				cameraAudio.LoadMusicInBackground(lvlNum);
			} else {
				cameraAudio.UnLoadMusicInBackground();
			}

		};
		UITextInstance musicOn_text = textAugusta.addTextInstance(LM("btn_options_on"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		musicOn_text.parentUIObject = MusicInBackgroundOnTB;
		musicOn_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(musicOn_text);
		// _off
		MusicInBackgroundOffTB = UIToggleButton.create(uiMix2, "load/back_malo.png","load/back_malo_sel.png","load/back_malo_sel.png",0,0,0);
		MusicInBackgroundOffTB.parentUIObject = musicBack;
		MusicInBackgroundOffTB.selected = !MusicInBackgroundEnabled;
		MusicInBackgroundOffTB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		MusicInBackgroundOffTB.touchDownSound = click;
		MusicInBackgroundOffTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		MusicInBackgroundOffTB.positionFromLeft (3.5f);
		optionsPageElements.Add(MusicInBackgroundOffTB);
		// The off toggle is the mirror image: deselecting it means music is on, so both the flag
		// and the load/unload branch use the inverted value.
		MusicInBackgroundOffTB.onToggle += (sender, selected) => {
			MusicInBackgroundOnTB.selected = !selected;
			MusicInBackgroundEnabled = !selected;
			if (selected == false) {
				cameraAudio.LoadMusicInBackground(lvlNum);
			} else {
				cameraAudio.UnLoadMusicInBackground();
			}
		};
		UITextInstance musicOff_text = textAugusta.addTextInstance(LM("btn_options_off"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		musicOff_text.parentUIObject = MusicInBackgroundOffTB;
		musicOff_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(musicOff_text);

		// ==================================================================================
		// sound_effects
		UISprite soundFxBack = uiMix2.addSprite ("options/camera.png", 0, 0, 1);
		soundFxBack.parentUIObject = mainWindow;
		soundFxBack.scale = new Vector3 (backgroundScaleX, backgroundScaleY, 1f);
		soundFxBack.positionFromTopLeft (0.39f, 0.05f);
		optionsPageElements.Add(soundFxBack);
		// Word wrap is switched on only for this label, at 90% of the row width. textAugusta is
		// shared, so the mode is reset to None straight after; otherwise every later label would
		// wrap.
		textAugusta.lineWrapWidth = soundFxBack.width * 0.9f;
		textAugusta.wrapMode = UITextLineWrapMode.Word;
		UITextInstance soundFx_text = textAugusta.addTextInstance(LM("lbl_sound_effects"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		soundFx_text.parentUIObject = soundFxBack;
		soundFx_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(soundFx_text);
		textAugusta.wrapMode = UITextLineWrapMode.None;
		// _on
		UIToggleButton soundEffectsEnabledOnTB = UIToggleButton.create(uiMix2, "load/back_malo.png","load/back_malo_sel.png","load/back_malo_sel.png",0,0,0);
		soundEffectsEnabledOnTB.parentUIObject = soundFxBack;
		soundEffectsEnabledOnTB.selected = SoundEffectsEnabled;
		soundEffectsEnabledOnTB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		soundEffectsEnabledOnTB.touchDownSound = click;
		soundEffectsEnabledOnTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		soundEffectsEnabledOnTB.positionFromLeft (1.4f);
		optionsPageElements.Add(soundEffectsEnabledOnTB);
		// Turning effects on reloads the click clip and assigns it again to the persistent HUD
		// buttons, refreshes the quick bar and unmutes AS. Turning them off clears click, mutes AS
		// and unloads unused assets. Any button created while click is null, including the buttons
		// of this page on a later visit, gets no touch sound.
		soundEffectsEnabledOnTB.onToggle += (sender, selected) => {
			soundEffectsEnabledOffTB.selected = !selected;
			SoundEffectsEnabled = selected;
			if (selected == true) {
				cameraAudio.LoadSoundEffects ();
				// The clip is loaded from Resources by the path in constants.CLICK_SOUND.
				click = (AudioClip)Resources.Load (constants.CLICK_SOUND);
				mainMenuTB.touchDownSound = click;
				heroStatsSB.touchDownSound = click;
				backPackSB.touchDownSound = click;
				weaponSwitcherB.touchDownSound = click;
				questTB.touchDownSound = click;
				mapTB.touchDownSound = click;
				UpdateQuickBar ();
				AS.mute = false;
			} else {
				cameraAudio.UnLoadSoundEffects();
				click = null;
				AS.mute = true;
				Resources.UnloadUnusedAssets();
			}
			

		};
		UITextInstance soundFxOn_text = textAugusta.addTextInstance(LM("btn_options_on"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		soundFxOn_text.parentUIObject = soundEffectsEnabledOnTB;
		soundFxOn_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(soundFxOn_text);
		// _off
		soundEffectsEnabledOffTB = UIToggleButton.create(uiMix2, "load/back_malo.png","load/back_malo_sel.png","load/back_malo_sel.png",0,0,0);
		soundEffectsEnabledOffTB.parentUIObject = soundFxBack;
		soundEffectsEnabledOffTB.selected = !SoundEffectsEnabled;
		soundEffectsEnabledOffTB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		soundEffectsEnabledOffTB.touchDownSound = click;
		soundEffectsEnabledOffTB.highlightedTouchOffsets = new UIEdgeOffsets(30);
		soundEffectsEnabledOffTB.positionFromLeft (3.5f);
		optionsPageElements.Add(soundEffectsEnabledOffTB);
		// This handler repeats the on-toggle logic with the state inverted. A change to either
		// branch has to be copied to the other to keep the two toggles consistent.
		soundEffectsEnabledOffTB.onToggle += (sender, selected) => {
			soundEffectsEnabledOnTB.selected = !selected;
			SoundEffectsEnabled = !selected;
			if (selected == false) {
				cameraAudio.LoadSoundEffects ();
				click = (AudioClip)Resources.Load (constants.CLICK_SOUND);
				mainMenuTB.touchDownSound = click;
				heroStatsSB.touchDownSound = click;
				backPackSB.touchDownSound = click;
				weaponSwitcherB.touchDownSound = click;
				questTB.touchDownSound = click;
				mapTB.touchDownSound = click;
				UpdateQuickBar ();
				AS.mute = false;
			} else {
				cameraAudio.UnLoadSoundEffects();
				click = null;
				AS.mute = true;
				Resources.UnloadUnusedAssets();
			}

		};
		UITextInstance soundFxOff_text = textAugusta.addTextInstance(LM("btn_options_off"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		soundFxOff_text.parentUIObject = soundEffectsEnabledOffTB;
		soundFxOff_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(soundFxOff_text);

		// ====================================================================

		// credits_button
		UIButton creditsButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 0);
		// The credits and back buttons are parented to the sound-effects row, so they are laid out
		// relative to that row and not to the window.
		creditsButton.parentUIObject = soundFxBack;
		creditsButton.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		creditsButton.touchDownSound = click;
		creditsButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		creditsButton.positionFromLeft (2.5f, 3.5f);
		// The options page is torn down before the credits page is built, so its elements do not
		// stay on screen underneath.
		creditsButton.onTouchUpInside += (UIButton obj) =>
		{
			ClearOptionsHud();
			SetupCreditsPage();
		};
		optionsPageElements.Add(creditsButton);
		UITextInstance creditsButton_text = textAugusta.addTextInstance(LM("btn_options_credits"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		creditsButton_text.parentUIObject = creditsButton;
		creditsButton_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(creditsButton_text);

		// BACK BUTTON

		UIButton backButton = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
		backButton.parentUIObject = soundFxBack;
		backButton.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		backButton.touchDownSound = click;
		backButton.highlightedTouchOffsets = new UIEdgeOffsets(30);
		backButton.positionFromLeft (6.5f, 3.5f);
		backButton.onTouchUpInside += (UIButton obj) =>
		{
			// Back destroys this page, restores the gameplay controls and rebuilds the main menu.
			ClearOptionsHud();
			SetupMainMenuHud();
		};
		optionsPageElements.Add(backButton);
		UITextInstance backButton_text = textAugusta.addTextInstance(LM("btn_back"), 0.0f, 0.0f, TScaleSizeButtonSmall*backgroundScaleY, 0, Color.white,UITextAlignMode.Center ,UITextVerticalAlignMode.Center);
		backButton_text.parentUIObject = backButton;
		backButton_text.positionFromCenter (0.0f, 0.0f);
		optionsPageElements.Add(backButton_text);

	}

	//-------------------------------------------------------------------------------
	void ClearOptionsHud()
	{
		// The null check lets this run before SetupOptionsHud has ever created the list.
		if (optionsPageElements != null) {
			for (int count = 0; count < optionsPageElements.Count; count++) {
				// Each entry is first tried as a UISprite and then as a UITextInstance. An entry
				// of neither type is passed over and not destroyed.
				UISprite _sprite = optionsPageElements [count] as UISprite;
				if (_sprite != null) {
					_sprite.destroy ();
				} else {
						UITextInstance _text = optionsPageElements[count] as UITextInstance;
						if (_text != null) _text.destroy ();
				}
			}
			// Clearing the list means a second call does not try to destroy the same elements
			// again.
			optionsPageElements.Clear ();
		}
		joystick.hidden = false;
		attackB.hidden = false;
		combatSwitcherTB.hidden = false;
		// The weapon switcher was hidden without a condition, but it is shown again only when the
		// weapon switcher is enabled.
		if (weaponSwitcherEnabled) {
			weaponSwitcherB.hidden = false;
		}

		heroStatsSB.disabled = false;
		backPackSB.disabled = false;
		mapTB.disabled = false;
		questTB.disabled = false;
		coinsBackPack.disabled = false;
		gemsBackPack.disabled = false;
	}

	//-------------------------------------------------------------------------------
	Vector2 MapItemPos (float x, float y){
		// Maps world x and z linearly onto the span between the two markers: marker1 gives 0,
		// marker2 gives 1, and each axis is handled separately. The result is then shifted by
		// 0.03. For example, marker1.x = 100, marker2.x = 0 and x = 25 give a = 100 and c = 75, so
		// vect.x = 0.75 - 0.03 = 0.72. The markers must differ on both axes, or a or b is zero.
		// Here the y parameter is a world z value.
		float marker1x = marker1.x;
		float marker1z = marker1.z;
		float marker2x = marker2.x;
		float marker2z = marker2.z;
		float a = marker1x - marker2x;
		float b = marker1z - marker2z;
		Vector2 vect = new Vector2(0, 0);
		float c = marker1x - x;
		float d = marker1z - y;
		// Callers use vect.y as the top offset and vect.x as the left offset.
		vect.x = (c / a) - 0.03f;
		vect.y = (d / b) - 0.03f;
		return vect;
	}
	//-------------------------------------------------------------------------------
	void MapHud(){
		// This runs before the marker loop below, which reads curentlyActive and activeQuests.
		SetListOfAllQuests ();
		mapPageElementsS = new ArrayList ();
		// The yaw in degrees is split into eight 45-degree sectors centred on 0, 45, 90 and so on.
		// For example, 100 gives right, 350 gives up and 200 gives down. Any value that matches no
		// sector keeps the default, right.
		float rotationAngle = hero.transform.eulerAngles.y;
		string direction = "right";
		if (rotationAngle >= 22.5f && rotationAngle < 67.5f) {direction = "upRight";}
		else if (rotationAngle >= 67.5f && rotationAngle < 112.5f) {direction = "right";}
		else if (rotationAngle >= 112.5f && rotationAngle < 157.5f) {direction = "downRight";}
		else if (rotationAngle >= 157.5f && rotationAngle < 202.5f) {direction = "down";}
 		else if (rotationAngle >= 202.5f && rotationAngle < 247.5f) {direction = "downLeft";}
 		else if (rotationAngle >= 247.5f && rotationAngle < 292.5f) {direction = "left";}
 		else if (rotationAngle >= 292.5f && rotationAngle < 337.5f) {direction = "upLeft";}
 		else if ( (rotationAngle >= 337.5f && rotationAngle < 360f) || (rotationAngle >= 0f && rotationAngle < 22.5f) ) {direction = "up";}

		// Each direction name selects the arrow sprite of the same name. Right is also the
		// fallback.
		string s = "mapa/right.png";
		switch (direction) {
		case "up": s = "mapa/up.png"; break;
		case "down": s = "mapa/down.png"; break;
		case "left": s = "mapa/left.png"; break;
		case "right": s = "mapa/right.png"; break;
 		case "upRight": s = "mapa/upRight.png"; break;
		case "upLeft": s = "mapa/upLeft.png"; break;
		case "downLeft": s = "mapa/downLeft.png"; break;
		case "downRight": s = "mapa/downRight.png"; break;}

		UISprite heroPositionOnMap = uiMix2.addSprite (s, 0,0,1);
		heroPositionOnMap.centerize ();
		heroPositionOnMap.parentUIObject = map;
		heroPositionOnMap.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
		Vector2 pos = MapItemPos (hero.transform.position.x, hero.transform.position.z);
		// positionFromTopLeft takes the top offset first, so the value derived from z places the
		// arrow vertically and the value from x places it horizontally.
		heroPositionOnMap.positionFromTopLeft (pos.y, pos.x);
		mapPageElementsS.Add (heroPositionOnMap);
		// FOG OF WAR IF 
		if (constants.FOG_WAR_LEVEL < 2) {
			UIButton fogOfWar = UIButton.create (uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
			fogOfWar.highlightedTouchOffsets = new UIEdgeOffsets(30);
			// The button is drawn at half the background width scale and 1.5 times its height
			// scale, which gives room for the two-line label.
			fogOfWar.scale = new Vector3 (backgroundScaleX * 0.5f, backgroundScaleY * 1.5f, 1f);
			fogOfWar.positionFromTopRight (0f, 0f);
			fogOfWar.touchDownSound = click;
			mapPageElementsS.Add (fogOfWar);
			fogOfWar.onTouchUpInside += (UIButton obj) => {
				ClearMapHud ();
				map.hidden = true;
				mapTB.hidden = true;
				InventoryForFogOfWar ();
			};
			// As in the options page, wrapping on the shared textAugusta is switched on only for
			// this label, at 80% of the button width, and reset afterwards.
			textAugusta.wrapMode = UITextLineWrapMode.Word;
			textAugusta.lineWrapWidth = fogOfWar.width * 0.8f;
			UITextInstance fogOfWar_text = textAugusta.addTextInstance (LM("lbl_fog_of_war"), 0.0f, 0.0f, TScaleSizeDoubleLine * backgroundScaleY, 0, Color.white, UITextAlignMode.Center, UITextVerticalAlignMode.Center);
			fogOfWar_text.parentUIObject = fogOfWar;
			fogOfWar_text.positionFromCenter (0.0f, 0.0f);
			mapPageElementsS.Add (fogOfWar_text);
			textAugusta.wrapMode = UITextLineWrapMode.None;
		}
		// GLOWING QUEST MARKER
		for (int cnt = 0; cnt < curentlyActive.Length; cnt++) {
			if (curentlyActive [cnt] == true) {
				UISprite questMarker = uiMix2.addSprite ("mapa/mark.png", 0, 0, 1);
				questMarker.centerize ();
				questMarker.parentUIObject = map;
				questMarker.scale = new Vector3 (backgroundScaleX, backgroundScaleY, 1f);
				// Each quest marker uses the same world-to-map conversion as the hero arrow, so
				// markers and arrow share one coordinate frame.
				Vector2 posQ = MapItemPos (activeQuests [cnt].transform.position.x, activeQuests [cnt].transform.position.z);
				questMarker.positionFromTopLeft (posQ.y, posQ.x);
				mapPageElementsS.Add (questMarker);
			}
		}
	}

	/// <summary>
	/// Follows the same pattern as ClearOptionsHud but only destroys elements. It leaves the map
	/// and mapTB visibility to the caller, which is why the fog-of-war handler hides them itself.
	/// </summary>
	void ClearMapHud(){
		if (mapPageElementsS != null) {
			for (int count = 0; count < mapPageElementsS.Count; count++) {
				// Entries that are neither UISprite nor UITextInstance are skipped here as well.
				UISprite _sprite = mapPageElementsS [count] as UISprite;
				if (_sprite != null) {
					_sprite.destroy ();
				} else {
					UITextInstance _text = mapPageElementsS[count] as UITextInstance;
					if (_text != null) _text.destroy ();
				}
			}
			// Emptying the list keeps a repeated call from touching elements that are already
			// destroyed.
			mapPageElementsS.Clear ();
		}
	}
}
