// Stand-in for the FingerGestures input library: a finger (mouse button 0) touching down.

public class FingerDownEvent
{
}
