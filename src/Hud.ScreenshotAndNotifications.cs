/*
 * Builds and tears down several HUD overlays: a score-sharing dialog, a screen capture that is
 * saved and passed on for posting, and two kinds of tap-to-dismiss notification windows. Each
 * overlay's sprites and texts are created in code and kept in ArrayList or List fields, so the
 * matching Clear method can destroy exactly what was built. Timed notifications form a queue in
 * notificationButtonList that the ShowNotification coroutine shows one at a time. Stack
 * notifications go into notificationStack and close in last-in, first-out order. Text layout
 * relies on shared state in textAugusta: wrapMode is set to ByWord before each wrapped text and
 * reset to ClipText afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Hud : MonoBehaviour {
    /// <summary>
    /// Closes the stats page and gives back the controls it took over. Sprites and texts are
    /// destroyed first. The layout clients and their lists are cleared only when statsPageVL
    /// exists. The HUD controls are then restored in every case, and the weapon switcher comes back
    /// only when weaponSwitcherEnabled is set.
    /// </summary>
    void ClearStats()
    {
        if( statsPageElementsS != null && statsPageElementsT != null)
        {
            foreach (UISprite s in statsPageElementsS)
            {
                s.destroy();
            }
            foreach (UITextInstance ti in statsPageElementsT)
            {
                ti.destroy();
            }
        }
        if (statsPageVL != null)
        {
            Destroy(statsPageVL.client);
            Destroy(statsPage1VL.client);
            Destroy(statsPage2VL.client);

            // The lists are emptied here because the destroyed objects were only released above,
            // not removed from them; a later ClearStats would otherwise destroy them again.
            statsPageElementsS.Clear();
            statsPageElementsT.Clear();
            heroStatsSB.selected = false;
        }
        joystick.hidden = false;
        attackB.hidden = false;
        combatSwitcherTB.hidden = false;
        if (weaponSwitcherEnabled)
        {
            weaponSwitcherB.hidden = false;
        }
        mapTB.disabled = false;
        questTB.disabled = false;
        coinsBackPack.disabled = false;
        gemsBackPack.disabled = false;
    }

    /// <summary>
    /// Shows the share dialog over a hidden HUD. It offers four choices: post with a screenshot,
    /// post without one, an optional page-link button when constants.FBLIKE is set, and fetch the
    /// top ten. A back button closes the dialog. Every sprite and button goes into
    /// screenshotElementsS and every text into screenshotElementsT, so the clear methods can
    /// destroy all of them.
    /// </summary>
    void ScreenshotQuestion()
    {
        HideHud();

        // New lists are made on each call, so references to elements from an earlier dialog are
        // dropped rather than destroyed.
        screenshotElementsS = new ArrayList();
        screenshotElementsT = new ArrayList();

        UISprite BackgroundQuestion = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        BackgroundQuestion.positionFromCenter(0.04f, 0f);
        BackgroundQuestion.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
        screenshotElementsS.Add(BackgroundQuestion);

        UITextInstance topmessage = textAugusta.addTextInstance(LM("w_screenshot_question"), 0f, 0f, TScaleSizeWindow * backgroundScaleY, 0, Color.black);
        topmessage.parentUIObject = BackgroundQuestion;
        topmessage.positionFromTop(0.02f);
        screenshotElementsT.Add(topmessage);

        // addTextInstance uses whatever wrap settings textAugusta has at that moment. Each wrapped
        // block therefore sets ByWord and a width, then puts ClipText back so later texts
        // elsewhere stay unwrapped.
        textAugusta.wrapMode = UITextLineWrapMode.ByWord;
        textAugusta.lineWrapWidth = BackgroundQuestion.width * 0.8f;
        UITextInstance message = textAugusta.addTextInstance(LM("lbl_your_score") + " " + unitStat.GetScore() + "\n\n" + LM("lbl_screenshot_question"), 0f, 0f, textScaleSize * backgroundScaleY, 0, Color.white);
        message.parentUIObject = BackgroundQuestion;
        message.positionFromTop(0.1f);
        screenshotElementsT.Add(message);
        textAugusta.wrapMode = UITextLineWrapMode.ClipText;

        UIButton YesB = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
        YesB.parentUIObject = BackgroundQuestion;
        YesB.highlightedTouchOffsets = new UIEdgeOffsets(30);
        YesB.scale = new Vector3(backgroundScaleX / 2.1f, backgroundScaleY, 1f);
        YesB.positionFromTopLeft(0.4f, 0.04f);
        YesB.touchDownSound = click;
        // Yes clears this dialog first, which unhides the HUD and unpauses. SetupScreenshot then
        // hides the HUD again for the capture.
        YesB.onTouchUpInside += obj => {
            ClearScreenshotQuestion();
            SetupScreenshot();
        };
        // Buttons share the sprite list with plain sprites; the clear loops destroy them through
        // UISprite.
        screenshotElementsS.Add(YesB);

        textAugusta.wrapMode = UITextLineWrapMode.ByWord;
        textAugusta.lineWrapWidth = YesB.width * 0.8f;
        UITextInstance Yes = textAugusta.addTextInstance(LM("btn_post_with_screenshot"), 0f, 0f, TScaleSizeDoubleLine * backgroundScaleY, 0, Color.white);
        Yes.parentUIObject = YesB;
        Yes.positionCenter();
        screenshotElementsT.Add(Yes);
        textAugusta.wrapMode = UITextLineWrapMode.ClipText;

        UIButton NoB = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
        // No, Link and TopTen are parented to YesB, so their position factors are taken relative
        // to the Yes button rather than to the background.
        NoB.parentUIObject = YesB;
        NoB.highlightedTouchOffsets = new UIEdgeOffsets(30);
        NoB.scale = new Vector3(backgroundScaleX / 2.1f, backgroundScaleY, 1f);
        NoB.positionFromLeft(1.8f);
        NoB.touchDownSound = click;
        NoB.onTouchUpInside += obj => {
            FlurryManager.logEvent("Facebook_post_without_ss");
            ClearScreenshotQuestion();
            string Score = unitStat.GetScore();
            // The same call as the screenshot path, but with false as the last argument; no
            // screenshot is taken or stored on this path.
            fbManagerAnagor.CallFBLoginAndSend(LM("my_score_is") + " " + Score, Score, false);
        };
        screenshotElementsS.Add(NoB);

        textAugusta.wrapMode = UITextLineWrapMode.ByWord;
        textAugusta.lineWrapWidth = NoB.width * 0.8f;
        UITextInstance No = textAugusta.addTextInstance(LM("btn_post_without_screenshot"), 0f, 0f, TScaleSizeDoubleLine * backgroundScaleY, 0, Color.white);
        No.parentUIObject = NoB;
        No.positionCenter();
        screenshotElementsT.Add(No);
        textAugusta.wrapMode = UITextLineWrapMode.ClipText;
        if (constants.FBLIKE)
        {
            UIButton LinkB = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
            LinkB.parentUIObject = YesB;
            LinkB.highlightedTouchOffsets = new UIEdgeOffsets(30);
            LinkB.scale = new Vector3(backgroundScaleX / 2.1f, backgroundScaleY, 1f);
            LinkB.positionFromTop(1.8f);
            screenshotElementsS.Add(LinkB);
            LinkB.touchDownSound = click;
            LinkB.onTouchUpInside += obj =>
            {
                ClearScreenshotQuestion();
                FlurryManager.logEvent("PelrerelFunPageLink");
                Application.OpenURL(constants.PELREREL_FUN_PAGE);
            };

            string btntext = string.Empty;
            if (PlayerLikedFunPage)
            {
                btntext = LM("btn_pelrerel_fun_page");
            }
            else
            {
                btntext = LM("btn_like_pelrerel_fun_page");
            }

            textAugusta.wrapMode = UITextLineWrapMode.ByWord;
            textAugusta.lineWrapWidth = LinkB.width * 0.8f;
            UITextInstance LinkTI = textAugusta.addTextInstance(btntext, 0f, 0f, TScaleSizeDoubleLine * backgroundScaleY, 0, Color.white);
            LinkTI.parentUIObject = LinkB;
            LinkTI.positionCenter();
            screenshotElementsT.Add(LinkTI);

            // The info texts beside the link and top-ten buttons wrap at 0.6 of the background
            // width. They sit to the right of their button through positionFromLeft(0f, 1.1f) on
            // that button.
            textAugusta.lineWrapWidth = BackgroundQuestion.width * 0.6f;
            string thankstext = string.Empty;
            if (PlayerLikedFunPage)
            {
                thankstext = LM("thank_you_for_liking");
            }
            else
            {
                // When the page is not yet liked, the info text names 20 of the MONEY_ADDED_PLURAL
                // currency in PAID builds and 4 gems otherwise.
                thankstext = LM("lbl_like_pelrerel_fun_page_info")
                    + "\n"
                    + (constants.PAID ? "20 " + LM("MONEY_ADDED_PLURAL") : "4 " + LM("gems"));
            }
            UITextInstance ThankU = textAugusta.addTextInstance(thankstext, 0f, 0f, textScaleSize * backgroundScaleY, 0, Color.white);
            ThankU.parentUIObject = LinkB;
            ThankU.positionFromLeft(0f, 1.1f);
            screenshotElementsT.Add(ThankU);
            textAugusta.wrapMode = UITextLineWrapMode.ClipText;
        }
        UIButton TopTenB = UIButton.create(uiMix2, "main_menu/exit.png", "main_menu/exit_sel.png", 0, 0, 1);
        TopTenB.parentUIObject = YesB;
        TopTenB.highlightedTouchOffsets = new UIEdgeOffsets(30);
        TopTenB.scale = new Vector3(backgroundScaleX / 2.1f, backgroundScaleY, 1f);
        TopTenB.positionFromTop(3.3f);
        screenshotElementsS.Add(TopTenB);
        TopTenB.touchDownSound = click;
        // This button uses the TopTen clear variant, which keeps the HUD hidden and the pause
        // state as it is while the connecting message and GetTopTen run.
        TopTenB.onTouchUpInside += obj =>
        {
            FlurryManager.logEvent("GetTopTenPlayers");
            ClearScreenshotQuestionForTopTen();
            DisplayMessageForTopTen(LM("connecting")); //Connecting...
            StartCoroutine(GetTopTen());
        };

        textAugusta.wrapMode = UITextLineWrapMode.ByWord;
        textAugusta.lineWrapWidth = TopTenB.width * 0.8f;
        UITextInstance TopTenB_T = textAugusta.addTextInstance(LM("btn_get_top_ten"), 0f, 0f, TScaleSizeDoubleLine * backgroundScaleY, 0, Color.white);
        TopTenB_T.parentUIObject = TopTenB;
        TopTenB_T.positionCenter();
        screenshotElementsT.Add(TopTenB_T);

        textAugusta.lineWrapWidth = BackgroundQuestion.width * 0.6f;
        UITextInstance TopTenT = textAugusta.addTextInstance(LM("lbl_get_top_ten_info"), 0f, 0f, textScaleSize * backgroundScaleY, 0, Color.white);
        TopTenT.parentUIObject = TopTenB;
        TopTenT.positionFromLeft(0f, 1.1f);
        screenshotElementsT.Add(TopTenT);
        textAugusta.wrapMode = UITextLineWrapMode.ClipText;

        UIButton CloseB = UIButton.create(uiMix2, "load/back_malo.png", "load/back_malo_sel.png", 0, 0, 1);
        CloseB.highlightedTouchOffsets = new UIEdgeOffsets(30);
        CloseB.scale = new Vector3(backgroundScaleX, backgroundScaleY * 0.82f, 1f);
        CloseB.parentUIObject = BackgroundQuestion;
        CloseB.positionFromBottom(0.05f);
        screenshotElementsS.Add(CloseB);
        CloseB.touchDownSound = click;
        CloseB.onTouchUpInside += obj => ClearScreenshotQuestion();

        // The back label is the only text here created with an explicit left alignment argument.
        UITextInstance close = textAugusta.addTextInstance(LM("btn_back"), 0f, 0f, TScaleSizeButtonSmall * backgroundScaleY, 0, Color.white, UITextAlignMode.Left);
        close.parentUIObject = CloseB;
        close.positionCenter();
        screenshotElementsT.Add(close);
    }

    /// <summary>
    /// Destroys the dialog elements, then restores the game. It unhides the HUD, unpauses,
    /// deselects the main-menu toggle and removes the full-screen rect from rectholder. The element
    /// lists are not emptied.
    /// </summary>
    void ClearScreenshotQuestion() {
        if (screenshotElementsS != null && screenshotElementsT != null) {
            foreach (UISprite s in screenshotElementsS) {
                s.destroy();
            }
            foreach (UITextInstance ti in screenshotElementsT) {
                ti.destroy();
            }
        }
        UnHideHud();
        Pause(false);

        mainMenuTB.selected = false;
        rectholder.RemoveRect(allScreen);
    }
    /// <summary>
    /// Destroys only the dialog elements. It leaves the HUD hidden and does not touch the pause
    /// state, the menu toggle or rectholder, so the top-ten flow can go on drawing over the game.
    /// </summary>
    void ClearScreenshotQuestionForTopTen()
    {
        if (screenshotElementsS != null && screenshotElementsT != null)
        {
            foreach (UISprite s in screenshotElementsS)
            {
                s.destroy();
            }
            foreach (UITextInstance ti in screenshotElementsT)
            {
                ti.destroy();
            }
        }
    }

    /// <summary>
    /// Hides the HUD, unpauses the game and places a wide, see-through button at the top of the
    /// screen. Tapping it starts the capture.
    /// </summary>
    void SetupScreenshot() {
        HideHud();

        Pause(false);

        // Declared before the button because the tap handler captures this variable; it is
        // assigned further down, before any tap can happen.
        UITextInstance pressForScreenshotT = null;
        UIButton pressForScreenshot = UIButton.create(uiMix2, "options/empty.png", "options/empty.png", 0, 0, 1);
        pressForScreenshot.highlightedTouchOffsets = new UIEdgeOffsets(30);
        pressForScreenshot.scale = new Vector3(backgroundScaleX * 3, backgroundScaleY / 1.8f, 1f);
        pressForScreenshot.positionFromTop(0f);
        pressForScreenshot.touchDownSound = click;
        pressForScreenshot.onTouchUpInside += obj =>
        {
            // The prompt button and its text are destroyed before the coroutine starts. The
            // capture waits for end of frame, so neither appears in the image.
            pressForScreenshotT.destroy();
            pressForScreenshot.destroy();
            FlurryManager.logEvent("Facebook_post_with_ss");
            StartCoroutine(TakeScreenshot());
        };

        textAugusta.wrapMode = UITextLineWrapMode.ByWord;
        textAugusta.lineWrapWidth = pressForScreenshot.width * 0.8f;
        pressForScreenshotT = textAugusta.addTextInstance(LM("btn_press_for_screenshot"), 0f, 0f, TScaleSizeButton * backgroundScaleY, 0, Color.white);
        pressForScreenshotT.parentUIObject = pressForScreenshot;
        pressForScreenshotT.positionCenter();
        textAugusta.wrapMode = UITextLineWrapMode.ClipText;
    }

    /// <summary>
    /// Captures the full screen once the frame is done. The PNG is stored as a Base64 string under
    /// the PlayerPrefs key "ScreenshotNew", and the score is then passed to CallFBLoginAndSend with
    /// true as the last argument. SetupScreenshot must run first so the HUD is hidden while the
    /// pixels are read.
    /// </summary>
    IEnumerator TakeScreenshot()
    {
        // We should only read the screen buffer after rendering is complete
        yield return new WaitForEndOfFrame();

        // Create a texture the size of the screen, RGB24 format
        int width = Screen.width;
        int height = Screen.height;
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        // Read screen contents into the texture
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        // Apply uploads the pixels that were read; the HUD is unhidden only after the read, so it
        // stays out of the image.
        tex.Apply();
        UnHideHud();

        // Encode texture into PNG
        PlayerPrefs.SetString("ScreenshotNew", Convert.ToBase64String(tex.EncodeToPNG()));
        // The texture is an engine object, not collected with the C# reference, so it is destroyed
        // once encoded.
        Destroy(tex);

        string Score = unitStat.GetScore();
        fbManagerAnagor.CallFBLoginAndSend(LM("my_score_is") + " " + Score, Score, true);
    }

    /// <summary>
    /// Shows a centred, tappable message window on uiMix2 and pushes it onto notificationStack. The
    /// duration argument is not read here. A tap on any such window calls
    /// ClearNotificationFromStack, which pops the most recently pushed one, not necessarily the one
    /// touched.
    /// </summary>
    void NotificationStack(string message, float duration)
    {
        ArrayList notificationElements = new ArrayList();

        UIButton NotificationWindow = UIButton.create(uiMix2, "main_menu/main_window.png", "main_menu/main_window.png", 0, 0, 0);
        NotificationWindow.centerize();
        NotificationWindow.positionCenter();
        NotificationWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
        NotificationWindow.children = new ArrayList();
        NotificationWindow.onTouchUpInside += obj =>
        {
            Debug.Log(obj.GetHashCode().ToString());
            ClearNotificationFromStack();
        };
        notificationElements.Add(NotificationWindow);

        textAugusta.lineWrapWidth = NotificationWindow.touchFrame.width * 0.9f;
        textAugusta.wrapMode = UITextLineWrapMode.ByWord;
        UITextInstance NotificationMessage = textAugusta.addTextInstance(message, 0f, 0f, textScaleSize * backgroundScaleY, 0, Color.white);
        NotificationMessage.parentUIObject = NotificationWindow;
        NotificationMessage.positionCenter();
        // The text is stored as the window's child so the stack clear can destroy it with the
        // window.
        NotificationWindow.children.Add(NotificationMessage);
        textAugusta.wrapMode = UITextLineWrapMode.ClipText;
        // The stack is created lazily on the first push.
        if (notificationStack != null)
        {
            notificationStack.Push(notificationElements);
        }
        else
        {
            notificationStack = new Stack();
            notificationStack.Push(notificationElements);
        }
    }

    /// <summary>
    /// Queues a timed notification on uiMix3 near the top of the screen. The duration is stored as
    /// a boxed float in userData, which ShowNotification later casts back with (float). Every new
    /// window starts hidden. Only the call that leaves exactly one entry in the list starts
    /// ShowNotification; later calls just wait in the list.
    /// </summary>
    public void Notification(string message, float durationInSeconds)
    {
        UIButton NotificationWindow = UIButton.create(uiMix3, "quest/quest_ingame.png", "quest/quest_ingame.png", 0, 0, 0);
        NotificationWindow.centerize();
        NotificationWindow.positionFromTop(0.01f,0.2f);
        NotificationWindow.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
        NotificationWindow.touchDownSound = click;
        NotificationWindow.children = new ArrayList();
        NotificationWindow.onTouchUpInside += obj =>
        {
            ClearNotification(obj);
            // The stored duration is rounded to an int, so a notification queued with 5f (or, for
            // example, 4.7f) opens the store when tapped, through billing or through MarketFortumo
            // when constants.FORTUMO is set.
            if (Convert.ToInt32(obj.userData) == 5)
            {
                FlurryManager.logEvent("Market_From_Notification");

                if (!constants.FORTUMO)
                {
                    GooglePlayBilling GooglePlayBillingInstance = new GooglePlayBilling();
                    GooglePlayBillingInstance.StartActivity();
                }
                else
                {
                    MarketFortumo("InGame", null);
                }

                Debug.Log("Store");
            }
        };

        textAugusta.lineWrapWidth = NotificationWindow.touchFrame.width * 0.9f;
        textAugusta.wrapMode = UITextLineWrapMode.ByWord;
        UITextInstance NotificationMessage = textAugusta.addTextInstance(message, 0f, 0f, textScaleSize * backgroundScaleY, 0, Color.white);
        NotificationMessage.parentUIObject = NotificationWindow;
        NotificationMessage.positionCenter();
        NotificationWindow.children.Add(NotificationMessage);
        NotificationWindow.userData = durationInSeconds;
        textAugusta.wrapMode = UITextLineWrapMode.ClipText;

        if (notificationButtonList != null)
        {
            notificationButtonList.Add(NotificationWindow);
        }
        else
        {
            notificationButtonList = new List<UIButton>();
            notificationButtonList.Add(NotificationWindow);
        }

        // Both branches hide the new window. They differ only in that the first entry also starts
        // the coroutine that reveals windows in turn.
        if (notificationButtonList.Count > 1)
        {
            NotificationMessage.hidden = true;
            NotificationWindow.hidden = true;
        }
        else
        {
            NotificationMessage.hidden = true;
            NotificationWindow.hidden = true;
            StartCoroutine(ShowNotification());
        }
    }

    /// <summary>
    /// Shows one explanation bubble on uiMix2. The button and its text are held in the
    /// notificationB and textNotification fields, so only the most recent bubble can be reached by
    /// ClearNotificationForIcons.
    /// </summary>
    void NotificationForIcons(string message)
    {
        FlurryManager.logEvent("NotificationForIcons");
        notificationB = UIButton.create(uiMix2, "mix/explanation.png", "mix/explanation.png", 0, 0, 0);
        notificationB.centerize();
        notificationB.positionFromTop(0.19f, 0.35f);
        notificationB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1f);
        notificationB.touchDownSound = click;
        notificationB.children = new ArrayList();
        notificationB.onTouchUpInside += obj =>
        {
            ClearNotificationForIcons();
        };

        textAugusta.lineWrapWidth = notificationB.touchFrame.width * 0.9f;
        textAugusta.wrapMode = UITextLineWrapMode.ByWord;
        textNotification = textAugusta.addTextInstance(message, 0f, 0f, textScaleSize * backgroundScaleY, 0, Color.white);
        textNotification.parentUIObject = notificationB;
        textNotification.positionCenter();
        notificationB.children.Add(textNotification);
        textAugusta.wrapMode = UITextLineWrapMode.ClipText;
    }

    /// <summary>
    /// Destroys the icon bubble's text, which is children[0], and then the button itself.
    /// </summary>
    void ClearNotificationForIcons()
    {
        if (notificationB != null)
        {
            (notificationB.children[0] as UITextInstance).destroy();
            notificationB.destroy();
        }
    }
    /// <summary>
    /// Shows queued notifications one after another, always taking the head of
    /// notificationButtonList. When the list is empty, the coroutine ends.
    /// </summary>
    IEnumerator ShowNotification()
    {
        bool moreNotification = true;

        while (moreNotification)
        {
            if (notificationButtonList.Count > 0)
            {
                UIButton uiB = notificationButtonList[0];
                float time = (float)uiB.userData;

                // With a positive duration the window stays up until the elapsed frame time
                // reaches it. For example, 2f at 60 frames per second takes about 120 frames. The
                // wait ends early if a tap removes the window from the list.
                if ((float)uiB.userData > 0)
                {
                    uiB.hidden = false;
                    (uiB.children[0] as UITextInstance).hidden = false;
                    float elapsed = 0f;
                    while (elapsed < time && notificationButtonList.Contains(uiB))
                    {
                        elapsed += Time.deltaTime;
                        yield return null;
                    }
                    // The window is removed only if a tap has not already done so, then the loop
                    // moves on to the next head.
                    if (notificationButtonList.Contains(uiB))
                    {
                        ClearNotification(uiB);
                    }
                }
                else
                {
                    // A zero or negative duration leaves the window shown, rechecking every 0.3
                    // seconds; it stays at the head until it is removed elsewhere, by a tap or by
                    // ClearNotification().
                    uiB.hidden = false;
                    (uiB.children[0] as UITextInstance).hidden = false;
                    yield return new WaitForSeconds(0.3f);
                }
            }
            else
            {
                moreNotification = false;
            }
        }

        yield return null;
    }

    /// <summary>
    /// Coroutine form of ClearNotification that waits durationInSeconds and then destroys the
    /// window's texts, removes it from the list and destroys it.
    /// </summary>
    IEnumerator ClearNotification(UIButton uiB, float durationInSeconds)
    {
        yield return new WaitForSeconds(durationInSeconds);

        if (notificationButtonList.Count > 0)
        {
            foreach (UITextInstance uiti in uiB.children)
            {
                uiti.destroy();
            }

            notificationButtonList.Remove(uiB);
            uiB.destroy();
        }
    }

    /// <summary>
    /// Pops the top entry and destroys each window in it along with its child texts. An empty stack
    /// does nothing.
    /// </summary>
    void ClearNotificationFromStack()
    {
        if (notificationStack.Count > 0)
        {
            ArrayList notificationElements = (ArrayList)notificationStack.Pop();
            foreach (UISprite s in notificationElements)
            {
                foreach (UITextInstance uiti in s.children)
                {
                    uiti.destroy();
                }
                s.destroy();
            }
        }
    }

    /// <summary>
    /// Removes a single queued window: it destroys its texts, takes it out of
    /// notificationButtonList, then destroys the button. ShowNotification checks Contains, so
    /// removal here ends its wait on that window.
    /// </summary>
    void ClearNotification(UIButton uiB)
    {
        if (notificationButtonList.Count > 0)
        {
            foreach (UITextInstance uiti in uiB.children)
            {
                uiti.destroy();
            }

            notificationButtonList.Remove(uiB);
            uiB.destroy();
        }
    }

    /// <summary>
    /// Drains the whole queue by taking index 0 until the list is empty. With no list, or an empty
    /// one, it does nothing.
    /// </summary>
    void ClearNotification()
    {
        if (notificationButtonList != null && notificationButtonList.Count > 0)
        {
            while (notificationButtonList.Count > 0)
            {
                UIButton uiB = notificationButtonList[0];
                foreach (UITextInstance uiti in uiB.children)
                {
                    uiti.destroy();
                }

                notificationButtonList.Remove(uiB);
                uiB.destroy();
            }
        }
    }
}
