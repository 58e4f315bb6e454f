/*
 * Describes one cut of a video as a frame range, with start, end and length also stored as seconds
 * and as timestamp strings derived through Functions.GetTime. Both the seconds and the timestamp
 * constructors convert their arguments to frames and chain into the frame constructor, which
 * recomputes every derived value from those frames. Cuts sort by start frame. The properties have
 * plain public setters, so changing one later does not update the others.
 */
using System;

namespace Cutana
{
    class Cut : IComparable<Cut>
    {
        private int _StartFrame;
        private double _StartSecond;
        private string _StartTimeStamp;
        private int _EndFrame;
        private double _EndSecond;
        private string _EndTimeStamp;
        private int _DurationFrame;
        private double _DurationSecond;
        private string _DurationTimeStamp;
        private bool _Active;

        public int StartFrame
        {
            get { return _StartFrame; }
            set { _StartFrame = value; }
        }

        public double StartSecond
        {
            get { return _StartSecond; }
            set { _StartSecond = value; }
        }

        public string StartTimeStamp
        {
            get { return _StartTimeStamp; }
            set { _StartTimeStamp = value; }
        }

        public int EndFrame
        {
            get { return _EndFrame; }
            set { _EndFrame = value; }
        }

        public double EndSecond
        {
            get { return _EndSecond; }
            set { _EndSecond = value; }
        }

        public string EndTimeStamp
        {
            get { return _EndTimeStamp; }
            set { _EndTimeStamp = value; }
        }

        public int DurationFrame
        {
            get { return _DurationFrame; }
            set { _DurationFrame = value; }
        }

        public double DurationSecond
        {
            get { return _DurationSecond; }
            set { _DurationSecond = value; }
        }

        public string DurationTimeStamp
        {
            get { return _DurationTimeStamp; }
            set { _DurationTimeStamp = value; }
        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; }
        }

        public Cut(int StartFrame, int EndFrame)
        {
            this.StartFrame = StartFrame;
            this.EndFrame = EndFrame;
            // The frame number goes into GetTime as a string; the result is turned into a double
            // here and into a string for the timestamps below.
            this.StartSecond = Convert.ToDouble(Functions.GetTime(StartFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds));
            this.EndSecond = Convert.ToDouble(Functions.GetTime(EndFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds));
            this.StartTimeStamp = Functions.GetTime(StartFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp).ToString();
            this.EndTimeStamp = Functions.GetTime(EndFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp).ToString();

            // The end frame counts as part of the cut, hence the +1: frames 100 to 149 give 50
            // frames, start equal to end gives 1, and an end below the start gives zero or less.
            this.DurationFrame = (EndFrame - StartFrame) + 1;
            // Duration seconds and timestamp are converted from the frame count, not taken as
            // EndSecond minus StartSecond, so for frames 100 to 149 they describe 50 frames.
            this.DurationSecond = Convert.ToDouble(Functions.GetTime(this.DurationFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds));
            this.DurationTimeStamp = Functions.GetTime(this.DurationFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp).ToString();
        }

        /// <summary>
        /// Seconds become frames first; the stored StartSecond and EndSecond are then derived back
        /// from those frames, not copied from the arguments.
        /// </summary>
        public Cut(double StartSecond, double EndSecond)
            : this(Convert.ToInt32(Functions.GetTime(StartSecond.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame)),
                   Convert.ToInt32(Functions.GetTime(EndSecond.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame))) { }

        /// <summary>
        /// Timestamps take the same route, so the stored timestamps are regenerated from the frames
        /// and may be formatted differently from the strings passed in.
        /// </summary>
        public Cut(string StartTimeStamp, string EndTimeStamp)
            : this(Convert.ToInt32(Functions.GetTime(StartTimeStamp, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame)),
                   Convert.ToInt32(Functions.GetTime(EndTimeStamp, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame))) { }

        /// <summary>
        /// Only start frames are compared, so cuts with equal starts but different ends compare as
        /// equal and have no defined order after an unstable sort such as List.Sort.
        /// </summary>
        public int CompareTo(Cut other)
        {
            return _StartFrame.CompareTo(other.StartFrame);
        }
    }
}
