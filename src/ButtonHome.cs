/*
 * A press returns to level select through the scene's GameState, and does nothing more if no
 * GameState exists.
 */
using UnityEngine;

public class ButtonHome : ButtonBase {

    public override void Down() {
        base.Down();
        GameState t_GameState = FindObjectOfType<GameState>();
        if (t_GameState != null) {
            t_GameState.SetGameState(GameState.State.LevelSelect);
        }
    }
}
