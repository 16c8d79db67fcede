/*
 * A press advances to the next level unless that level is past the configured maximum or blocked
 * by a star gate; in either case the game returns to level select.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonNextLevel : ButtonBase {

    public LevelsList LevelsList;

    void Start() {
    }

    public override void Down() {
        base.Down();

        int t_NewLevelIndex = this.LevelsList.CurrentLevelIndex + 1;

        bool t_IsBlock = false;
        if (t_NewLevelIndex > GameConfiguration.Instance.LevelsData.MaxLevelIndex) {
            t_IsBlock = true;
        }

        if(!t_IsBlock) {
            foreach (LevelsData.LevelStarOpenData t_LevelStarOpenData in GameConfiguration.Instance.LevelsData.LevelStarOpens) {
                if (t_NewLevelIndex <= t_LevelStarOpenData.LevelIndex) {
                    // Same gate rule as the level tiles: the first entry whose LevelIndex is at or
                    // above the new index decides, and too few total stars blocks.
                    t_IsBlock = LevelsList.GetStarsTotal() < t_LevelStarOpenData.StarCount;
                    break;
                }
            }
        }

        if(t_IsBlock) {
            GameState t_GameState = FindObjectOfType<GameState>();
            if (t_GameState != null) {
                t_GameState.SetGameState(GameState.State.LevelSelect);
            }
        } else {
            this.LevelsList.NextLevel();
        }
    }
}
