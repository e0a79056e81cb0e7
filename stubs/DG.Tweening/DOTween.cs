// Stand-in for DOTween (an outside asset): nothing is tweened here, so the capacity is not kept.
namespace DG.Tweening
{
    public static class DOTween
    {
        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
        {
        }
    }
}
