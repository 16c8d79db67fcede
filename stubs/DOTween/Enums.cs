// Stand-in for DOTween's (DG.Tweening) enums.
namespace DG.Tweening
{
    public enum Ease
    {
        /// <summary>
        /// Linear is 0 here but 1 in DOTween, where Unset comes first.
        /// </summary>
        Linear,
        OutQuad,
        InOutSine
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
        Incremental
    }

    public enum RotateMode
    {
        FastBeyond360
    }
}
