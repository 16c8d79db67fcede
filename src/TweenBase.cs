/*
 * Shared setup for DOTween tweens. Subclasses call the base StartTween, which kills any previous
 * tween, then create m_Tweener. They then call InitTweenFinish to apply ease, delay, completion
 * callback, unscaled time and endless yoyo looping. A tween can start on Start (IsAwake) or on
 * each enable (IsOnEnable), and is killed on disable.
 */
using UnityEngine;
using DG.Tweening;

public class TweenBase : MonoBehaviour {



    public float Duration;

    /// <summary>
    /// Only values above zero set a delay; the default -99 means no delay.
    /// </summary>
    public float Delay = -99;

    public bool IsAwake = false;
    public bool IsOnEnable = false;
    public bool IgnoreTimeScale;

    public Ease Ease = Ease.Linear;

    public bool IsSetLoops;

    protected Tweener m_Tweener;

    void Start() {
        this.start();
    }

    void OnEnable() {
        if (this.IsOnEnable) {
            this.StartTween(null);
        }
    }

    void OnDisable() {
        if (this.m_Tweener != null) {
            // Kill(false) stops the tween without jumping to its end values or firing OnComplete.
            this.m_Tweener.Kill(false);
            this.m_Tweener = null;
        }
    }

    protected virtual void start() {
        if (this.IsAwake) {
            this.StartTween(null);
        }
    }

    public virtual void StartTween(TweenCallback i_CompleteCallback = null) {

        if (this.m_Tweener != null) {
            this.m_Tweener.Kill(false);
            this.m_Tweener = null;
        }
    }

    protected void InitTweenFinish(TweenCallback i_CompleteCallback) {
        if (this.m_Tweener != null) {

            this.m_Tweener.SetEase(this.Ease);
            if (this.Delay > 0) {
                this.m_Tweener.SetDelay(this.Delay);
            }
            if (i_CompleteCallback != null) {
                this.m_Tweener.OnComplete(i_CompleteCallback);
            }

            if (this.IgnoreTimeScale) {
                this.m_Tweener.SetUpdate(true);
            }
            
            if (this.IsSetLoops) {
                this.m_Tweener.SetLoops(-1,LoopType.Yoyo);
            }
            
        }
    }
}
