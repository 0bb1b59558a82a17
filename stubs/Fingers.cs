// Stand-in for Fingers (DigitalRubyShared), not its code: a gesture recognizer whose state the host
// sets, as touches would.
namespace DigitalRubyShared
{
    public enum GestureRecognizerState
    {
        Possible,
        Began,
        Executing,
        Ended,
        Failed
    }

    public class GestureRecognizer
    {
        public GestureRecognizerState State { get; set; }
    }
}
