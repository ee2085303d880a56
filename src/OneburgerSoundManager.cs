/*
 * Plays UI sound effects and background music on three AudioSources that Start adds to this
 * object: one for effects, a looping one for menu music and a non-looping one for match music.
 * Sound and music preferences are read from the prefs manager the first time something plays.
 * Pausing and resuming music is a one-second linear volume fade run from Update through one shared
 * set of fade fields. Only one fade runs at a time, and starting a resume cancels a running
 * fade-out. Match music takes tracks from the selected store's list, moving to the next track on
 * each play.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class OneburgerSoundManager : MonoBehaviour
{
    private OneburgerGameManager oneburgerGame;

    private AudioSource soundAudioSource;
    private AudioSource menuMusicAudioSource;
    private AudioSource matchMusicAudioSource;
    
    /// <summary>
    /// Overwritten from prefs on the first playback unless isSoundPrefRead is already true.
    /// </summary>
    public bool isSoundEnabled = true;
    public bool isMusicEnabled = true;
    public bool isSoundPrefRead = false;
    
    public AudioClip soundClickWrong;
    public AudioClip soundBtnPress;
    public AudioClip soundBtnBuyPress;
    public AudioClip soundDeliveredOrder;
    public AudioClip soundSendToTrash;
    public AudioClip soundInvalidAction;
    public AudioClip soundActionClick;
    public AudioClip soundCoins;
    public AudioClip soundStartDay;
    public AudioClip soundEndDay;
    public AudioClip soundTransformationComplete;
    public AudioClip soundSpeedUp;
    
    public AudioClip musicMenu;
    public AudioClip[] smallStoreMusicList;
    public AudioClip[] mediumStoreMusicList;
    public AudioClip[] bigStoreMusicList;
    
    /// <summary>
    /// Shared by all three store lists; -1 makes the first pick random.
    /// </summary>
    private int lastPlayedMusic = -1;
    /// <summary>
    /// Full volume for both music sources; fades scale between 0 and this.
    /// </summary>
    private float musicVolume = 0.4f;

    /// <summary>
    /// Fade state: pausingAudioSource is the source fading either way, startPausingTime is when the
    /// fade began, and stopAfterPause makes a fade-out end in Stop instead of Pause.
    /// </summary>
    private bool isPausingMusic = false;
    private bool isUnpausingMusic = false;
    private AudioSource pausingAudioSource;
    private float startPausingTime = 0;
    private float pausingTimeSec = 1f;
    private bool stopAfterPause = false;

    private void Start()
    {
        oneburgerGame = OneburgerGameManager.oneburgerGame;
        
        // All effects share this source, so a new effect cuts off whichever one is still playing.
        soundAudioSource = gameObject.AddComponent<AudioSource>();
        
        menuMusicAudioSource = gameObject.AddComponent<AudioSource>();
        menuMusicAudioSource.loop = true;
        menuMusicAudioSource.volume = musicVolume;

        matchMusicAudioSource = gameObject.AddComponent<AudioSource>();
        // Not looping, so each play call picks the next track.
        matchMusicAudioSource.loop = false;
        matchMusicAudioSource.volume = musicVolume;
    }

    private void Update()
    {
        // Starting either fade clears the other flag, so at most one of these changes a volume in
        // a frame.
        UpdatePausingMusicVolume();
        UpdateUnpausingMusicVolume();
    }

    #region SOUND
    
    private void playSound(AudioClip soundClip)
    {
        readSoundPrefIfNeeded();
        
        if (!isSoundEnabled)
        {
            return;
        }

        soundAudioSource.clip = soundClip;
        soundAudioSource.Play();
    }

    /// <summary>
    /// Reads prefs once; it can run before Start has cached the game manager, hence the lookup.
    /// </summary>
    private void readSoundPrefIfNeeded()
    {
        if (isSoundPrefRead)
        {
            return;
        }

        if (oneburgerGame == null)
        {
            oneburgerGame = OneburgerGameManager.oneburgerGame;
        }
        
        isSoundEnabled = oneburgerGame.prefsManager.isSoundEffectsOn();
        isMusicEnabled = oneburgerGame.prefsManager.isMusicOn();
        
        isSoundPrefRead = true;
    }
    
    public void playSendToTrashSound()
    {
        playSound(soundSendToTrash);
    }
    
    public void playClickWrongSound()
    {
        playSound(soundClickWrong);
    }
    
    public void playInvalidActionSound()
    {
        playSound(soundInvalidAction);
    }
    
    public void playActionClickSound()
    {
        playSound(soundActionClick);
    }
    
    public void playButtonSound()
    {
        playSound(soundBtnPress);
    }
    
    public void playButtonBuySound()
    {
        playSound(soundBtnBuyPress);
    }
    
    public void playDeliveredOrderSound()
    {
        playSound(soundDeliveredOrder);
    }
    
    public void playTransformationCompleteSound()
    {
        playSound(soundTransformationComplete);
    }
    
    public void playStartDaySound()
    {
        playSound(soundStartDay);
    }
    
    public void playEndDaySound()
    {
        playSound(soundEndDay);
    }
        
    public void playCoinsSound()
    {
        playSound(soundCoins);
    }
    
    /// <summary>
    /// Skipped while any effect is playing, so repeated calls neither cut off another effect nor
    /// restart this one.
    /// </summary>
    public void playSpeedUp()
    {
        if (soundAudioSource.isPlaying)
        {
            return;
        }
        
        playSound(soundSpeedUp);
    }
    
    #endregion
    
    
    #region MUSIC
    
    private void playMusic(AudioSource musicAudioSource, AudioClip soundClip)
    {
        if (OneburgerConfigDebug.is_DISABLE_MUSIC())
        {
            return;
        }
        
        if (musicAudioSource == null)
        {
            return;
        }
        
        readSoundPrefIfNeeded();
        
        if (!isMusicEnabled)
        {
            return;
        }
        // A playing source is left alone, so this never swaps a running track; a paused source is
        // not playing and would get the new clip from the start.
        if (musicAudioSource.isPlaying)
        {
            return;
        }

        musicAudioSource.clip = soundClip;
        musicAudioSource.Play();
    }

    private void pauseMusic(AudioSource musicAudioSource)
    {
        if (!musicAudioSource.isPlaying)
        {
            return;
        }

        StartPauseMusicAudioSource(musicAudioSource);
    }
    
    /// <summary>
    /// Ignored while a fade-out runs, even for a different source; it cancels a running fade-in.
    /// </summary>
    private void StartPauseMusicAudioSource(AudioSource musicAudioSource)
    {
        if (isPausingMusic)
        {
            return;
        }
        
        isPausingMusic = true;
        isUnpausingMusic = false;
        startPausingTime = Time.time;
        pausingAudioSource = musicAudioSource;
    }
    
    private void UpdatePausingMusicVolume()
    {
        if (!isPausingMusic)
        {
            return;
        }
        
        float timeDifference = Time.time - startPausingTime;
        // e.g. 0.25 s into the fade, percentageDone is 0.25 and the volume is 0.4 × 0.75 = 0.3.
        float percentageDone = Math.Min(timeDifference / pausingTimeSec, 1);

        pausingAudioSource.volume = musicVolume * (1 - percentageDone);
            
        if (percentageDone >= 1)
        {
            isPausingMusic = false;

            // Stop rewinds the track; Pause keeps its position for unpauseMusic.
            if (stopAfterPause)
            {
                pausingAudioSource.Stop();
            }
            else
            {
                pausingAudioSource.Pause();
            }
                
            stopAfterPause = false;
        }
    }

    /// <summary>
    /// Returns whether the source plays after the attempt; false means UnPause had nothing to
    /// resume, and the caller must start it.
    /// </summary>
    private bool unpauseMusic(AudioSource musicAudioSource)
    {
        // A source still fading out is playing too; the fade-in below cancels that fade.
        if (musicAudioSource.isPlaying && !(isPausingMusic && pausingAudioSource == musicAudioSource))
        {
            return true;
        }
        
        StartUnpauseMusicAudioSource(musicAudioSource);
        
        if (musicAudioSource.isPlaying)
        {
            return true;
        }
        
        return false;
    }
    
    private void StartUnpauseMusicAudioSource(AudioSource musicAudioSource)
    {
        if (isUnpausingMusic)
        {
            return;
        }
        
        isUnpausingMusic = true;
        isPausingMusic = false;
        startPausingTime = Time.time;
        pausingAudioSource = musicAudioSource;
        
        // The volume rises from near zero over one second in UpdateUnpausingMusicVolume.
        pausingAudioSource.UnPause();
    }

    private void UpdateUnpausingMusicVolume()
    {
        if (!isUnpausingMusic)
        {
            return;
        }
        
        float timeDifference = Time.time - startPausingTime;
        float percentageDone = Math.Min(timeDifference / pausingTimeSec, 1);

        pausingAudioSource.volume = musicVolume * percentageDone;
            
        if (percentageDone >= 1)
        {
            isUnpausingMusic = false;
        }
    }

    public void playMenuMusic()
    {
        if (menuMusicAudioSource.isPlaying)
        {
            return;
        }
        
        playMusic(menuMusicAudioSource, musicMenu);
    }

    public void pauseMenuMusic()
    {
        pauseMusic(menuMusicAudioSource);
    }

    public bool unpauseMenuMusic()
    {
        return unpauseMusic(menuMusicAudioSource);
    }

    public void playSelectedStoreMusic()
    {
        if (menuMusicAudioSource.isPlaying)
        {
            // Menu music fades out while the match track starts at full volume.
            pauseMusic(menuMusicAudioSource);
        }
        
        // A fade-out from stopMatchMusic leaves this source at zero volume, so it is reset before
        // the next track.
        matchMusicAudioSource.volume = musicVolume;
        playMusic(matchMusicAudioSource, GetSelectedStoreMusic());
    }

    private AudioClip GetSelectedStoreMusic()
    {
        var musicList = smallStoreMusicList;
        if (oneburgerGame.selectedStore == OneburgerStoreType.MEDIUM_STORE)
        {
            musicList = mediumStoreMusicList;
        } else if (oneburgerGame.selectedStore == OneburgerStoreType.BIG_STORE)
        {
            musicList = bigStoreMusicList;
        }

        // e.g. with three tracks, 1 becomes 2 and 2 wraps to 0; an index left over from a longer
        // list also wraps to 0.
        if (lastPlayedMusic < 0)
        {
            lastPlayedMusic = Random.Range(0, musicList.Length);
        }else if (lastPlayedMusic >= (musicList.Length - 1))
        {
            lastPlayedMusic = 0;
        }
        else
        {
            lastPlayedMusic += 1;
        }
        
        return musicList[lastPlayedMusic];
    }

    public void stopMatchMusic(bool instantStop)
    {
        if (instantStop)
        {
            matchMusicAudioSource.Stop();
        }
        else
        {
            // The flag must be set before pauseMusic. It is set only for a playing source, since
            // pauseMusic starts no fade otherwise and the next fade-out would become a stop.
            stopAfterPause = matchMusicAudioSource.isPlaying;
            pauseMusic(matchMusicAudioSource);
        }
    }

    public void DisableMusic()
    {
        isMusicEnabled = false;
        pauseMenuMusic();
        // The flag set above matches the stored pref, so a later lazy read keeps music off.
        oneburgerGame.prefsManager.setMusicOn(false);
    }
    
    public void EnableMusic()
    {
        isMusicEnabled = true;
        unpauseMenuMusic();
        
        // Menu music that was stopped or never started cannot be resumed, so it is started here;
        // the fade-in begun above, if one started, also raises its volume.
        if (!menuMusicAudioSource.isPlaying)
        {
            playMenuMusic();
        }
        
        oneburgerGame.prefsManager.setMusicOn(true);
    }
    
    #endregion
    
}
