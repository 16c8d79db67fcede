// Stand-in for DOTween's (DG.Tweening) shortcut extensions.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform i_Target, Vector3 i_EndValue, float i_Duration)
        {
            return new Tweener(i_Target, () => i_Target.position, t_Value => i_Target.position = t_Value, i_EndValue, i_Duration);
        }

        public static Tweener DOLocalMove(this Transform i_Target, Vector3 i_EndValue, float i_Duration)
        {
            return new Tweener(i_Target, () => i_Target.localPosition, t_Value => i_Target.localPosition = t_Value, i_EndValue, i_Duration);
        }

        public static Tweener DOScale(this Transform i_Target, float i_EndValue, float i_Duration)
        {
            return new Tweener(i_Target, () => i_Target.localScale, t_Value => i_Target.localScale = t_Value,
                new Vector3(i_EndValue, i_EndValue, i_EndValue), i_Duration);
        }

        // FastBeyond360: the angles go the whole way given (0 to 360 is a full turn).
        public static Tweener DOLocalRotate(this Transform i_Target, Vector3 i_EndValue, float i_Duration, RotateMode i_Mode)
        {
            // The mode argument is not read; DOTween chooses the rotation path from it, though
            // FastBeyond360 is the only mode defined here.
            return new Tweener(i_Target, () => i_Target.m_LocalRotation.eulerAngles,
                t_Value => i_Target.m_LocalRotation = Quaternion.Euler(t_Value.x, t_Value.y, t_Value.z), i_EndValue, i_Duration);
        }

        public static Tweener DOAnchorPos(this RectTransform i_Target, Vector2 i_EndValue, float i_Duration)
        {
            return new Tweener(i_Target, () => i_Target.anchoredPosition, t_Value => i_Target.anchoredPosition = t_Value, i_EndValue, i_Duration);
        }

        public static Tweener DOMove(this Rigidbody2D i_Target, Vector2 i_EndValue, float i_Duration)
        {
            // Sets the body's position directly at each step, while DOTween moves a Rigidbody2D
            // through MovePosition.
            return new Tweener(i_Target, () => i_Target.position, t_Value => i_Target.position = t_Value, i_EndValue, i_Duration);
        }

        public static Tweener DOFade(this Image i_Target, float i_EndValue, float i_Duration)
        {
            return fade(i_Target, () => i_Target.color, t_Color => i_Target.color = t_Color, i_EndValue, i_Duration);
        }

        public static Tweener DOFade(this SpriteRenderer i_Target, float i_EndValue, float i_Duration)
        {
            return fade(i_Target, () => i_Target.color, t_Color => i_Target.color = t_Color, i_EndValue, i_Duration);
        }

        // The alpha travels in x.
        private static Tweener fade(UnityEngine.Object i_Target, Func<Color> i_Getter, Action<Color> i_Setter, float i_EndValue, float i_Duration)
        {
            return new Tweener(i_Target, () => new Vector3(i_Getter().a, 0, 0), t_Value =>
            {
                Color t_Color = i_Getter();
                t_Color.a = t_Value.x;
                i_Setter(t_Color);
            }, new Vector3(i_EndValue, 0, 0), i_Duration);
        }
    }
}
