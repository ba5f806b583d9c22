/*
 * Shows the LanguageManager texture for localizedKey on the attached GUITexture, refreshing on
 * every language change and once at Start.
 */
using UnityEngine;

/// <summary>
/// Localized GUI texture. Takes the key and does localization
/// using language manager.
/// </summary>
[RequireComponent(typeof(GUITexture))]
public class LocalizedGUITexture : MonoBehaviour
{
	
	//key of localized texture
	public string localizedKey = "INSERT_KEY_HERE";

	private void Start() {
		LanguageManager lm = LanguageManager.Instance;
		lm.OnChangeLanguage += new ChangeLanguageEventHandler(OnChangeLanguage);
		this.OnChangeLanguage(lm);
	}
	
	private void OnChangeLanguage(LanguageManager thisLanguageManager) {
		guiTexture.texture = LanguageManager.Instance.GetTexture(localizedKey);
	}
}
