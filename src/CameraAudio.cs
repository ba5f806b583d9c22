/*
 * Plays looping background music chosen by level number and swaps to a battle track on request.
 * Start reads the music and sound-effect switches from a Hud found through the level number, and
 * loads music only if music is on. PlayBattle and StopBattle then switch between the two clips
 * that were loaded together with the background track.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraAudio : MonoBehaviour 
{
	
	private AudioClip curentMusic;
	private AudioClip battle;
	public List<AudioClip> clips = new List<AudioClip>();
	
	private float volume = 0.5f;
	
	public bool musicON;
	public bool soundEffectsON;
	
	private Hud hud;
	
	private void Start()
	{
		int level = GameObject.Find("GameCoordinator").GetComponent<gameManager>().levelNum;
		// Level 0 takes the Hud from GameCoordinator; other levels use the Hud on this object.
		if (level == 0)
		{
			hud = GameObject.Find("GameCoordinator").GetComponent<Hud>();
		}
		else
		{
			hud = transform.GetComponent<Hud>();
		}
		
		
		
		musicON = hud.MusicInBackgroundEnabled;
		if(musicON)
		LoadBackgraundMusic(level);
		
		soundEffectsON = hud.SoundEffectsEnabled;	
	}
	
	
	
	private void LoadBackgraundMusic(int curLevel)
	{
		
		string trackName = string.Empty;
		// Levels 1 to 6 map to tracks 1 to 6 and levels 7 to 12 repeat that cycle, so level 8 gets
		// track 2; level 0 and any other value get track 1.
		switch (curLevel)
		{
			case 0:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_1;
				break;
			case 1:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_1;
				break;
			case 2:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_2;
				break;
			case 3:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_3;
				break;
			case 4:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_4;
				break;
			case 5:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_5;
				break;
			case 6:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_6;
				break;
			case 7:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_1;
				break;
			case 8:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_2;
				break;
			case 9:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_3;
				break;
			case 10:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_4;
				break;
			case 11:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_5;
				break;
			case 12:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_6;
				break;
			default:
				trackName = ItemPrefabPaths.BACKGROUND_AUDIO_1;
				break;
		}
		
		curentMusic = (AudioClip)Resources.Load(trackName, typeof(AudioClip));
		battle = (AudioClip)Resources.Load(ItemPrefabPaths.BATTLE_SCENE, typeof(AudioClip));
		this.audio.clip = curentMusic;
		this.audio.Play();
		audio.loop = true;
	}
	
	public void PlayBattle()
	{
		// The clip-name check keeps repeated calls from restarting the battle track; the 0.5
		// volume set here stays in place after StopBattle switches back.
		if( musicON && this.audio.clip.name != "BattleScene")
		{
			
			this.audio.clip = battle;
			this.audio.volume = volume;
			this.audio.Play();
			
			
		}
	}
	
	public void StopBattle()
	{
		if(musicON)
		{
			this.audio.clip = curentMusic;
			this.audio.Play();
		}
	}
	
	public void LoadMusicInBackground(int level)
	{
		
		LoadBackgraundMusic(level);
	}
	
	public void UnLoadMusicInBackground()
	{
		audio.Stop();
		
		Resources.UnloadAsset(curentMusic);
		Resources.UnloadAsset(battle);
		
		curentMusic = null;
		battle = null;
	}
	
	public void LoadSoundEffects()
	{
	}
	
	public void UnLoadSoundEffects()
	{
		
		
		{
			AudioClip temp;
			int count = clips.Count;
			
			// Takes the head element count times, so the list ends empty and each clip is unloaded
			// once.
			for(int i = 0; i < count; i++)
			{
				temp = clips[0];
				clips.Remove(temp);
				Resources.UnloadAsset(temp);
			
			}
		}
	}
}
