using UnityEngine;

/// <summary>
/// Load all languages.
/// </summary>
public class LoadAllLanguages : MonoBehaviour
{
		
}
