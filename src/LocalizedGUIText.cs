/*
 * Shows the LanguageManager string for localizedKey in the attached GUIText. Start subscribes to
 * the language-change event and calls the handler once, so the current language appears
 * immediately.
 */
using UnityEngine;

/// <summary>
/// Localized GUI text. On language change retrive text by key from language manager
/// and set it at guiText.
/// 
/// Texture will not have assigned right font. It should be done manualy. :
/// not ok, ok, its possible that problems is if j letter is in text but 
/// should not be other problems
/// </summary>
[RequireComponent(typeof(GUIText))]
public class LocalizedGUIText : MonoBehaviour
{
	public string localizedKey = "INSERT_KEY_HERE";

	private void Start() {
		LanguageManager lm = LanguageManager.Instance;
		lm.OnChangeLanguage += new ChangeLanguageEventHandler(OnChangeLanguage);
		this.OnChangeLanguage(lm);
	}
	
	private void OnChangeLanguage(LanguageManager thisLanguageManager) {
		// Reads from the singleton and ignores the passed manager.
		guiText.text = LanguageManager.Instance.GetTextValue(localizedKey);
	}


}
