// Stand-in for Smart Localization's LanguageManager: reads Resources/Languages/<code>.txt, switches language, remembers the default.
using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguage);

/// <summary>
/// One language file per language code (Resources/Languages/en.txt, sr.txt, hr.txt): UTF-8 lines "key=text";
/// "\n" in a text is a line break; empty lines and lines starting with '#' are skipped.
/// A key missing from the file returns the key itself (logged), so the gap shows on screen and callers that
/// concatenate or measure the text keep working; the empty key returns "".
/// </summary>
public class LanguageManager : MonoBehaviour
{
	public const string DEFAULT_LANGUAGE_KEY = "SmartLocalization.DefaultLanguage";	// PlayerPrefs key of SetDefaultLanguage
	public const string FALLBACK_LANGUAGE = "en";
	private static LanguageManager instance;

	public ChangeLanguageEventHandler OnChangeLanguage;
	public string language = string.Empty;
	private Dictionary<string, string> texts = new Dictionary<string, string>();

	public static LanguageManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(LanguageManager)) as LanguageManager;
				if (instance == null)
					instance = new GameObject("LanguageManager").AddComponent<LanguageManager>();
			}
			return instance;
		}
	}

	private void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(this);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		string start = PlayerPrefs.HasKey(DEFAULT_LANGUAGE_KEY) ? PlayerPrefs.GetString(DEFAULT_LANGUAGE_KEY) : FALLBACK_LANGUAGE;
		if (!Load(start))
			Load(FALLBACK_LANGUAGE);
	}

	public string GetTextValue(string key)
	{
		if (string.IsNullOrEmpty(key))
			return string.Empty;
		string text;
		if (texts.TryGetValue(key, out text))
			return text;
		Debug.Log("LanguageManager: no text for key '" + key + "' in language '" + language + "'");
		return key;
	}

	// Textures are art that is not here: a blank placeholder per language and key.
	public Texture GetTexture(string key)
	{
		return Resources.Load("Languages/" + language + "/" + key, typeof(Texture2D)) as Texture;
	}

	public void ChangeLanguage(string language)
	{
		if (!Load(language))
			return;
		if (OnChangeLanguage != null)
			OnChangeLanguage(this);
	}

	public void SetDefaultLanguage(string languageName)
	{
		PlayerPrefs.SetString(DEFAULT_LANGUAGE_KEY, languageName);
		PlayerPrefs.Save();
	}

	private bool Load(string code)
	{
		TextAsset file = Resources.Load("Languages/" + code, typeof(TextAsset)) as TextAsset;
		if (file == null)
		{
			Debug.Log("LanguageManager: no language file Languages/" + code);
			return false;
		}
		texts = Parse(file.text);
		language = code;
		return true;
	}

	private static Dictionary<string, string> Parse(string content)
	{
		Dictionary<string, string> result = new Dictionary<string, string>();
		foreach (string raw in content.Split('\n'))
		{
			string line = raw.TrimEnd('\r');
			int eq = line.IndexOf('=');
			if (line.Length == 0 || line[0] == '#' || eq <= 0)
				continue;
			result[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
		}
		return result;
	}
}
