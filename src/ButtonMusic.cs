/*
 * Toggles music mute on press. updateState ignores its argument and reads the live music setting,
 * so refreshes on start and enable show the true state.
 */
using UnityEngine;

public class ButtonMusic : ButtonAudioBase {

    public override void Down() {
        MKAudioManager.Instance.IsMusicMute = !MKAudioManager.Instance.IsMusicMute;
        this.updateState(MKAudioManager.Instance.IsMusicMute);
        base.Down();
    }

    protected override void updateState(bool i_IsMute) {
        base.updateState(MKAudioManager.Instance.IsMusicMute);
    }
}
