/*
 * Tweens uniform scale to ScaleEnd over Duration, first snapping all axes to ScaleBegin.Scale when
 * that option is on.
 */
using UnityEngine;
using DG.Tweening;

public class TweenScale : TweenBase {

    [System.Serializable]
    public class ScaleBeginData {
        public bool IsWork;
        public float Scale;
    }

    public ScaleBeginData ScaleBegin;
    public float ScaleEnd;

    public override void StartTween(TweenCallback i_CompleteCallback = null) {
        base.StartTween(null);

        if (this.ScaleBegin.IsWork) {
            transform.localScale = new Vector3(this.ScaleBegin.Scale, this.ScaleBegin.Scale, this.ScaleBegin.Scale);
        }
        this.m_Tweener = transform.DOScale(this.ScaleEnd, this.Duration);

        this.InitTweenFinish(i_CompleteCallback);
    }
}
