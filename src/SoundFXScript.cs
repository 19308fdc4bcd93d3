/*
 * Plays named sound effects through the AudioSource on this GameObject, which other scripts find
 * under "SoundAndVibration". Each public method passes a clip and a volume to PlayOneAudio or
 * PlayDualAudio. ToggleOn and ToggleOff do nothing, and VibrateBallBurst vibrates the device
 * instead of playing sound.
 */
using UnityEngine;

public class SoundFXScript : MonoBehaviour {

    public AudioClip toggleOn;
    public AudioClip toggleOff;

    public AudioClip noEnoughDiamond;
    
    public AudioClip addBallsSuccess;
    public AudioClip slowTimeSuccess;
    public AudioClip stickyTrapDeploy;
    public AudioClip stickyBugTrapped;
    public AudioClip stickyTrapDestroyed;
    public AudioClip timeBombDeploy;
    public AudioClip timeBombExplode;
    public AudioClip rayTurretDeploy;
    public AudioClip rayTurretExplode;
    public AudioClip rayTurretFire;
    public AudioClip sphereBurst;
    
    public AudioClip yellowFlash;   
    public AudioClip levelInterval; 
    
    public AudioClip powerIsActivated;
    public AudioClip powerDing;   
    
    public AudioClip breederExplode;
    
    public AudioClip monsterBite;
    
    public AudioClip gameOverLose;
    public AudioClip gameOverWin;
    
    public AudioClip startLevel;
    
    public void Start ()
    {
    
    }

    //More specific SFX
    public void ToggleOn () 
    {
    
    }
    
    public void ToggleOff () 
    {
    
    }
    
    public void NoEnoughDiamond () 
    {
        // This clip plays at 0.6 volume; most effects use 1.0.
        PlayOneAudio (noEnoughDiamond, 0.6F);   
    }                    
    
    public void AddBallsSuccess () 
    {
        PlayOneAudio (addBallsSuccess, 1.0F);
    } 

    public void SlowTimeSuccess () 
    {
        PlayOneAudio (slowTimeSuccess, 1.0F);
    } 
    
    public void StickyTrapDeploy () 
    {
        PlayOneAudio (stickyTrapDeploy, 1.0F);
    } 
    
    public void StickyBugTrapped () 
    {
        PlayOneAudio (stickyBugTrapped, 1.0F);
    } 

    public void StickyTrapDestroyed () 
    {
        PlayOneAudio (stickyTrapDestroyed, 1.0F);
    } 
    public void TimeBombDeploy () 
    {
        PlayOneAudio (timeBombDeploy, 1.0F);
    } 
    
    public void TimeBombExplode () 
    {
        PlayOneAudio (timeBombExplode, 1.0F);
    } 

    public void RayTurretExplode () 
    {
        PlayOneAudio (rayTurretExplode, 1.0F);
    } 

    public void RayTurretDeploy () 
    {
        PlayOneAudio (rayTurretDeploy, 1.0F);
    } 
     
    public void RayTurretFire () 
    {
        PlayOneAudio (rayTurretFire, 1.0F);
    } 
                                         
    public void SphereBurst () 
    {
        // The sphere burst is slightly quieter at 0.85.
        PlayOneAudio (sphereBurst, 0.85F);
    } 
    
    public void VibrateBallBurst () 
    {
        // Handheld.Vibrate does nothing on platforms that cannot vibrate.
        Handheld.Vibrate();
    } 
    
    public void YellowFlash () 
    {
        // Passing the same clip twice starts two overlapping copies at once, which sounds louder
        // than a single copy.
        PlayDualAudio (yellowFlash, yellowFlash, 1.0F);
    } 
    
    public void LevelInterval () 
    {
        PlayOneAudio (levelInterval, 0.56f);
    }     
    
    public void PowerIsActivated () 
    {
        PlayOneAudio (powerIsActivated, 1.0f);
    } 
    
    public void PowerDing () 
    {
        // The power ding is kept quiet at 0.25.
        PlayOneAudio (powerDing, 0.25f);
    } 
    
    public void BreederExplode() 
    {
        PlayOneAudio (breederExplode, 1.0f);
    }     
    
    public void MonsterBite () 
    {
        PlayOneAudio (monsterBite, 1.0F);
    }        
    
    public void GameOverLose ()
    {
        // The lose sound is played as two copies, like YellowFlash.
        PlayDualAudio (gameOverLose, gameOverLose, 1.0F);
    }  
    
    public void GameOverWin ()
    {
        PlayOneAudio (gameOverWin, 1.0F);
    } 
    
    public void StartLevel ()
    {
        PlayOneAudio (startLevel, 1.0F);
    } 
    
    //Linker functions (to simplify code if called)
    public void PlayOneAudio (AudioClip firstClip, float volume) 
    {
        // PlayOneShot layers the clip over whatever the source is already playing; volume scales
        // the clip.
        audio.PlayOneShot (firstClip, volume);
    }

    public void PlayDualAudio (AudioClip firstClip, AudioClip secondClip, float volume) 
    {
        audio.PlayOneShot (firstClip, volume);
        // Both clips start in the same frame.
        audio.PlayOneShot (secondClip, volume);
    }
}
