// Stand-in for DOTween's (DG.Tweening) TweenSettingsExtensions.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// No setter here checks its tween: null throws and a killed tween still changes, where
        /// DOTween returns a null or inactive tween untouched.
        /// </summary>
        public static T SetEase<T>(this T i_Tween, Ease i_Ease) where T : Tween
        {
            i_Tween.m_Ease = i_Ease;
            return i_Tween;
        }

        // Once, before the first loop.
        public static T SetDelay<T>(this T i_Tween, float i_Delay) where T : Tween
        {
            i_Tween.m_Delay = i_Delay;
            return i_Tween;
        }

        // -1 loops for ever.
        public static T SetLoops<T>(this T i_Tween, int i_Loops, LoopType i_LoopType) where T : Tween
        {
            i_Tween.m_Loops = i_Loops < 0 ? -1 : i_Loops;
            i_Tween.m_LoopType = i_LoopType;
            return i_Tween;
        }

        public static T SetRelative<T>(this T i_Tween) where T : Tween
        {
            i_Tween.m_IsRelative = true;
            return i_Tween;
        }

        // There is no time scale here.
        public static T SetUpdate<T>(this T i_Tween, bool i_IsIndependentUpdate) where T : Tween
        {
            return i_Tween;
        }

        public static T OnUpdate<T>(this T i_Tween, TweenCallback i_Action) where T : Tween
        {
            i_Tween.m_OnUpdate = i_Action;
            return i_Tween;
        }

        public static T OnComplete<T>(this T i_Tween, TweenCallback i_Action) where T : Tween
        {
            i_Tween.m_OnComplete = i_Action;
            return i_Tween;
        }
    }
}
