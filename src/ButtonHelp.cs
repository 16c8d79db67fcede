/*
 * A press logs a help request for the current level and shows a reward video; on success the level
 * is flagged to show help and restarted.
 */
using UnityEngine;

public class ButtonHelp : ButtonBase {

    public LevelsList LevelsList;

    public override void Down() {
        base.Down();
        Mediator.Instance.LogHelpLevel(this.LevelsList.CurrentLevelIndex);

        Mediator.Instance.ShowRewardVideo(this.rewardVideoSuccess);
    }

    private void rewardVideoSuccess(string i_AdNetwork) {
        LevelsList.SetLevelShowHelp(this.LevelsList.CurrentLevelIndex);
        this.LevelsList.RestartLevel();
    }
}
