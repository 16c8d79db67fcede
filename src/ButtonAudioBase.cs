/*
 * Base for audio toggle buttons that swaps Image between a normal and a mute sprite, refreshed on
 * start and on every enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonAudioBase : ButtonBase {

    public Image Image;
    public Sprite NormalImage;
    public Sprite MuteImage;

    protected override void start() {
        base.start();
        this.updateState(false);
    }

    void OnEnable() {
        this.updateState(false);
    }

    protected virtual void updateState(bool i_IsMute) {
        if (this.Image != null) {
            if (i_IsMute) {
                if (this.MuteImage != null) {
                    this.Image.sprite = this.MuteImage;
                }
            } else {
                if (this.NormalImage != null) {
                    this.Image.sprite = this.NormalImage;
                }
            }
            // Resizes even when the matching sprite is unassigned, fitting whatever sprite the
            // image already shows.
            this.Image.SetNativeSize();
        }
    }
}
