/*
 * A press plays the button sound and forwards a rate request to Mediator.
 */
using UnityEngine;

public class ButtonRate : ButtonBase {

    public override void Down() {
        base.Down();
        Mediator.Instance.RateDown();
    }
}
