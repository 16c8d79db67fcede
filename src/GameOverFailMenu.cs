/*
 * Shown only when a game is lost, and hidden when a level loads or the state changes to level
 * select. Game start and other states leave it unchanged.
 */
using UnityEngine;

public class GameOverFailMenu : CanvasBase {

    protected override void gameStartCallback() {
    }

    protected override void gameOverCallback(bool i_IsGameWin) {
        if (!i_IsGameWin) {
            this.Show();
        }
    }

    protected override void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel) {
        this.Hide();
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
