/*
 * A press logs a skip for the current level and shows a reward video; on success the next level is
 * unlocked and the game returns to level select.
 */
using UnityEngine;

public class ButtonSkip : ButtonBase {

    public LevelsList LevelsList;

    public override void Down() {
        base.Down();

        Mediator.Instance.LogSkipLevel(this.LevelsList.CurrentLevelIndex);
        Mediator.Instance.ShowRewardVideo(this.rewardVideoSuccess);
    }

    private void rewardVideoSuccess(string i_AdNetwork) {
        LevelsList.SetLastLevelOpenedId(this.LevelsList.CurrentLevelIndex + 1);
        GameState t_GameState = FindObjectOfType<GameState>();
        if (t_GameState != null) {
            t_GameState.SetGameState(GameState.State.LevelSelect);
        }
    }
}
