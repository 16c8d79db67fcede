/*
 * Base button with an overridable start hook; each press plays the button sound.
 */
using UnityEngine;

public class ButtonBase : MonoBehaviour {

    void Start() {
        this.start();
    }

    protected virtual void start() { }

    public virtual void Down() {
        MKAudioManager.Instance.PlayButton();
    }
}
