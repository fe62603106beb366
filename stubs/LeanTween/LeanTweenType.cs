// Stand-in for the LeanTween tween library: the easing curves a tween can follow.
public enum LeanTweenType
{
    notUsed,
    linear,
    easeInQuad,
    easeOutQuad,
    easeInOutQuad,
    easeInCubic,
    easeOutCubic,
    easeInOutCubic,
    easeInSine,
    easeOutSine,
    easeInOutSine,
    easeInBack,
    easeOutBack
}
