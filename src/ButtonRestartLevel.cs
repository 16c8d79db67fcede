/*
 * A press plays the button sound, then restarts the current level of the assigned LevelsList.
 */
using UnityEngine;

public class ButtonRestartLevel : ButtonBase {

    public LevelsList LevelsList;

    void Start() {
    }

    public override void Down() {
        base.Down();
        this.LevelsList.RestartLevel();
    }
}
