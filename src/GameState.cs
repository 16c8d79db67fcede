/*
 * Broadcasts a game state to all static subscribers; the empty default handler lets SetGameState
 * run when none are attached.
 */
using UnityEngine;

public class GameState : MonoBehaviour {

    public enum State {
        Empty,
        Game,
        LevelSelect
    }

    public delegate void GameStateUpdatedListener(State i_State);
    public static event GameStateUpdatedListener GameStateUpdatedListeners = delegate (State a) { };

    public void SetGameState(State i_State) {
        GameStateUpdatedListeners(i_State);
    }
}
