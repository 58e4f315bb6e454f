/*
 * Wraps one video file in a DirectShow filter graph for playback, seeking and frame-by-frame
 * capture. The path constructor reads the duration, frame rate, frame count, size and file size
 * with MediaInfo, then looks for an already cut copy named according to the settings form.
 * RenderFile builds the playback graph, and the play, seek and volume methods drive it through
 * interfaces cast from that one graph object. For indexing, the source and splitter filters are
 * fetched with GetFilter, and BuildGraphForIndexing rebuilds the graph as source, optional
 * splitter, SampleGrabber and Null Renderer. The grabber then calls back into SampleCB, which adds
 * to kfList, or into BufferCB, which queues raw frames that getBitmaps turns into CompressedBitmap
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cutana;
using DirectShowLib;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TracerX;

namespace Cutana
{
    /// <summary>
    /// The class is itself the SampleGrabber callback, so BuildGraphForIndexing passes `this` to
    /// SetCallback and the grabber's samples arrive in SampleCB or BufferCB below.
    /// </summary>
    internal class DirectShow : DirectShowLib.ISampleGrabberCB, IDisposable
    {

        #region Declaring variables

        #region DirectShow filters and interfaces

        /// <summary>
        /// The graph object. mediaCtrl, mediaEvt, mediaPos, mediaSeek, mediaAudio and, after
        /// RenderFile, videoWin are all casts of this same instance, so they all act on one graph.
        /// </summary>
        private IGraphBuilder graphBuilder;
        private IMediaControl mediaCtrl;
        private IMediaEventEx mediaEvt;
        private IMediaPosition mediaPos;
        private IMediaSeeking mediaSeek;
        private IVideoWindow videoWin;
        private IBasicAudio mediaAudio;
        private ISampleGrabber sampleGrabber;
         
        #endregion
         
        #region Other declarations

        /// <summary>
        /// MediaInfo handle used only by the path constructor, which opens it, reads the stream
        /// fields and closes it again.
        /// </summary>
        MediaInfo vidInfo = new MediaInfo();
        Bitmap b = null;

        private const Int32 S_OK = 0;
        private const Int32 EC_COMPLETE = 0x1;
        private static Logger Log = Logger.GetLogger("DirectShow");

        /// <summary>
        /// Last HRESULT seen. Some calls pass it to DsError.ThrowExceptionForHR; others only store
        /// it, so a failure there goes unnoticed.
        /// </summary>
        private Int32 hr = 0;

        /// <summary>
        /// Raw frame buffers queued by BufferCB and drained by getBitmaps, which converts them in
        /// arrival order and then clears the list.
        /// </summary>
        private List<byte[]> byteList = new List<byte[]>();
        #endregion

        #endregion

        #region Declaring properties

        private string _Path = "";
        public string Path
        {
            get { return _Path; }
        }

        private string _PathToFolder = "";
        public string PathToFolder
        {
            get { return _PathToFolder; }
        }

        private string _Filename = "";
        public string Filename
        {
            get { return _Filename; }
        }

        private string _FilenameWithoutExtension = "";
        public string FilenameWithoutExtension
        {
            get { return _FilenameWithoutExtension; }
        }

        private string _Extension = "";
        public string Extension
        {
            get { return _Extension; }
        }

        private double _Duration = 0;
        public double Duration
        {
            get { return _Duration; }
        }

        private double _DurationInMillis = 0d;
        public double DurationInMillis
        {
            get { return _DurationInMillis; }
        }

        /// <summary>
        /// Read from MediaInfo's FrameCount; StepForward uses it as the upper limit when stepping.
        /// </summary>
        private int _DurationInFrames = 0;
        public int DurationInFrames
        {
            get { return _DurationInFrames; }
        }

        private double _Fps;
        public double Fps
        {
            get { return _Fps; }
        }

        /// <summary>
        /// Length of one frame in seconds, the reciprocal of Fps (25 fps gives 0.04).
        /// GetCurrentFrame divides by it to turn a position into a frame number.
        /// </summary>
        private double _AverageTimePerFrame;
        public double AverageTimePerFrame
        {
            get { return _AverageTimePerFrame; }
        }

        private int _Width;
        public int Width
        {
            get { return _Width; }
        }

        private int _Height;
        public int Height
        {
            get { return _Height; }
        }

        /// <summary>
        /// Set to true only by the path constructor; the parameterless constructor leaves it false.
        /// </summary>
        private bool _Loaded = false;
        public bool Loaded
        {
            get { return _Loaded; }
            set { _Loaded = value; }
        }

        private long _Filesize = 0;
        public long Filesize
        {
            get { return _Filesize; }
        }

        private Functions.Smartrendering _SmartRendering = Functions.Smartrendering.smOn;
        public Functions.Smartrendering SmartRendering
        {
            get { return _SmartRendering; }
            set { _SmartRendering = value; }
        }

        private bool _HasCutlist = false;
        public bool HasCutlist
        {
            get { return _HasCutlist; }
            set { _HasCutlist = value; }
        }

        private Cutana.Cutlist _Cutlist = null;
        public Cutana.Cutlist Cutlist
        {
            get { return _Cutlist; }
            set { _Cutlist = value; }
        }

        private bool _HasCuttedVideo = false;
        public bool HasCuttedVideo
        {
            get { return _HasCuttedVideo; }
            set { _HasCuttedVideo = value; }
        }

        private string _CuttedVideoPath = "";
        public string CuttedVideoPath
        {
            get { return _CuttedVideoPath; }
            set { _CuttedVideoPath = value; }
        }

        private Functions.VideoType _VideoType = Functions.VideoType.NoVideo;
        public Functions.VideoType VideoType
        {
            get { return _VideoType; }
        }

        /// <summary>
        /// The setter also assigns the list to frmMain.kfList, so both refer to the same instance.
        /// SampleCB adds through the getter, so new entries reach the form only through that shared
        /// list.
        /// </summary>
        private List<int> _kfList = new List<int>();
        public List<int> kfList
        {
            get
            {
                return _kfList;
            }
            set
            {
                My.MyProject.Forms.frmMain.kfList = value;
                _kfList = value;
            }
        }

        private List<System.Drawing.Bitmap> _bmList = new List<System.Drawing.Bitmap>();
        public List<System.Drawing.Bitmap> bmList
        {
            get { return _bmList; }
            set { _bmList = value; }
        }

        private Functions.PlayState _PlayState = Functions.PlayState.Stopped;
        public Functions.PlayState PlayState
        {
            get { return _PlayState; }
            set { _PlayState = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds an empty graph only; no file is opened, and the path, size and duration fields
        /// keep their defaults.
        /// </summary>
        public DirectShow()
        {
            using (Log.InfoCall("New"))
            {
                this.InitializeComponents();
            }
        }

        /// <summary>
        /// The call to this() runs first, so the graph exists before the file information is read.
        /// Everything else here comes from MediaInfo and the settings form, not from the graph.
        /// </summary>
        public DirectShow(string Path)
            : this()
        {
            string what = (new StackTrace(true)).ToString();

            using (Log.InfoCall("New"))
            {
                Log.Info("Path: " + Path);

                vidInfo.Open(Path);

                this.Loaded = true;
                this._Path = Path;
                this._PathToFolder = System.IO.Path.GetDirectoryName(Path);
                this._Filename = System.IO.Path.GetFileName(Path);
                this._FilenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(Path);
                this._Extension = System.IO.Path.GetExtension(Path);

                // MediaInfo reports Duration in milliseconds, so 90,000 becomes a Duration of 90
                // seconds.
                this._DurationInMillis = Convert.ToDouble(vidInfo.Get_(StreamKind.General, 0, "Duration", InfoKind.Text, InfoKind.Name));
                this._Duration = DurationInMillis / 1000d;
                this._Fps = Extensions.ToDouble(vidInfo.Get_(StreamKind.Visual, 0, "FrameRate", InfoKind.Text, InfoKind.Name));
                // With an Fps of 0 this division yields positive infinity rather than throwing,
                // and GetCurrentFrame then always rounds to frame 0.
                this._AverageTimePerFrame = 1 / Fps;
                this._DurationInFrames = Conversions.ToInteger(vidInfo.Get_(StreamKind.Visual, 0, "FrameCount", InfoKind.Text, InfoKind.Name));
                this._Filesize = Conversions.ToLong(vidInfo.Get_(StreamKind.General, 0, "FileSize", InfoKind.Text, InfoKind.Name));

                // Smart rendering defaults to the checkbox state on the settings form when the
                // file is opened; the property setter can override it afterwards.
                this._SmartRendering = My.MyProject.Forms.frmSettings.chkUseSmartRendering.Checked ? Functions.Smartrendering.smOn : Functions.Smartrendering.smOff;
                this._HasCutlist = false;

                this._Width = Extensions.ToInteger(vidInfo.Get_(StreamKind.Visual, 0, "Width", InfoKind.Text, InfoKind.Name));
                this._Height = Extensions.ToInteger(vidInfo.Get_(StreamKind.Visual, 0, "Height", InfoKind.Text, InfoKind.Name));

                vidInfo.Close();

                // With the folder-structure option, the cut copy is expected in the output folder
                // under the source's file name. Otherwise it is expected next to the source, with
                // the configured text added before the name or before the extension.
                if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                {
                    string Outputfolder = (My.MyProject.Forms.frmSettings.txtOutputFolder.Text);
                    // A separator is appended when missing, so an output folder "out" and a file
                    // "clip.avi" give "out\clip.avi".
                    if (Outputfolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) == false)
                    {
                        Outputfolder += System.IO.Path.DirectorySeparatorChar.ToString();
                    }

                    this._CuttedVideoPath = Outputfolder + System.IO.Path.GetFileName(Path);

                    if (System.IO.File.Exists(_CuttedVideoPath))
                    {
                        this._HasCuttedVideo = true;
                    }
                    else
                    {
                        this._CuttedVideoPath = "";
                        this._HasCuttedVideo = false;
                    }
                }
                else
                {
                    // With the "before" option and the text "cut_", "clip.avi" is looked for as
                    // "cut_clip.avi" in the source's folder. If it is missing, _CuttedVideoPath
                    // keeps its current value.
                    if (My.MyProject.Forms.frmSettings.rdbFilenameExtensionBefore.Checked)
                    {
                        if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)) + "\\" + My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + System.IO.Path.GetFileName(Path)))
                        {
                            this._CuttedVideoPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)) + "\\" + My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + System.IO.Path.GetFileName(Path);
                            this._HasCuttedVideo = true;
                        }
                        else
                        {
                            this._HasCuttedVideo = false;
                        }
                    }
                    else if (My.MyProject.Forms.frmSettings.rdbFilenameExtensionAfter.Checked)
                    {
                        // With the "after" option and the text "_cut", "clip.avi" is looked for as
                        // "clip_cut.avi", because the text goes between the bare name and the
                        // extension.
                        if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)) + "\\" + System.IO.Path.GetFileNameWithoutExtension(Path) + My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + System.IO.Path.GetExtension(Path)))
                        {
                            this._CuttedVideoPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)) + "\\" + System.IO.Path.GetFileNameWithoutExtension(Path) + My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + System.IO.Path.GetExtension(Path);
                            this._HasCuttedVideo = true;
                        }
                        else
                        {
                            this._HasCuttedVideo = false;
                        }
                    }
                }

                if (this._HasCuttedVideo)
                {
                    Log.Info("Has cutted video, path: " + this._CuttedVideoPath);
                }
                else
                {
                    Log.Info("Hasn't cutted video");
                }

                // The detected type is only logged in this constructor; the switch has no other
                // effect.
                this._VideoType = Functions.getVideoType(Path);

                switch (VideoType)
                {
                    case Functions.VideoType.AVI:
                        Log.Info("DIVX AVI");
                        break;
                    case Functions.VideoType.HQ_AVI:
                        Log.Info("HQ AVI");
                        break;
                    case Functions.VideoType.HD_AVI:
                        Log.Info("HD AVI");
                        break;
                    case Functions.VideoType.Other:
                        Log.Info("Other video type");
                        break;
                    case Functions.VideoType.NoVideo:
                        break;
                    case Functions.VideoType.HQ_MP4:
                        Log.Info("HQ MP4");
                        break;
                    case Functions.VideoType.HD_MP4:
                        Log.Info("HD MP4");
                        break;
                }

                Log.Info("Video size: " + Conversions.ToString(Width) + "x" + Conversions.ToString(Height));

            }
        }

        /// <summary>
        /// Only casts the graph to its control, event, position, seeking and audio interfaces.
        /// videoWin is set later in RenderFile, and only when a window is given.
        /// </summary>
        private void InitializeComponents()
        {
            graphBuilder = (IGraphBuilder)new FilterGraph();
            mediaCtrl = (IMediaControl)graphBuilder;
            mediaEvt = (IMediaEventEx)graphBuilder;
            mediaPos = (IMediaPosition)graphBuilder;
            mediaSeek = (IMediaSeeking)graphBuilder;
            mediaAudio = (IBasicAudio)graphBuilder;

        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Stops and aborts the graph before releasing its interfaces. Each field is set to null
        /// afterwards, so a second call skips every step.
        /// </summary>
        public void Dispose()
        {
            if (this.mediaCtrl != null)
            {
                this.mediaCtrl.Stop();
            }
            if (this.graphBuilder != null)
            {
                this.graphBuilder.Abort();
                ReleaseComObject(this.graphBuilder);
                graphBuilder = null;
            }
            if (this.mediaCtrl != null)
            {
                ReleaseComObject(this.mediaCtrl);
                mediaCtrl = null;
            }
            if (this.mediaEvt != null)
            {
                ReleaseComObject(this.mediaEvt);
                this.mediaEvt = null;
            }
            if (this.mediaPos != null)
            {
                ReleaseComObject(this.mediaPos);
                this.mediaPos = null;
            }
            if (this.mediaSeek != null)
            {
                ReleaseComObject(this.mediaSeek);
                this.mediaSeek = null;
            }
            if (this.videoWin != null)
            {
                ReleaseComObject(this.videoWin);
                this.videoWin = null;
            }
            if (this.mediaAudio != null)
            {
                ReleaseComObject(this.mediaAudio);
                this.mediaAudio = null;
            }
        }

        // Mono's ReleaseComObject throws for objects that are not COM objects, such as the
        // managed stand-in graph.
        private static void ReleaseComObject(object o)
        {
            if (Marshal.IsComObject(o))
                Marshal.ReleaseComObject(o);
        }

        #endregion

        /// <summary>
        /// Only the path and its parts change. Duration, size, frame data and the graph stay as
        /// they were, and a later RenderFile renders the new Path.
        /// </summary>
        public void SetNewPath(string Path)
        {
            this._Path = Path;
            this._PathToFolder = System.IO.Path.GetDirectoryName(Path);
            this._Filename = System.IO.Path.GetFileName(Path);
            this._FilenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(Path);
            this._Extension = System.IO.Path.GetExtension(Path);
        }

        #region General rendering functions

        /// <summary>
        /// Lets DirectShow build a complete playback graph for Path. It returns false, after
        /// logging, if that fails; otherwise it returns true.
        /// </summary>
        public bool RenderFile(Control VideoWindow)
        {
            using (Log.InfoCall("RenderFile"))
            {
                try
                {
                    hr = graphBuilder.RenderFile(Path, null);
                    DsError.ThrowExceptionForHR(hr);
                    Log.Info("Successfully rendered");
                }
                catch (Exception ex)
                {
                    Log.Info("Rendering failed. Error msg: " + ex.Message);
                    return false;
                }

                // Without a window, no video window is attached and the graph is not started. The
                // graph still holds the automatically chosen filters that GetFilter can then look
                // up.
                if (VideoWindow != null)
                {
                    //set up the video portion, which involves:
                    //telling the video renderer what window to play video within
                    //Assuming the window is also visible to the user,           
                    //causing the video renderer to display video
                    videoWin = graphBuilder as IVideoWindow;
                    videoWin.put_Owner(VideoWindow.Handle);
                    videoWin.put_WindowStyle((WindowStyle.Child | WindowStyle.ClipSiblings | WindowStyle.ClipChildren));
                    videoWin.put_Visible(OABool.True);

                    Rectangle rect = VideoWindow.ClientRectangle;
                    // ClientRectangle starts at 0,0, so SetVideoSize receives the control's width
                    // and height as Right and Bottom.
                    SetVideoSize(rect);

                    //trigger the graph to run - this will run continuously regardless of the size of your source media
                    mediaCtrl.Run();
                    // Pausing straight after Run leaves the graph cued and paused on a frame,
                    // ready for RunPlayback.
                    mediaCtrl.Pause();
                }
                
                // PlayState is reported as Stopped even though the graph itself is left paused
                // when a window is given.
                PlayState = Functions.PlayState.Stopped;
                return true;
            }
        }

        /// <summary>
        /// Walks the graph's filters in enumeration order and returns the name of the first one
        /// that looks like a video decoder. It returns an empty string when none matches.
        /// </summary>
        public string GetVideoDecoderFilterName()
        {
            IEnumFilters enumFilters = null;

            hr = graphBuilder.EnumFilters(out enumFilters);

            IBaseFilter[] baseFilters = new IBaseFilter[1];
            IntPtr fetched = IntPtr.Zero;
            FilterInfo FilterInfo = new FilterInfo();

            do
            {
                // Fetches one filter per call; the loop ends once Next leaves the slot empty at
                // the end of the enumeration.
                enumFilters.Next(1, baseFilters, fetched);

                if (baseFilters[0] != null)
                {
                    baseFilters[0].QueryFilterInfo(out FilterInfo);
                    // Only the name is kept, so the filter and the graph reference that
                    // QueryFilterInfo added are released at once.
                    ReleaseComObject(FilterInfo.pGraph);
                    ReleaseComObject(baseFilters[0]);

                    string name = FilterInfo.achName.ToLower();

                    // The match is case-insensitive: "Video Decoder" qualifies, while "AAC Audio
                    // Decoder" or "MP3 Decoder" are excluded by the audio, mp3 and aac checks.
                    if (name.Contains("decoder") && (name.Contains("audio") == false) && (name.Contains("mp3") == false) && (name.Contains("aac") == false))
                    {
                        ReleaseComObject(enumFilters);
                        return FilterInfo.achName;
                    }
                    name = null;
                }
            }
            while (baseFilters[0] != null);
            ReleaseComObject(enumFilters);
            return string.Empty;
        }

        /// <summary>
        /// Same walk as GetVideoDecoderFilterName, but it returns the filter itself. The returned
        /// filter keeps its reference, so the caller owns it and must release it; null means no
        /// filter matched.
        /// </summary>
        public IBaseFilter GetFilter(Functions.FilterType Type)
        {
            IEnumFilters enumFilters = null;

            hr = graphBuilder.EnumFilters(out enumFilters);

            IBaseFilter[] baseFilters = new IBaseFilter[1];
            IntPtr fetched = IntPtr.Zero;
            FilterInfo FilterInfo = new FilterInfo();

            do
            {
                enumFilters.Next(1, baseFilters, fetched);

                if (baseFilters[0] != null)
                {
                    baseFilters[0].QueryFilterInfo(out FilterInfo);
                    // QueryFilterInfo adds a reference to the graph in pGraph, and that reference is
                    // released for each filter fetched.
                    ReleaseComObject(FilterInfo.pGraph);

                    switch (Type)
                    {
                        case Functions.FilterType.SourceFilter:
                            // A source filter added by RenderFile is named after the file path.
                            // The filter name field holds at most 128 characters, so only the
                            // first 120 characters of a long path are compared as a prefix.
                            if (FilterInfo.achName.StartsWith(Path.Length <= 120 ? Path : Path.Substring(0, 120)))
                            {
                                ReleaseComObject(enumFilters);
                                return baseFilters[0];
                            }
                            break;

                        case Functions.FilterType.Splitter:
                            if (FilterInfo.achName.ToLower().Contains("splitter"))
                            {
                                ReleaseComObject(enumFilters);
                                return baseFilters[0];
                            }
                            break;

                        case Functions.FilterType.VideoDecoder:
                            string name = FilterInfo.achName.ToLower();

                            if (name.Contains("decoder") && (name.Contains("audio") == false) && (name.Contains("mp3") == false) && (name.Contains("aac") == false))
                            {
                                ReleaseComObject(enumFilters);
                                return baseFilters[0];
                            }
                            name = null;
                            break;
                    }
                    // A filter that is not returned is released.
                    ReleaseComObject(baseFilters[0]);
                }
            }
            while (baseFilters[0] != null);

            ReleaseComObject(enumFilters);

            return null;
        }

        #endregion

        #region things for playing video

        /// <summary>
        /// Starts or resumes playback from the current position; no position is changed here.
        /// </summary>
        public void RunPlayback()
        {

            mediaCtrl.Run();
            PlayState = Functions.PlayState.Playing;

        }

        /// <summary>
        /// After Stop, Run followed by Pause leaves the graph paused and showing a frame: frame 0
        /// when ResetScreen is true, otherwise the current position.
        /// </summary>
        public void StopPlayback(bool ResetScreen)
        {

            mediaCtrl.Stop();

            if (ResetScreen)
            {
                this.GotoFrame(0);
            }

            mediaCtrl.Run();
            mediaCtrl.Pause();

            PlayState = Functions.PlayState.Stopped;

        }

        public void PausePlayback()
        {
            mediaCtrl.Pause();
            PlayState = Functions.PlayState.Paused;
        }

        /// <summary>
        /// Use this function to check if the video has come to the end. Playback will be stopped after this function is used.
        /// </summary>
        /// <remarks></remarks>
        public void WaitForCompletion()
        {
            EventCode evCode = 0;

            // A timeout of -1 waits without limit, so this call blocks the calling thread until
            // the graph signals completion or an error.
            hr = mediaEvt.WaitForCompletion(-1, out evCode);
            DsError.ThrowExceptionForHR(hr);

            hr = mediaCtrl.Stop();
            DsError.ThrowExceptionForHR(hr);

            PlayState = Functions.PlayState.Stopped;
        }

        /// <summary>
        /// Returns the raw IBasicAudio volume in hundredths of a decibel (0 is full, -10000 is
        /// silence), not the 0 to 100 scale that SetAudioVolume takes.
        /// </summary>
        public int GetAudioVolume()
        {
            int outputVol = 0;
            mediaAudio.get_Volume(out outputVol);
            return outputVol;
        }

        public void SetAudioVolume(int Volume)
        {
            // Maps 0 to 100 linearly onto -6000 to 0 hundredths of a decibel, so 50 gives -3000
            // and 100 gives full volume.
            mediaAudio.put_Volume(-6000 + Volume * 60);
        }

        /// <summary>
        /// Mute and UnMute set the volume and return the resulting mute state; Request only reads
        /// the volume. UnMute restores full volume, not the previous level.
        /// </summary>
        public bool MuteAudio(Functions.MuteAudio Mute = Functions.MuteAudio.Request)
        {
            switch (Mute)
            {
                case Functions.MuteAudio.Mute:
                    mediaAudio.put_Volume(-10000);
                    return true;
                case Functions.MuteAudio.UnMute:
                    mediaAudio.put_Volume(0);
                    return false;
                case Functions.MuteAudio.Request:
                    int vol;
                    mediaAudio.get_Volume(out vol);
                    // Only levels below SetAudioVolume's lowest value count as muted, so
                    // SetAudioVolume(0), which gives -6000, is reported as not muted, while Mute's
                    // -10000 is.
                    if (vol < -6000)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
            }
            return false;
        }

        /// <summary>
        /// This function returns the current position in seconds (as double)
        /// </summary>
        /// <returns>returns the current position in seconds</returns>
        /// <remarks></remarks>
        public double GetCurrentPosition()
        {
            // IMediaSeeking positions are in 100-nanosecond units, so 15,000,000 becomes 1.5
            // seconds.
            double CurrentSeconds = 0;

            long CurrentPos = 0;
            mediaSeek.GetCurrentPosition(out CurrentPos); //the resulting value is here still in some high precision format
            CurrentSeconds = Convert.ToDouble(CurrentPos); //convert it to double
            CurrentSeconds = CurrentSeconds / (10000000);    //apply the calculation needed to get it into a seconds format

            return CurrentSeconds;
        }

        /// <summary>
        /// This function sets the current position of the media in seconds
        /// </summary>
        /// <param name="Pos"></param>
        /// <remarks></remarks>
        public void SetCurrentPosition(double Pos)
        {
            // Seconds are scaled to 100-nanosecond units and rounded: 1.5 s becomes 15,000,000.
            // The stop position is left unchanged.
            Pos = Pos * 10000000;
            long lPos = (long)System.Math.Round(Pos);
            mediaSeek.SetPositions(lPos, AMSeekingSeekingFlags.AbsolutePositioning, 0, AMSeekingSeekingFlags.NoPositioning);
        }

        public void SetPositionsStartEnd(double StartPos, double EndPos)
        {
            // Both ends are converted like SetCurrentPosition, so SetPositionsStartEnd(2, 4) sets
            // start 20,000,000 and stop 40,000,000. The HRESULT is only stored in hr.
            long startPos = (long)System.Math.Round((StartPos * 10000000));
            long endPos = (long)System.Math.Round((EndPos * 10000000));
            hr = mediaSeek.SetPositions(startPos, AMSeekingSeekingFlags.AbsolutePositioning, endPos, AMSeekingSeekingFlags.AbsolutePositioning);
        }

        public double GetCurrentPositionInMillis()
        {
            double CurrentMillis = 0;

            long CurrentPos = 0;
            mediaSeek.GetCurrentPosition(out CurrentPos); //the resulting value is here still in some high precision format
            CurrentMillis = Convert.ToDouble(CurrentPos); //convert it to double
            // Dividing 100-nanosecond units by 10,000 gives milliseconds: 15,000,000 becomes 1500.
            CurrentMillis = CurrentMillis / 10000;

            return CurrentMillis;
        }

        public double GetDuration()
        {
            double DurationInSeconds = 0;
            long Duration = 0;
            // This asks the graph, so it needs a rendered graph and may differ slightly from the
            // Duration property, which comes from MediaInfo.
            mediaSeek.GetDuration(out Duration);
            DurationInSeconds = Duration / 10000000d;

            return DurationInSeconds;
        }

        /// <summary>
        /// This function returns the current frame of the video. It is first calculated into seconds (current position).
        /// </summary>
        /// <remarks></remarks>
        public int GetCurrentFrame()
        {

            // Get current position, then calculate the frame
            long CurPos = 0;
            double CurSeconds = 0;
            int CurFrame = 0;

            mediaSeek.GetCurrentPosition(out CurPos);
            CurSeconds = CurPos / 10000000d;
            // The position is rounded to the nearest frame: 20,000,000 units is 2 s, and at 0.04 s
            // per frame that gives frame 50.
            CurFrame = (int)Math.Round((CurSeconds / AverageTimePerFrame));

            return CurFrame;
        }

        /// <summary>
        /// A function for playing back frame by frame
        /// </summary>
        /// <remarks></remarks>
        public void StepForward()
        {

            //steps one frame forward
            int Cur = GetCurrentFrame();
            // Stepping forward stops once the current frame reaches DurationInFrames.
            if ((Cur < DurationInFrames))
            {
                this.GotoFrame(Cur + 1);
            }
        }

        /// <summary>
        /// A function for playing back frame by frame
        /// </summary>
        /// <remarks></remarks>
        public void StepBackward()
        {
            //steps one frame backwards
            int Cur = GetCurrentFrame();
            // At frame 0 nothing happens, so the position never goes below the start.
            if (Cur > 0)
            {
                this.GotoFrame(Cur - 1);
            }
        }

        /// <summary>
        /// Jumps to the frame Frame. Here, the position is first calculated into seconds. After that, the position of the video is set.
        /// </summary>
        /// <param name="Frame"></param>
        /// <remarks></remarks>
        public void GotoFrame(int Frame)
        {
            // Functions.GetTime converts the frame number to seconds as text, which is parsed back
            // into a double before seeking.
            double InSeconds = Conversions.ToDouble(Functions.GetTime(Conversions.ToString(Frame),
                Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds));
            this.SetCurrentPosition(InSeconds);
        }

        #endregion

        #region things for video settings, graphics handling and events

        /// <summary>
        /// sets the size for the video playback
        /// </summary>
        /// <param name="rc"></param>
        /// <remarks></remarks>
        public void SetVideoSize(Rectangle rc)
        {
            if ((videoWin != null))
            {
                // Places the video at the top-left of its owner window. It does nothing until
                // RenderFile has attached a window.
                videoWin.SetWindowPosition(0, 0, rc.Right, rc.Bottom);
            }
        }

        public void GetEvent(ref EventCode evCode, ref IntPtr evParam1, ref IntPtr evParam2)
        {
            // A timeout of 0 makes GetEvent return at once. FreeEventParams then frees any memory
            // the parameters refer to, so callers should use only the code and the plain parameter
            // values.
            mediaEvt.GetEvent(out evCode, out evParam1, out evParam2, 0);
            hr = mediaEvt.FreeEventParams(evCode, evParam1, evParam2);
            DsError.ThrowExceptionForHR(hr);
        }

        #endregion

        #region Generell functions for generating bitmaps from video frames (CompressedBitmaps)

        /// <summary>
        /// This function builds the directshow graph in order to let it specialize in creating bitmaps from the video frames and also to let it store information about the frames.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool BuildGraphForIndexing(IBaseFilter SourceFilter, IBaseFilter Splitter, int WhichMethodToCallback = 0)
        {
            // The source and splitter passed in must already be held by the caller, usually from
            // GetFilter after RenderFile, because every filter in the graph is removed before they
            // are added back.
            using (Log.InfoCall("BuildGraphForIndexing"))
            {
                //Clean up, and remove the filters which are in the graph at this point
                //We want to build a graph that suits our purposes, not one that plays the file
                //So we clear it from all those nasty audio renderers and whatever else the source filter automatically adds

                List<IBaseFilter> FiltersInGraph = new List<IBaseFilter>();

                IEnumFilters enumFilters = null;

                hr = graphBuilder.EnumFilters(out enumFilters);

                IBaseFilter[] baseFilters = new IBaseFilter[1];
                IntPtr fetched = IntPtr.Zero;
                FilterInfo FilterInfo = new FilterInfo();

                //(1) collect filters from graph
                do
                {
                    enumFilters.Next(1, baseFilters, fetched);

                    if (baseFilters[0] != null)
                    {
                        baseFilters[0].QueryFilterInfo(out FilterInfo);

                        FiltersInGraph.Add(baseFilters[0]);
                    }
                }
                while (baseFilters[0] != null);

                ReleaseComObject(enumFilters);
                ReleaseComObject(FilterInfo.pGraph);

                //(2) remove filters from graph
                for (int i = 0; i <= FiltersInGraph.Count - 1; i++)
                {
                    // Each removed filter is released here; the filters passed in stay alive only
                    // through the caller's own references.
                    hr = graphBuilder.RemoveFilter(FiltersInGraph[i]);
                    ReleaseComObject(FiltersInGraph[i]);
                }
                FiltersInGraph.Clear();

                //(3) initialize graph builder with source filter
                if (SourceFilter != null)
                {
                    // The filters are added back under fixed names. After this, GetFilter's
                    // path-prefix match no longer finds the source filter.
                    graphBuilder.AddFilter(SourceFilter, "Source Filter");
                }
                if (Splitter != null)
                {
                    graphBuilder.AddFilter(Splitter, "Splitter");
                }

                // Looks up the grabber and the Null Renderer by exact display name in the legacy
                // DirectShow filter category; see GetFilterByName.
                sampleGrabber = (ISampleGrabber)this.GetFilterByName(FilterCategory.LegacyAmFilterCategory, "SampleGrabber");
                hr = graphBuilder.AddFilter((IBaseFilter)sampleGrabber, "SampleGrabber");
                DsError.ThrowExceptionForHR(hr);

                // The grabber keeps no copy of the samples, so frames reach this class only
                // through the callback chosen below.
                sampleGrabber.SetBufferSamples(false);
                // In the standard ISampleGrabber contract, 0 selects SampleCB (key-frame flags
                // into kfList) and 1 selects BufferCB (raw frames into byteList).
                sampleGrabber.SetCallback(this, WhichMethodToCallback);
                // Not one-shot, so the grabber keeps delivering every sample instead of stopping
                // after the first.
                sampleGrabber.SetOneShot(false);

                IBaseFilter nullRenderer = this.GetFilterByName(FilterCategory.LegacyAmFilterCategory, "Null Renderer");
                hr = graphBuilder.AddFilter(nullRenderer, "Null Renderer");
                DsError.ThrowExceptionForHR(hr);

                // Without a splitter, output pin 0 of the source feeds the grabber directly; a
                // failure here is logged and returns false.
                if ((Splitter == null))
                {
                    try
                    {
                        IPin SourceOut = DsFindPin.ByDirection(SourceFilter, PinDirection.Output, 0);
                        IPin SampleGrabberInput = DsFindPin.ByDirection(((IBaseFilter)sampleGrabber), PinDirection.Input, 0);

                        // Any connection left on the pin is broken first, because ConnectDirect
                        // needs both pins free.
                        graphBuilder.Disconnect(SourceOut);

                        hr = graphBuilder.ConnectDirect(SourceOut, SampleGrabberInput, null);
                        DsError.ThrowExceptionForHR(hr);

                        ReleaseComObject(SourceOut);
                        ReleaseComObject(SampleGrabberInput);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Error connecting SourceFilter and SampleGrabber. Errr msg: " + ex.Message);
                        return false;
                    }
                }
                else
                {
                    // With a splitter, the chain is source to splitter input, then splitter output
                    // pin 0 to the grabber. Errors on this path are thrown, not caught.
                    IPin SourceOut = DsFindPin.ByDirection(SourceFilter, PinDirection.Output, 0);
                    IPin SplitterIn = DsFindPin.ByDirection(Splitter, PinDirection.Input, 0);

                    graphBuilder.Disconnect(SourceOut);
                    graphBuilder.Disconnect(SplitterIn);

                    hr = graphBuilder.ConnectDirect(SourceOut, SplitterIn, null);
                    DsError.ThrowExceptionForHR(hr);

                    ReleaseComObject(SourceOut);
                    ReleaseComObject(SplitterIn);

                    IPin SplitterOut = DsFindPin.ByDirection(Splitter, PinDirection.Output, 0);
                    IPin grabIn = DsFindPin.ByDirection(((IBaseFilter)sampleGrabber), PinDirection.Input, 0);

                    graphBuilder.Disconnect(SplitterOut);

                    hr = graphBuilder.ConnectDirect(SplitterOut, grabIn, null);
                    DsError.ThrowExceptionForHR(hr);

                    ReleaseComObject(SplitterOut);
                    ReleaseComObject(grabIn);
                }
                // The grabber's output ends in the Null Renderer, which discards the samples, so
                // nothing is displayed or played.
                IPin grabOut = DsFindPin.ByDirection(((IBaseFilter)sampleGrabber), PinDirection.Output, 0);
                IPin nullIn = DsFindPin.ByDirection(nullRenderer, PinDirection.Input, 0);

                hr = graphBuilder.ConnectDirect(grabOut, nullIn, null);
                DsError.ThrowExceptionForHR(hr);

                ReleaseComObject(grabOut);
                ReleaseComObject(nullIn);

                IMediaFilter mp = (IMediaFilter)graphBuilder;
                // With no reference clock, the graph delivers samples as fast as the filters can
                // process them instead of at playback speed.
                mp.SetSyncSource(null);

                // SourceFilter is released here, so the caller should not release it again. The
                // splitter reference is not released in this method.
                ReleaseComObject(SourceFilter);
                ReleaseComObject(sampleGrabber);
                ReleaseComObject(nullRenderer);

                ReleaseComObject(mp);
            }
            return true;
        }

        /// <summary>
        /// Returns the first device in the category whose name matches exactly, case included. It
        /// returns null when none matches.
        /// </summary>
        public IBaseFilter GetFilterByName(Guid FilterCategory, string FilterName)
        {
            int DeviceIndex = -1;
            DsDevice[] devices = DsDevice.GetDevicesOfCat(FilterCategory);

            for (int i = 0; i <= devices.Length - 1; i++)
            {
                if (string.CompareOrdinal(devices[i].Name, FilterName) == 0)
                {
                    DeviceIndex = i;
                    break;
                }
            }

            if (DeviceIndex == -1)
            {
                return null;
            }

            Guid iid = typeof(IBaseFilter).GUID;
            object oTemp;
            // Binding the moniker creates the filter instance and returns it as IBaseFilter.
            devices[DeviceIndex].Mon.BindToObject(null, null, ref iid, out oTemp);

            return (IBaseFilter)oTemp;
        }

        #endregion

        #region Callback functions for getting the frames

        /// <summary>
        /// Converts every queued frame in arrival order and then empties the queue, so a second
        /// call returns only frames captured since the first.
        /// </summary>
        public List<CompressedBitmap> getBitmaps()
        {
            CompressedBitmap b = null;
            List<CompressedBitmap> res = new List<CompressedBitmap>();
            for (int i = 0; i <= byteList.Count - 1; i++)
            {
                b = getBitmapFromBytes(byteList[i]);
                res.Add(b);
            }
            byteList.Clear();
            return res;
        }

        private CompressedBitmap getBitmapFromBytes(byte[] bytes)
        {
            Bitmap b = null;
            int X = Width;
            int Y = Height;
            // Assumes 24-bit RGB rows of Width * 3 bytes; for example, a width of 720 gives 2160
            // bytes per row.
            int STRIDE = X * 3;

            // DirectShow RGB frames are bottom-up DIBs, so the rows are copied last row first to
            // flip the image upright (libgdiplus under Mono draws no bitmap built on a negative
            // stride). This assumes each row is exactly Width * 3 bytes, which matches the DIB
            // layout only when Width * 3 is a multiple of 4.
            b = new Bitmap(X, Y, PixelFormat.Format24bppRgb);
            BitmapData data = b.LockBits(new Rectangle(0, 0, X, Y), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int row = 0; row < Y; row++)
                Marshal.Copy(bytes, (Y - 1 - row) * STRIDE, data.Scan0 + row * data.Stride, STRIDE);
            b.UnlockBits(data);
            // The flipped image is drawn into a new bitmap of the default pixel format. The
            // CompressedBitmap is built from that copy, and both temporary bitmaps are disposed
            // before returning.
            Bitmap copy = new Bitmap(b.Width, b.Height);
            Graphics G = Graphics.FromImage(copy);
            try
            {
                var area = new Rectangle(0, 0, copy.Width, copy.Height);
                G.DrawImage(b, area, area, GraphicsUnit.Pixel);
            }
            finally
            {
                if (G != null)
                {
                    G.Dispose();
                }
            }
            CompressedBitmap comp = new CompressedBitmap(copy);
            b.Dispose();
            copy.Dispose();
            return comp;
        }

        int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
        {
            // IsSyncPoint returns the HRESULT S_OK (0) for a sync point and S_FALSE (1) otherwise,
            // so kfList gets one 0 or 1 per sample, in sample order.
            kfList.Add(pSample.IsSyncPoint());
            ReleaseComObject(pSample);
            return S_OK;
        }

        int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
        {
            byte[] ay = new byte[BufferLen + 1];

            // The buffer belongs to the sample and is valid only during this callback, so its
            // bytes are copied into a managed array before the callback returns.
            Marshal.Copy(pBuffer, ay, 0, BufferLen);

            // Frames only accumulate here until getBitmaps converts and clears them.
            byteList.Add(ay);

            return S_OK;
        }

        #endregion

    }
}
