/*
 * Hidden on game start, and shown again when a game is lost or a level loads; a won game leaves it
 * unchanged.
 */
using UnityEngine;

public class MainMenu : CanvasBase {

    protected override void gameStartCallback() {
        this.Hide();
    }

    protected override void gameOverCallback(bool i_IsGameWin) {
        if (!i_IsGameWin) {
            this.Show();
        }
    }

    protected override void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel) {
        this.Show();
    }
}
