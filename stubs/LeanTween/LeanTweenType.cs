// Stand-in for the LeanTween tween library: the easing curves a tween can follow.
public enum LeanTweenType
{
    linear,
    easeInQuad,
    easeInOutCubic,
    easeOutSine
}
