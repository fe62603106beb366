// Stand-in for the FingerGestures input library: the shared gesture types.
public static class FingerGestures
{
    public enum SwipeDirection
    {
    }
}
