/*
 * Toggles sound mute on press. updateState ignores its argument and reads the live sound setting,
 * so refreshes on start and enable show the true state.
 */
using UnityEngine;

public class ButtonSound : ButtonAudioBase {

    public override void Down() {
        MKAudioManager.Instance.IsSoundMute = !MKAudioManager.Instance.IsSoundMute;
        this.updateState(MKAudioManager.Instance.IsSoundMute);
        base.Down();
    }

    protected override void updateState(bool i_IsMute) {
        base.updateState(MKAudioManager.Instance.IsSoundMute);
    }
}
