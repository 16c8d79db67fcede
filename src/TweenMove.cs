/*
 * Tweens position: UI objects move their anchoredPosition to Position, while other objects move by
 * Position relative to where they start.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class TweenMove : TweenBase {

    [System.Serializable]
    public class TweenMoveBeginData {
        public bool IsWork;
        public Vector3 Position;
    }

    public TweenMoveBeginData TweenMoveBegin;
    public Vector3 Position;

    public override void StartTween(TweenCallback i_CompleteCallback = null) {
        base.StartTween(null);

        RectTransform t_RectTransform = this.gameObject.GetComponent<RectTransform>();

        if (this.TweenMoveBegin.IsWork) {
            if (t_RectTransform == null) {
                this.transform.localPosition = this.TweenMoveBegin.Position;
            } else {
                // Only the x and y of the start position apply to UI objects.
                t_RectTransform.anchoredPosition = new Vector2(TweenMoveBegin.Position.x, TweenMoveBegin.Position.y);
            }
        }

        if (t_RectTransform == null) {
            // The target is relative: from local (1,0,0) with Position (0,2,0) it is (1,2,0),
            // measured after any start position is applied.
            this.m_Tweener = this.transform.DOLocalMove(this.transform.localPosition + this.Position, this.Duration);
        } else {
            this.m_Tweener = t_RectTransform.DOAnchorPos(this.Position, this.Duration);
        }

        this.InitTweenFinish(i_CompleteCallback);
    }
}
