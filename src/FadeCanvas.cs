/*
 * Fades this object's Image with DOTween from the opposite alpha extreme to a target alpha, then
 * keeps the object active only if it ended mostly opaque and runs the stored callback.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FadeCanvas : MonoBehaviour
{
    private TweenCallback m_TweenCallback;

    private void Start()
    {
        gameObject.SetActive(false);
    }

    public void Fade(float i_EndValue, TweenCallback i_TweenCallback)
    {
        m_TweenCallback = i_TweenCallback;
        var image = GetComponent<Image>();
        if (image != null)
        {
            gameObject.SetActive(true);
            var color = image.color;
            // An end value of 1 starts from 0, and 0.3 starts from 1.
            color.a = i_EndValue > 0.5f ? 0 : 1;
            image.color = color;
            image.DOFade(i_EndValue, GameConfiguration.Instance.FadeTime).OnComplete(fadeCompletedCallback);
        }
    }

    private void fadeCompletedCallback()
    {
        var image = GetComponent<Image>();
        if (image != null)
        {
            // A fade-out to 0 deactivates the object.
            gameObject.SetActive(image.color.a > 0.5f);
            m_TweenCallback?.Invoke();
        }
    }
}
