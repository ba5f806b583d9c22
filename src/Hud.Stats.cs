using UnityEngine;
using System.Collections;
using System;
using System.Xml.Serialization;

public partial class Hud : MonoBehaviour {
        private void SetupStats()
        {
        statsPageElementsS = new ArrayList();
        statsPageElementsT = new ArrayList();

        joystick.hidden = true;
        attackB.hidden = true;
        combatSwitcherTB.hidden = true;
        weaponSwitcherB.hidden = true;

        rankingNum = unitStat.ExperienceLevel ();
        genericPointsNum = heroInit.CheckGP();
        strenghtNum = unitStat.GetStrength();
        dexterityNum = unitStat.GetDexterity();
        vitalityNum = unitStat.GetVitality();
        astralEnergyNum = unitStat.GetAstralEnergy();

        attackNum = unitStat.GetAttack();
        chanceToHitNum = (int)unitStat.GetChanceToHit ();
        vitalityPointsNum = unitStat.GetVitalityPoints();
        astralPointsNum = unitStat.GetAstralPoints();
        astralRatingNum = unitStat.GetArmorRating();

        // MAIN BACKGROUND
        UISprite statsB = uiMix2.addSprite("main_menu/main_window.png", 0, 0, 2);
        statsPageElementsS.Add (statsB);
        statsB.centerize();
        statsB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsB.positionFromCenter(0.04f, 0f);

        UITextInstance statsText = textAugusta.addTextInstance (LM("w_stats"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.black,
                                                                    UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        statsText.parentUIObject = statsB;
        statsText.positionFromTop(0.01f);
        statsPageElementsT.Add (statsText);

        statsPageVL = new UIVerticalLayout(Convert.ToInt32(5 * backgroundScaleY));
        statsPageVL.parentUIObject = statsB;
        statsPageVL.alignMode = UIAbstractContainer.UIContainerAlignMode.Left;

        statsPage1VL = new UIVerticalLayout(0);
        statsPage1VL.parentUIObject = statsB;
        statsPage1VL.alignMode = UIAbstractContainer.UIContainerAlignMode.Left;

        statsPage2VL = new UIVerticalLayout(0);
        statsPage2VL.parentUIObject = statsB;
        statsPage2VL.alignMode = UIAbstractContainer.UIContainerAlignMode.Left;

        // RANKING
        UISprite labelStats2 = uiMix2.addSprite("stats/label_stats2.png");
        labelStats2.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (labelStats2);

        string ranking = LanguageManager.Instance.GetTextValue ("lbl_ranking");
        textLabelStats2 = textAugusta.addTextInstance (ranking + " " + rankingNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                       UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textLabelStats2.parentUIObject = labelStats2;
        textLabelStats2.positionFromLeft(0.05f);
        statsPageElementsT.Add (textLabelStats2);

        string genericPoints = LanguageManager.Instance.GetTextValue ("lbl_generic_points");
        textLabelStats2D = textAugusta.addTextInstance (genericPoints + " " + genericPointsNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                       UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textLabelStats2D.parentUIObject = labelStats2;
        textLabelStats2D.positionFromRight(0.05f);
        statsPageElementsT.Add (textLabelStats2D);

        // SCORE
        UISprite generic = uiMix2.addSprite("stats/generate.png");
        generic.scale = new Vector3(backgroundScaleX * 1.5f, backgroundScaleY, 1);
        statsPageElementsS.Add (generic);

        UITextInstance scoreText = textAugusta.addTextInstance (LM("lbl_score"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                    UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        scoreText.parentUIObject = generic;
        scoreText.positionFromCenter(0, 0);
        statsPageElementsT.Add (scoreText);

        UISprite strenghtS = uiMix2.addSprite("stats/strenght.png");
        strenghtS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        strenghtS.parentUIObject = generic;
        strenghtS.positionFromLeft(1.1f);
        statsPageElementsS.Add (strenghtS);

        statsPageVL.addChild(new UISprite[] { generic, labelStats2 });
        statsPageVL.matchSizeToContentSize();
        statsPageVL.positionFromCenter(-0.36f, 0);

        UITextInstance scoreNumText = textAugusta.addTextInstance (unitStat.GetScore (), 0, 0, TScaleSizeLabel * backgroundScaleY, 0, Color.white,
                                                                   UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        scoreNumText.parentUIObject = strenghtS;
        scoreNumText.positionFromCenter(0, 0);
        statsPageElementsT.Add (scoreNumText);

        // STRENGHT
        UIButton backFaceB = UIButton.create (uiMix2, "load/back_malo.png", "load/back_malo_sel.png");
        backFaceB.parentUIObject = strenghtS;
        backFaceB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        backFaceB.touchDownSound = this.click;
        backFaceB.highlightedTouchOffsets = new UIEdgeOffsets(30);
        backFaceB.positionFromLeft(1.25f);
        backFaceB.onTouchUpInside += (obj) => {
            ClearStats();
            ScreenshotQuestion();
        };
        statsPageElementsS.Add (backFaceB);

        UITextInstance facebookText = textAugusta.addTextInstance (LM("btn_post_to_facebook_short"), 0, 0, TScaleSizeDoubleLine * backgroundScaleY, 0, Color.white,
                                                                    UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        facebookText.parentUIObject = backFaceB;
        facebookText.positionFromCenter(0, 0);
        statsPageElementsT.Add (facebookText);

        UISprite strenghtStat = uiMix2.addSprite("stats/strenght.png");
        strenghtStat.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (strenghtStat);

        UITextInstance strenghtText = textAugusta.addTextInstance (LM("lbl_strenght"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                   UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        strenghtText.parentUIObject = strenghtStat;
        strenghtText.positionFromCenter(0, 0);
        statsPageElementsT.Add (strenghtText);

        UISprite generic1 = uiMix2.addSprite("stats/generate.png");
        generic1.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic1.parentUIObject = strenghtStat;
        generic1.positionFromLeft(1f);
        statsPageElementsS.Add (generic1);

        UIButton plusB = UIButton.create (uiMix2, "stats/plus.png", "stats/plus_sel.png");
        plusB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        plusB.touchDownSound = this.click;
        plusB.parentUIObject = strenghtStat;
        plusB.userData = labelStats2;
        plusB.positionFromLeft(1.5f);
        plusB.onTouchUpInside += (obj) => {
            StrenghtNumPlus();

            textStrenght.destroy();
            textStrenght = textAugusta.addTextInstance (strenghtNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                                       UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textStrenght.parentUIObject = obj.parentUIObject;
            textStrenght.positionFromLeft(1.1f);
            statsPageElementsT.Add (textStrenght);

            textLabelStats2.destroy();
            textLabelStats2 = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_ranking") + " " + rankingNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                           UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textLabelStats2.parentUIObject = labelStats2;
            textLabelStats2.positionFromLeft(0.05f);
            statsPageElementsT.Add (textLabelStats2);

            textLabelStats2D.destroy();
            textLabelStats2D = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_generic_points") + " " + genericPointsNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                            UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textLabelStats2D.parentUIObject = labelStats2;
            textLabelStats2D.positionFromRight(0.05f);
            statsPageElementsT.Add (textLabelStats2D);
        };

        statsPageElementsS.Add (plusB);

        // DEXTERITY
        UISprite dexterityS = uiMix2.addSprite("stats/strenght.png");
        dexterityS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (dexterityS);

        UITextInstance dexterityText = textAugusta.addTextInstance (LM("lbl_dexterity"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                   UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        dexterityText.parentUIObject = dexterityS;
        dexterityText.positionFromCenter(0, 0);
        statsPageElementsT.Add (dexterityText);

        UISprite generic2 = uiMix2.addSprite("stats/generate.png");
        generic2.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic2.parentUIObject = dexterityS;
        generic2.positionFromLeft(1f);
        statsPageElementsS.Add (generic2);

        UIButton plusB1 = UIButton.create (uiMix2, "stats/plus.png", "stats/plus_sel.png");
        plusB1.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        plusB1.touchDownSound = this.click;
        plusB1.parentUIObject = dexterityS;
        plusB1.userData = labelStats2;
        plusB1.positionFromLeft(1.5f);
        plusB1.onTouchUpInside += (obj) => {
            DexterityNumPlus();

            textDexterity.destroy();
            textDexterity = textAugusta.addTextInstance (dexterityNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                        UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textDexterity.parentUIObject = obj.parentUIObject;
            textDexterity.positionFromLeft(1.1f);
            statsPageElementsT.Add (textDexterity);

            textLabelStats2.destroy();
            textLabelStats2 = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_ranking") + " " + rankingNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                           UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textLabelStats2.parentUIObject = labelStats2;
            textLabelStats2.positionFromLeft(0.05f);
            statsPageElementsT.Add (textLabelStats2);

            textLabelStats2D.destroy();
            textLabelStats2D = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_generic_points") + " " + genericPointsNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                           UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textLabelStats2D.parentUIObject = labelStats2;
            textLabelStats2D.positionFromRight(0.05f);
            statsPageElementsT.Add (textLabelStats2D);
        };

        statsPageElementsS.Add (plusB1);

        // VITALITY
        UISprite vitalityS = uiMix2.addSprite("stats/strenght.png");
        vitalityS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (vitalityS);

        UITextInstance vitalityText = textAugusta.addTextInstance (LM("lbl_vitality"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                    UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        vitalityText.parentUIObject = vitalityS;
        vitalityText.positionFromCenter(0, 0);
        statsPageElementsT.Add (vitalityText);

        UISprite generic3 = uiMix2.addSprite("stats/generate.png");
        generic3.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic3.parentUIObject = vitalityS;
        generic3.positionFromLeft(1f);
        statsPageElementsS.Add (generic3);

        UIButton plusB2 = UIButton.create (uiMix2, "stats/plus.png", "stats/plus_sel.png");
        plusB2.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        plusB2.touchDownSound = this.click;
        plusB2.parentUIObject = vitalityS;
        plusB2.userData = labelStats2;
        plusB2.positionFromLeft(1.5f);
        plusB2.onTouchUpInside += (obj) => {
            VitalityNumPlus();

            textVitality.destroy();
            textVitality = textAugusta.addTextInstance (vitalityNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                        UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textVitality.parentUIObject = obj.parentUIObject;
            textVitality.positionFromLeft(1.1f);
            statsPageElementsT.Add (textVitality);

            textLabelStats2.destroy();
            textLabelStats2 = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_ranking") + " " + rankingNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                           UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textLabelStats2.parentUIObject = labelStats2;
            textLabelStats2.positionFromLeft(0.05f);
            statsPageElementsT.Add (textLabelStats2);

            textLabelStats2D.destroy();
            textLabelStats2D = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_generic_points") + " " + genericPointsNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                           UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textLabelStats2D.parentUIObject = labelStats2;
            textLabelStats2D.positionFromRight(0.05f);
            statsPageElementsT.Add (textLabelStats2D);
        };

        statsPageElementsS.Add (plusB2);

        // ASTRAL ENERGY
        UISprite astralEnergyS = uiMix2.addSprite("stats/strenght.png");
        astralEnergyS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (astralEnergyS);

        UITextInstance astralText = textAugusta.addTextInstance (LM("lbl_astral_energy"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                    UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        astralText.parentUIObject = astralEnergyS;
        astralText.positionFromCenter(0, 0);
        statsPageElementsT.Add (astralText);

        UISprite generic4 = uiMix2.addSprite("stats/generate.png");
        generic4.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic4.parentUIObject = astralEnergyS;
        generic4.positionFromLeft(1f);
        statsPageElementsS.Add (generic4);

        UIButton plusB3 = UIButton.create (uiMix2, "stats/plus.png", "stats/plus_sel.png");
        plusB3.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        plusB3.touchDownSound = this.click;
        plusB3.parentUIObject = astralEnergyS;
        plusB3.userData = labelStats2;
        plusB3.positionFromLeft(1.5f);
        plusB3.onTouchUpInside += (obj) => {
            AstralEnergyNumPlus();

            textAstralEnergy.destroy();
            textAstralEnergy = textAugusta.addTextInstance (astralEnergyNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                        UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textAstralEnergy.parentUIObject = obj.parentUIObject;
            textAstralEnergy.positionFromLeft(1.1f);
            statsPageElementsT.Add (textAstralEnergy);

            textLabelStats2.destroy();
            textLabelStats2 = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_ranking") + " " + rankingNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                           UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textLabelStats2.parentUIObject = labelStats2;
            textLabelStats2.positionFromLeft(0.05f);
            statsPageElementsT.Add (textLabelStats2);

            textLabelStats2D.destroy();
            textLabelStats2D = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_generic_points") + " " + genericPointsNum, 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                            UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
            textLabelStats2D.parentUIObject = labelStats2;
            textLabelStats2D.positionFromRight(0.05f);
            statsPageElementsT.Add (textLabelStats2D);
        };

        statsPageElementsS.Add (plusB3);

        statsPage1VL.addChild(new UISprite[] { strenghtStat, dexterityS, vitalityS, astralEnergyS });
        statsPage1VL.matchSizeToContentSize();
        statsPage1VL.positionFromCenter(-0.12f, -0.253f);

        UISprite line = uiMix2.addSprite("stats/label_stats1.png");
        line.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        line.parentUIObject = generic4;
        line.positionFromTopLeft(1.07f, 1f);
        statsPageElementsS.Add (line);

        UITextInstance statsLine = textAugusta.addTextInstance (LanguageManager.Instance.GetTextValue ("lbl_derived_components"), 0, 0, textScaleSize * backgroundScaleY * 0.8f, 0, Color.white,
                                                                   UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        statsLine.parentUIObject = line;
        statsLine.positionFromLeft(0.05f);
        statsPageElementsT.Add (statsLine);

        // ATTACK
        UISprite attackS = uiMix2.addSprite("stats/strenght.png");
        attackS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (attackS);

        UITextInstance attackText = textAugusta.addTextInstance (LM("lbl_attack"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                    UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        attackText.parentUIObject = attackS;
        attackText.positionFromCenter(0, 0);
        statsPageElementsT.Add (attackText);

        UISprite generic5 = uiMix2.addSprite("stats/generate.png");
        generic5.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic5.parentUIObject = attackS;
        generic5.positionFromLeft(1f);
        statsPageElementsS.Add (generic5);

        // CTH
        UISprite chanceToHitS = uiMix2.addSprite("stats/strenght.png");
        chanceToHitS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (chanceToHitS);

        UITextInstance chanceToHitText = textAugusta.addTextInstance (LM("lbl_chance_to_hit"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        chanceToHitText.parentUIObject = chanceToHitS;
        chanceToHitText.positionFromCenter(0, 0);
        statsPageElementsT.Add (chanceToHitText);

        UISprite generic6 = uiMix2.addSprite("stats/generate.png");
        generic6.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic6.parentUIObject = chanceToHitS;
        generic6.positionFromLeft(1f);
        statsPageElementsS.Add (generic6);

        // VITALITY POINTS
        UISprite vitalityPointsS = uiMix2.addSprite("stats/strenght.png");
        vitalityPointsS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (vitalityPointsS);

        UITextInstance vitalityPointsText = textAugusta.addTextInstance (LM("lbl_vitality_points"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                     UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        vitalityPointsText.parentUIObject = vitalityPointsS;
        vitalityPointsText.positionFromCenter(0, 0);
        statsPageElementsT.Add (vitalityPointsText);

        UISprite generic7 = uiMix2.addSprite("stats/generate.png");
        generic7.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic7.parentUIObject = vitalityPointsS;
        generic7.positionFromLeft(1f);
        statsPageElementsS.Add (generic7);

        // ASTRAL POINTS
        UISprite astralPointsS = uiMix2.addSprite("stats/strenght.png");
        astralPointsS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (astralPointsS);

        UITextInstance astralPointsText = textAugusta.addTextInstance (LM("lbl_astral_points"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                     UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        astralPointsText.parentUIObject = astralPointsS;
        astralPointsText.positionFromCenter(0, 0);
        statsPageElementsT.Add (astralPointsText);

        UISprite generic8 = uiMix2.addSprite("stats/generate.png");
        generic8.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic8.parentUIObject = astralPointsS;
        generic8.positionFromLeft(1f);
        statsPageElementsS.Add (generic8);

        // ASTRAL RATING
        UISprite astralRatingS = uiMix2.addSprite("stats/strenght.png");
        astralRatingS.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        statsPageElementsS.Add (astralRatingS);

        UITextInstance astralRatingText = textAugusta.addTextInstance (LM("lbl_armor_rating"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                           UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
        astralRatingText.parentUIObject = astralRatingS;
        astralRatingText.positionFromCenter(0, 0);
        statsPageElementsT.Add (astralRatingText);

        UISprite generic9 = uiMix2.addSprite("stats/generate.png");
        generic9.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
        generic9.parentUIObject = astralRatingS;
        generic9.positionFromLeft(1f);
        statsPageElementsS.Add (generic9);

        statsPage2VL.addChild(new UISprite[] { attackS, chanceToHitS, vitalityPointsS, astralPointsS, astralRatingS });
        statsPage2VL.matchSizeToContentSize();
        statsPage2VL.parentUIObject = line;
        statsPage2VL.positionFromTopLeft(1.02f, 0);

        // DATA
        textStrenght = textAugusta.addTextInstance (strenghtNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                               UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textStrenght.parentUIObject = strenghtStat;
        textStrenght.positionFromLeft(1.1f);
        statsPageElementsT.Add (textStrenght);

        textDexterity = textAugusta.addTextInstance (dexterityNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                        UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textDexterity.parentUIObject = dexterityS;
        textDexterity.positionFromLeft(1.1f);
        statsPageElementsT.Add (textDexterity);

        textVitality = textAugusta.addTextInstance (vitalityNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                    UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textVitality.parentUIObject = vitalityS;
        textVitality.positionFromLeft(1.1f);
        statsPageElementsT.Add (textVitality);

        textAstralEnergy = textAugusta.addTextInstance (astralEnergyNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textAstralEnergy.parentUIObject = astralEnergyS;
        textAstralEnergy.positionFromLeft(1.1f);
        statsPageElementsT.Add (textAstralEnergy);

        textAttack = textAugusta.addTextInstance (attackNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                  UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textAttack.parentUIObject = attackS;
        textAttack.positionFromLeft(1.05f);
        statsPageElementsT.Add (textAttack);

        textChanceToHitNum = textAugusta.addTextInstance (chanceToHitNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                          UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textChanceToHitNum.parentUIObject = chanceToHitS;
        textChanceToHitNum.positionFromLeft(1.05f);
        statsPageElementsT.Add (textChanceToHitNum);

        textVitalityPoints = textAugusta.addTextInstance (vitalityPointsNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                 UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textVitalityPoints.parentUIObject = vitalityPointsS;
        textVitalityPoints.positionFromLeft(1.05f);
        statsPageElementsT.Add (textVitalityPoints);

        textAstralPoints = textAugusta.addTextInstance (astralPointsNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                 UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textAstralPoints.parentUIObject = astralPointsS;
        textAstralPoints.positionFromLeft(1.05f);
        statsPageElementsT.Add (textAstralPoints);

        textAstralRating = textAugusta.addTextInstance (astralRatingNum.ToString(), 0, 0, textScaleSize * backgroundScaleY, 0, Color.white,
                                                 UITextAlignMode.Left, UITextVerticalAlignMode.Bottom);
        textAstralRating.parentUIObject = astralRatingS;
        textAstralRating.positionFromLeft(1.05f);
        statsPageElementsT.Add (textAstralRating);

        // IAP
        if (!constants.PAID) {
            UIButton buyGemsB = UIButton.create(uiTextAugusta, "buy_gems.png", "buy_gems_sel.png");
            buyGemsB.centerize ();
            buyGemsB.scale = new Vector3(backgroundScaleX, backgroundScaleY, 1);
            buyGemsB.parentUIObject = vitalityPointsS;
            buyGemsB.positionFromRight(1f);
            buyGemsB.onTouchUpInside += (obj) => {
                ClearNotification ();
                FlurryManager.logEvent ("Market_From_Stats");

                if (!constants.FORTUMO) {
                    rectholder.RemoveRect (allScreen);
                    ClearStats ();
                    heroStatsSB.selected = false;
                    Pause (false);
                    #if UNITY_ANDROID
                    GooglePlayBilling billing = new GooglePlayBilling ();
                    billing.StartActivity ();
                    #endif
                } else {
                    MarketFortumo("InGame", null);
                }
            };
            statsPageElementsS.Add (buyGemsB);

            UITextInstance buyGemsText = textAugusta.addTextInstance (LM("btn_stats_buy_games"), 0, 0, TScaleSizeLabelStats * backgroundScaleY, 0, Color.white,
                                                                           UITextAlignMode.Center, UITextVerticalAlignMode.Middle);
            buyGemsText.parentUIObject = buyGemsB;
            buyGemsText.positionFromTop(0.05f);
            statsPageElementsT.Add (buyGemsText);
        }
    }
}
