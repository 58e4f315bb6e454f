namespace Cutana.Errors
{
    /// <summary>
    /// A range of frames that a FrameTrackBar draws as selected, from Start to End.
    /// </summary>
    public class TrackbarSelectedValues
    {
        public int Start { get; }
        public int End { get; }

        public TrackbarSelectedValues(int start, int end)
        {
            Start = start;
            End = end;
        }
    }
}
