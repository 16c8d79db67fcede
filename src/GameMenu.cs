/*
 * In-game menu: shown when the game starts or a level loads, and hidden when the state changes to
 * level select. Game over and other states leave it as it is.
 */
using UnityEngine;

public class GameMenu : CanvasBase {

    protected override void gameStartCallback() {
        this.Show();
    }

    protected override void gameOverCallback(bool i_IsGameWin) {
    }

    protected override void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel) {
        this.Show();
    }

    protected override void gameStateUpdatedCallback(GameState.State i_State) {
        switch (i_State) {
            case GameState.State.Empty: break;
            case GameState.State.Game: break;
            case GameState.State.LevelSelect: this.Hide(); break;
            default: break;
        }
    }
}
