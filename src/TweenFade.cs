/*
 * Fades an Image, or a SpriteRenderer when there is no Image, to FadeEnd alpha over Duration,
 * optionally setting a start alpha first. With neither component, no tween is made.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class TweenFade : TweenBase {

    [System.Serializable]
    public class FadeBeginData {
        public bool IsWork;
        public float Fade;
    }

    public FadeBeginData FadeBegin;
    public float FadeEnd;

    public override void StartTween(TweenCallback i_CompleteCallback = null) {
        // The completion callback is not passed to the base here; it is attached later through
        // InitTweenFinish.
        base.StartTween();

        Image t_Image = this.GetComponent<Image>();
        SpriteRenderer t_SpriteRenderer = this.GetComponent<SpriteRenderer>();

        if (this.FadeBegin.IsWork) {
            if (t_Image != null) {
                // Only alpha changes and RGB is kept. When both components are present, both get
                // the start alpha.
                t_Image.color = new Color(t_Image.color.r, t_Image.color.g, t_Image.color.b, this.FadeBegin.Fade);
            }
            if (t_SpriteRenderer != null) {
                t_SpriteRenderer.color = new Color(t_SpriteRenderer.color.r, t_SpriteRenderer.color.g, t_SpriteRenderer.color.b, this.FadeBegin.Fade);
            }
        }

        if (t_Image != null) {
            this.m_Tweener = t_Image.DOFade(this.FadeEnd, this.Duration);
        } else if (t_SpriteRenderer != null) {
            this.m_Tweener = t_SpriteRenderer.DOFade(this.FadeEnd, this.Duration);
        }

        if (this.m_Tweener == null) {
            return;
        }

        this.InitTweenFinish(i_CompleteCallback);
    }
}
