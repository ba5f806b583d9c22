/*
 * Translates the edition chosen in the inspector into static flags on constants, which other
 * scripts read. Weapons, for instance, pick their stats from constants.PAID.
 */
using UnityEngine;

public class VersionSelection : MonoBehaviour
{
	public enum version
	{
		GooglePlayFree,
		GooglePlayPaid,
		IOSFree,
		IOSPaid,
		SamsungFree,
		SamsungPaid,
		Amazon,
		Fortumo
	}

	public VersionSelection.version GameVersion;

	private void Awake()
	{
		// Flags are only ever set to true here, never cleared. This must run before weapons wake,
		// since they read PAID in their own Awake.
		if (this.GameVersion == VersionSelection.version.GooglePlayFree)
		{
			constants.ADMOB = true;
		}
		else if (this.GameVersion == VersionSelection.version.GooglePlayPaid)
		{
			constants.PAID = true;
		}
		else if (this.GameVersion == VersionSelection.version.IOSFree)
		{
			constants.ADMOB = true;
			constants.ITUNES = true;
		}
		else if (this.GameVersion == VersionSelection.version.IOSPaid)
		{
			constants.PAID = true;
		}
		else if (this.GameVersion == VersionSelection.version.SamsungFree)
		{
			constants.UGURY = true;
			constants.SAMSUNG = true;
		}
		else if (this.GameVersion == VersionSelection.version.SamsungPaid)
		{
			constants.PAID = true;
		}
		else if (this.GameVersion == VersionSelection.version.Amazon)
		{
			constants.PAID = true;
		}
		else if (this.GameVersion == VersionSelection.version.Fortumo)
		{
			constants.FORTUMO = true;
			constants.UGURY = true;
		}
	}
}
