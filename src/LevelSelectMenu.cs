/*
 * Level select canvas: shown when the state becomes LevelSelect and hidden when it becomes Game;
 * other states leave it unchanged.
 */
using UnityEngine;

public class LevelSelectMenu : CanvasBase {

    protected override void gameStateUpdatedCallback(GameState.State i_State) {
        switch (i_State) {
            case GameState.State.Empty: break;
            case GameState.State.Game: this.Hide(); break;
            case GameState.State.LevelSelect: this.Show(); break;
            default: break;
        }
    }
}
