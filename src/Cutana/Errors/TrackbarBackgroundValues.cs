namespace Cutana.Errors
{
    /// <summary>
    /// A range of frames that a FrameTrackBar draws in its background colour, from Start to End.
    /// </summary>
    public class TrackbarBackgroundValues
    {
        public int Start { get; }
        public int End { get; }

        public TrackbarBackgroundValues(int start, int end)
        {
            Start = start;
            End = end;
        }
    }
}
