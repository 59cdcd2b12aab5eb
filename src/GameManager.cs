/*
 * Holds the current GameState and turns SoundState requests into calls on SoundManager's sources:
 * a one-shot button click on the effects source, the clock tick set looping on the loop source, or
 * a stop of that loop source. SoundManager.Instance is read on each call, so a SoundManager must
 * have woken before any sound is asked for. The two-argument overload plays the sound first and
 * then stores the state.
 */
using UnityEngine;

/// <summary>
/// Records the game's state and plays the sounds that the scripts ask for through SoundManager.
/// </summary>
public class GameManager : MonoBehaviour {
    public enum GameState { GAMEPLAY, PAUSED, STORE, LOCKEDLEVELUNLOCK, LEVELNOTUNLOCKED, UNLOCKALLLEVELS }
    public enum SoundState { BUTTONCLICKSOUND, CLOCKTICK, STOPLOOP }

    public static GameManager Instance;
    // Nothing plays until a level starts.
    GameState currentState = GameState.PAUSED;

    void Awake()
    {
        Instance = this;
    }

    public GameState GetCurrentGameState()
    {
        return currentState;
    }

    public void ChangeState(GameState state)
    {
        currentState = state;
    }

    public void ChangeState(SoundState sound)
    {
        SoundManager sounds = SoundManager.Instance;
        switch (sound)
        {
            case SoundState.BUTTONCLICKSOUND:
                sounds.effectsSource.PlayOneShot(sounds.buttonClick);
                break;
            case SoundState.CLOCKTICK:
                sounds.loopSource.clip = sounds.clockTick;
                sounds.loopSource.loop = true;
                sounds.loopSource.Play();
                break;
            case SoundState.STOPLOOP:
                sounds.loopSource.Stop();
                break;
        }
    }

    public void ChangeState(SoundState sound, GameState state)
    {
        ChangeState(sound);
        ChangeState(state);
    }
}
