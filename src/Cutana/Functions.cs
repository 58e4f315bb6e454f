/*
 * Shared helpers and state for the cutting application: enums used across the forms, the global
 * settings and language XML objects, the hotkey fields, and static methods that convert times,
 * read and write the XviD registry values, patch x264 settings, map station names, query TMDB,
 * fill the settings form and save cutlists. GetTime, UpdateCurrentTimeLabel and SaveCutlist read
 * the video loaded in the main form, so a video must be open before they are called. Times move
 * between milliseconds, seconds, frame numbers and "HH:mm:ss:fff" text, and frames are converted
 * through the video's AverageTimePerFrame, taken as seconds per frame. GetCurrentXvidSettings
 * turns the XviD registry values into "name=value;kind///" entries, and SetXviDSettings parses
 * that same text back into the registry. loadSettingsWindow copies stored values into the settings
 * form and then rebuilds each Key field from the form's key text boxes, so the active hotkeys
 * follow what the form shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Cutana.Errors;
using Cutana.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using TracerX;

namespace Cutana
{
	/// <summary>
	/// Every member is static, and the StandardModule attribute lets VB code call them without the
	/// Functions prefix.
	/// </summary>
	[StandardModule]
	sealed class Functions
	{
		public enum PlayState : int
		{
			Playing = 0,
			Paused = 1,
			Stopped = 2
		}

		/// <summary>
		/// NotChosen is 0, so a BatchOperation field that was never assigned reads as NotChosen.
		/// </summary>
		public enum BatchOperation : int
		{
			NotChosen = 0,
			Demux = 1,
			SaveWAV = 2,
			SaveUncompressedWAV = 3,
			Mux = 4,
			Cut = 5,
			CheckCuts = 6,
			CutlistDownload = 7,
			CutlistUpload = 8,
			RenameSerie = 9,
			RenameMovie = 10
		}

		public enum BatchMode : int
		{
			SingleFile = 0,
			BatchOperation = 1
		}

		public enum VideoMode : int
		{
			DirectStreamCopy = 0,
			FastRecompress = 1,
			NormalRecompress = 2,
			FullProcessingMode = 3
		}

		/// <summary>
		/// The values double as row indexes: loadSettingsWindow adds seven rows to the category
		/// grid and writes each caption into the row whose index is the member's value, so the
		/// order here fixes the order of the rows.
		/// </summary>
		public enum SettingsCategory : int
		{
			General = 0,
			Path = 1,
			Codecs = 2,
			Trackbar = 3,
			Keyboard = 4,
			PostCut = 5,
			Advanced = 6
		}

		/// <summary>
		/// Numbering starts at 1, so default(VideoType), which is 0, matches no member.
		/// getVideoType never returns NoVideo.
		/// </summary>
		public enum VideoType : int
		{
			AVI = 1,
			HQ_AVI = 2,
			HD_AVI = 3,
			Other = 4,
			NoVideo = 5,
			HQ_MP4 = 6,
			HD_MP4 = 7
		}

		public enum FilterType : int
		{
			SourceFilter = 0,
			Splitter = 1,
			VideoDecoder = 2
		}

		/// <summary>
		/// The input and output kinds of GetTime; which one is chosen as output also decides the
		/// type of the boxed result.
		/// </summary>
		public enum TimeFormat : int
		{
			Millis = 0,
			Seconds = 1,
			Frame = 2,
			TimeStamp = 3
		}

		public enum MuteAudio : int
		{
			Mute = 0,
			UnMute = 1,
			Request = 2
		}

		public enum TabPage : int
		{
			Cut = 0,
			Batch = 1,
			Renamer = 2
		}

		public enum dgvRenamerCategory : int
		{
			ReplaceChars = 0,
			InsertChars = 1,
			DeleteChars = 2,
			NamesFromList = 3,
			Numeration = 4,
			ChangeExtension = 5,
			RenameOTR = 6,
			Makros = 7
		}

		public enum dgvRenamerSeriesFields : int
		{
			Seriesname = 0,
			Season = 1,
			Episode = 2,
			EpisodeAbsolut = 3,
			Episodename = 4,
			Quality = 5,
			AirDate = 6,
			AirDay = 7,
			AirMonth = 8,
			AirYearShort = 9,
			AirYearLong = 10,
			YearMovie = 11,
			AirTime = 12,
			AirHour = 13,
			AirMinute = 14,
			Station = 15,
			SourceName = 16
		}
		
		public enum OTRFileType : int
		{
			Movie = 0,
			Series = 1,
			Unknown = 2
		}
		
		public enum SaveAudioMethod : int
		{
			Demux = 0,
			SaveWAV = 1,
			SaveUncompressedWAV = 2
		}
		
		/// <summary>
		/// This enum has the same name as System.Text.Encoding, so inside this class the bare name
		/// Encoding means the enum; the methods below therefore spell out System.Text.Encoding for
		/// the real encoders.
		/// </summary>
		public enum Encoding : int
		{
			ASCII = 0,
			BigEndianUnicode = 1,
			Standard = 2,
			Unicode = 3,
			UTF32 = 4,
			UTF7 = 5,
			UTF8 = 6,
			ISO88591 = 7
		}

		/// <summary>
		/// smOff is 0, so an unset Smartrendering value reads as off.
		/// </summary>
		public enum Smartrendering : int
		{
			smOn = 1,
			smOff = 0
		}

		/// <summary>
		/// Flag bits for the fdwSound argument of PlaySound, combined with | and cast to int.
		/// SND_SYNC is 0, so it is part of every combination; leaving out SND_ASYNC gives
		/// synchronous playback.
		/// </summary>
		[Flags]
		public enum SoundFlags
		{
			SND_SYNC = 0x0,
			SND_ASYNC = 0x1,
			SND_NODEFAULT = 0x2,
			SND_MEMORY = 0x4,
			SND_LOOP = 0x8,
			SND_NOSTOP = 0x10,
			SND_PURGE = 0x40,
			SND_APPLICATION = 0x80,
			SND_NOWAIT = 0x2000,
			SND_ALIAS = 0x10000,
			SND_FILENAME = 0x20000,
			SND_RESOURCE = 0x40004
		}

		/// <summary>
		/// Callback shape for EnumWindows: it receives each top-level window handle and the lParam
		/// passed to EnumWindows, and returning true asks for the next window.
		/// </summary>
		private delegate bool EnumWindowsProc(IntPtr hWnd, int lParam);

		/// <summary>
		/// Default extension lists, lowercase with the leading dot; the public properties further
		/// down can replace them. CheckForArguments tests command-line paths against the video
		/// list.
		/// </summary>
		private static List<string> _VideoExtensions = new List<string>(new string[] { ".avi", ".mkv", ".mp4", ".m4v", ".mp4v", ".asf", ".wmv", ".divx" });
		private static List<string> _AudioExtensions = new List<string>(new string[] { ".mp3", ".ac3", ".aac", ".wav" });

		/// <summary>
		/// getVideoType uses the AVI and MP4 lists to decide which extension family a path belongs
		/// to; a path in neither family is Other.
		/// </summary>
		public static List<string> AVIExtList = new List<string>(new string[] { ".avi", ".divx" });
		public static List<string> MP4ExtList = new List<string>(new string[] { ".mp4" });
		public static List<string> AVIHQExtList = new List<string>(new string[] { ".HQ.avi" });
		public static List<string> AVIHDExtList = new List<string>(new string[] { ".HD.avi" });
		
		static object Container = new CookieContainer();
		
		public static bool StopIndexing = false;


		/// <summary>
		/// Base address for the TMDB searches; getTmdbTvShows and getTmdbMovies append the search
		/// path, the key and the escaped title to it.
		/// </summary>
		public const string TMDBUrl = "http://api.themoviedb.org/3";
		public const string TMDBApiKey = "YOUR_TMDB_API_KEY";


		/// <summary>
		/// One shared INI writer. Every write names its target file, so the same instance serves
		/// the language file in CreateLanguageFile and the cutlist in SaveCutlist.
		/// </summary>
		public static INIDatei IniFile = new INIDatei();

		[DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

		[AccessedThroughProperty("XviDRegSettings")]
		private static RegistrySettings _XviDRegSettings;

		public static RegistrySettings XviDRegSettings
		{
			get
			{
				return _XviDRegSettings;
			}
			// Synchronized on a static accessor takes a lock on the Functions type for the
			// duration of the set; the getter takes no lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_XviDRegSettings = value;
			}
		}

		/// <summary>
		/// fdwSound takes SoundFlags values cast to int.
		/// </summary>
		[DllImport("winmm.dll")]
		public static extern int PlaySound(string szSound, UIntPtr hModule, int fdwSound);


		public static bool LoadCutlistToForm = true;

		/// <summary>
		/// Turns Keys values into their text names and back; loadSettingsWindow uses it both to
		/// show the defaults and to rebuild the Key fields from the text boxes.
		/// </summary>
		private static KeysConverter KeyConv = new KeysConverter();
		private static ColorConverter ColorConv = new ColorConverter();

		/// <summary>
		/// Hotkey defaults. Fields without an initializer start as Keys.None, which KeyConv writes
		/// as "None" and loadSettingsWindow shows as an empty box. Each of these fields is
		/// overwritten when loadSettingsWindow runs.
		/// </summary>
		public static System.Windows.Forms.Keys KeyPlayPause = System.Windows.Forms.Keys.Space;
		public static System.Windows.Forms.Keys KeySeekerBackward = System.Windows.Forms.Keys.Subtract;
		public static System.Windows.Forms.Keys KeySeekerForward = System.Windows.Forms.Keys.Add;
		public static System.Windows.Forms.Keys KeySecondsBackward = System.Windows.Forms.Keys.Next;
		public static System.Windows.Forms.Keys KeySecondsForward = System.Windows.Forms.Keys.Prior;
		public static System.Windows.Forms.Keys KeySetCurrentPosition = System.Windows.Forms.Keys.Return;
		public static System.Windows.Forms.Keys KeySetCurrentFrom;
		public static System.Windows.Forms.Keys KeySetCurrentTo;
		public static System.Windows.Forms.Keys KeySplitScreen;
		public static System.Windows.Forms.Keys KeyPauseMusik;
		public static System.Windows.Forms.Keys KeyCheckOnTheFly;
		public static System.Windows.Forms.Keys KeyCut;
		public static System.Windows.Forms.Keys KeyCutInSingleClips;
		public static System.Windows.Forms.Keys KeyJumpCutForward;
		public static System.Windows.Forms.Keys KeyJumpCutBackward;
		/// <summary>
		/// Several Keys flags combined with | give one Keys value, which is stored and turned into
		/// text like any other key.
		/// </summary>
		public static System.Windows.Forms.Keys KeyJumpKeyframeForward = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
		public static System.Windows.Forms.Keys KeyJumpKeyframeBackward = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
		public static System.Windows.Forms.Keys KeyDownloadCutlist;
		public static System.Windows.Forms.Keys KeyUploadCutlist;
		public static System.Windows.Forms.Keys KeyRateCutlist;
		public static System.Windows.Forms.Keys KeyCheckCuts;
		public static System.Windows.Forms.Keys KeyCheckThisCut;
		public static System.Windows.Forms.Keys KeyOpenVideo;
		public static System.Windows.Forms.Keys KeyOpenCutlist;
		public static System.Windows.Forms.Keys KeySaveCutlist;
		public static System.Windows.Forms.Keys KeyCloseVideo;
		public static System.Windows.Forms.Keys KeyAddCut;
		public static System.Windows.Forms.Keys KeyDeleteCut;
		public static System.Windows.Forms.Keys KeyReplaceCut;
		public static System.Windows.Forms.Keys KeyCutlistInfo;
		public static System.Windows.Forms.Keys KeyCloseWindow;
		public static System.Windows.Forms.Keys KeySearchVideoOnline;
		public static System.Windows.Forms.Keys KeyFrameStepOnClickForward;
		public static System.Windows.Forms.Keys KeyFrameStepOnClickBackward;
		public static System.Windows.Forms.Keys KeyFrameStepOnScrollForward;
		public static System.Windows.Forms.Keys KeyFrameStepOnScrollBackward;
		public static System.Windows.Forms.Keys KeyFrameStepOnScrollStrgForward;
		public static System.Windows.Forms.Keys KeyFrameStepOnScrollStrgBackward;
		public static System.Windows.Forms.Keys KeyFrameStepOnScrollStrgShiftForward;
		public static System.Windows.Forms.Keys KeyFrameStepOnScrollStrgShiftBackward;
		public static System.Windows.Forms.Keys KeyFrameStepOnMouseMoveForward;
		public static System.Windows.Forms.Keys KeyFrameStepOnMouseMoveBackward;
		public static System.Windows.Forms.Keys KeyFrameStepOnArrowForward = System.Windows.Forms.Keys.Right;
		public static System.Windows.Forms.Keys KeyFrameStepOnArrowBackward = System.Windows.Forms.Keys.Left;
		
		
		/// <summary>
		/// Logger for this module; getTmdbTvShows and SaveCutlist write to it.
		/// </summary>
		private static Logger Log = Logger.GetLogger("Functions");

		/// <summary>
		/// Application settings. loadSettingsWindow reads every value it shows through getValue,
		/// with a "config/..." path and a default as second argument.
		/// </summary>
		private static XMLFile _Settings = new XMLFile();
		public static XMLFile Settings
		{
			get
			{
				return _Settings;
			}
			set
			{
				_Settings = value;
			}
		}

		/// <summary>
		/// Language data; loadSettingsWindow lists the files in its DirectoryPath as the choices of
		/// the language box.
		/// </summary>
		private static XMLFile _Language = new XMLFile();
		public static XMLFile Language
		{
			get
			{
				return _Language;
			}
			set
			{
				_Language = value;
			}
		}

		/// <summary>
		/// State for one window enumeration. enumWindowsInternal is a static callback that gets no
		/// context besides lParam, so the target process id and the result dictionary are kept
		/// here.
		/// </summary>
		private static Dictionary<IntPtr, string> dictWindows = new Dictionary<IntPtr, string>();
		private static int currentProcessID = 0;
		private static IntPtr hShellWindow;

		/// <summary>
		/// Returns the visible, titled top-level windows of one process, keyed by handle, with the
		/// title as value. The returned object is the shared dictionary itself, so the next call
		/// clears and refills what an earlier caller got back; a caller that keeps the result has
		/// to copy it.
		/// </summary>
		public static IDictionary<IntPtr, string> GetOpenWindowsFromPID(int processID) {
            dictWindows.Clear();
            currentProcessID = processID;
            // EnumWindows runs synchronously and calls enumWindowsInternal once per top-level
            // window before it returns, so the dictionary is complete at this point.
            EnumWindows(enumWindowsInternal, 0);
            return dictWindows;
        }
		
		[ DllImport("user32.dll", CharSet=CharSet.Ansi) ]
		private static extern bool EnumWindows(EnumWindowsProc enumFunc, int lParam);
		
		[ DllImport("user32.dll") ]
        private static extern bool IsWindowVisible(IntPtr hWnd);
		
		[ DllImport("user32.dll") ]
        private static extern IntPtr GetShellWindow();

        [ DllImport("user32.dll") ]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [ DllImport("user32.dll") ]
        private static extern int GetWindowTextLength(IntPtr hWnd);
        
        [ DllImport("user32", SetLastError=true) ]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
        
        
        /// <summary>
        /// Filter for each window EnumWindows reports: the shell window, hidden windows, windows
        /// with an empty title and windows of other processes are skipped, and the rest are added.
        /// Every path returns true, so the enumeration always runs over all windows.
        /// </summary>
        private static bool enumWindowsInternal(IntPtr hWnd, int lParam) {
            if(hWnd != hShellWindow)
            {
                if(!IsWindowVisible(hWnd)) {
                    return true;
                }
                int textLength = GetWindowTextLength(hWnd);
                if(textLength == 0) {
                    return true;
                }
                uint windowPid;
			    GetWindowThreadProcessId(hWnd, out windowPid);
			    // windowPid is unsigned and currentProcessID is signed; the comparison widens both
			    // to long, so equal ids compare equal.
			    if(windowPid != currentProcessID) {
			        return true;
			    }
                // The capacity is the title length; nMaxCount adds one for the terminating NUL
                // that GetWindowText writes, so the whole title fits.
                StringBuilder windowText = new StringBuilder(textLength);
                GetWindowText(hWnd, windowText, textLength + 1);
                dictWindows.Add(hWnd, windowText.ToString());
            }
            
            return true;
        }
        
        /// <summary>
        /// Looks the shell window up once, before any member of the class is first used, so
        /// enumWindowsInternal can compare every handle against it.
        /// </summary>
        static Functions() {
			hShellWindow = GetShellWindow();		
		}

		public static List<string> VideoExtensions
		{
			get
			{
				return _VideoExtensions;
			}
			set
			{
				_VideoExtensions = value;
			}
		}

		public static List<string> AudioExtensions
		{
			get
			{
				return _AudioExtensions;
			}
			set
			{
				_AudioExtensions = value;
			}
		}


		/// <summary>
		/// Converts a time given as text between the four TimeFormat kinds. The boxed result is a
		/// double for Millis and Seconds, an int for Frame and "HH:mm:ss:fff" text for TimeStamp;
		/// an OutputFormat outside these four gives false. When input and output kind are the same,
		/// no case matches and the value is taken as 0, so the result is 0 or "00:00:00:000".
		/// Example with 0.04 s per frame: frame "100" gives 4 seconds, 4000 ms and "00:00:04:000".
		/// </summary>
		public static object GetTime(string Value, TimeFormat InputFormat, TimeFormat OutputFormat)
		{
			//Achtung: Timestamp-Rückgabewert ist ein string im Format HH:mm:ss:fff, alle anderen geben doubles zurück!
			DirectShow Video = My.MyProject.Forms.frmMain.Video;

			// The check runs for every conversion, including those that do not need the frame
			// duration, so no conversion works while no video is open.
			if (Video == null) {
				throw new CutanaException("The time for you is come to report this error!");
			}

			// Rückgabewert ist in Millis
			if (OutputFormat == TimeFormat.Millis)
			{
				double Back = 0;

				switch (InputFormat)
				{
					case TimeFormat.Seconds:
					Back = Value.ToDouble() * 1000;
					break;

					case TimeFormat.Frame:
					// Frame number times seconds per frame gives seconds, and * 1000 turns them
					// into milliseconds.
					Back = (Value.ToInteger() * Video.AverageTimePerFrame) * 1000;
					break;

					case TimeFormat.TimeStamp:
					// TimeStampToMillis already yields milliseconds, so its result is used as it
					// is.
					Back = TimeStampToMillis(Value);
					break;
				}

				return Back;
			}
			// Rückgabewert ist in Seconds
			if (OutputFormat == TimeFormat.Seconds)
			{
				double Back = 0;

				switch (InputFormat)
				{
					case TimeFormat.Millis:
					Back = Value.ToDouble() / 1000;
					break;

					case TimeFormat.Frame:
					// Frame number times seconds per frame; frame 250 at 0.04 s per frame gives 10
					// seconds.
					Back = Value.ToInteger() * Video.AverageTimePerFrame;
					break;

					case TimeFormat.TimeStamp:
					// The divisor 1000d makes this a floating-point division; TimeStampToMillis
					// returns an int, and an int divisor would drop the fraction of a second.
					Back = TimeStampToMillis(Value) / 1000d;
					break;
				}

				return Back;
			}
			// Rückgabewert ist Frame
			if (OutputFormat == TimeFormat.Frame)
			{
				int RetVal = 0;
				double Back = 0;

				switch (InputFormat)
				{
					case TimeFormat.Millis:
					// Millisecond, second and timestamp input are all brought to seconds first and
					// divided by the frame duration below.
					Back = Value.ToDouble() / 1000;
					break;

					case TimeFormat.Seconds:
					Back = Value.ToDouble();
					break;

					case TimeFormat.TimeStamp:
					Back = TimeStampToMillis(Value) / 1000d;
					break;
				}

				// Math.Round uses banker's rounding, so a time exactly halfway between two frames
				// goes to the even frame number. checked makes a result beyond the int range throw
				// OverflowException instead of wrapping.
				RetVal = checked((int)Math.Round(Back / Video.AverageTimePerFrame));
				return RetVal;
			}
			// Rückgabewert ist TimeCode
			if (OutputFormat == TimeFormat.TimeStamp)
			{
				string RetVal = "";
				double Back = 0;

				switch (InputFormat)
				{
					case TimeFormat.Millis:
					Back = Value.ToDouble() / 1000;
					break;

					case TimeFormat.Seconds:
					Back = Value.ToDouble();
					break;

					case TimeFormat.Frame:
					Back = (Value.ToInteger() * Video.AverageTimePerFrame);
					break;
				}

				//Zeit berechnen
				TimeSpan Duration = TimeSpan.FromSeconds(Back);

				// Hours come from TotalHours rather than Hours, so times over a day keep counting
				// up: 90000 s gives "25:00:00:000". Minutes, seconds and milliseconds are the
				// TimeSpan parts; 3725.5 s gives "01:02:05:500".
				string Hours = Convert.ToInt32(Math.Truncate(Duration.TotalHours)).ToString("D2") + ":";

				string Minutes = Duration.Minutes.ToString("D2") + ":";

				string Seconds = Duration.Seconds.ToString("D2") + ":";

				string Millis = Duration.Milliseconds.ToString("D3");

				RetVal = Hours + Minutes + Seconds + Millis;
				return RetVal;
			}
			return false;
		}

		/// <summary>
		/// Reads fixed positions of an "HH:mm:ss:fff" text: hours at 0-1, minutes at 3-4, seconds
		/// at 6-7 and milliseconds at 9-11, with the separator characters not checked. Example:
		/// "01:02:05:500" gives 500 + 5000 + 120000 + 3600000 = 3725500. A text shorter than 12
		/// characters makes Substring throw, and the hours must be exactly two digits, which
		/// GetTime produces only below 100 hours.
		/// </summary>
		public static int TimeStampToMillis(string TimeStamp)
		{
			int Hours = Conversions.ToInteger(TimeStamp.Substring(0, 2));
			int Minutes = Conversions.ToInteger(TimeStamp.Substring(3, 2));
			int Seconds = Conversions.ToInteger(TimeStamp.Substring(6, 2));
			int Millis = Conversions.ToInteger(TimeStamp.Substring(9, 3));

			int Back = checked(Millis + (Seconds * 1000) + (Minutes * 60 * 1000) + (Hours * 60 * 60 * 1000));
			return Back;
		}

		/// <summary>
		/// Serializes every value under the current user's XviD key into one text, each entry as
		/// name=value;kind///. A byte array becomes its bytes in decimal, each followed by a comma,
		/// with the kind as its RegistryValueKind number; other values go through VB string
		/// concatenation. Example: a binary value "x" holding bytes 1 and 2 gives "x=1,2,;3///".
		/// The key must exist, since OpenSubKey returns null otherwise and GetValueNames then
		/// throws.
		/// </summary>
		public static string GetCurrentXvidSettings()
		{
			object Value = null;
			string TempStr = string.Empty;
			string RealSettings = string.Empty;

			using RegistryKey XviDKey = Registry.CurrentUser.OpenSubKey("Software\\GNU\\XviD", false);
			foreach (string Name in XviDKey.GetValueNames())
			{
				Value = RuntimeHelpers.GetObjectValue(XviDKey.GetValue(Name));
				RegistryValueKind ValueKind = XviDKey.GetValueKind(Name);
				try
				{
					if (RuntimeHelpers.GetObjectValue(Value) is byte[])
					{
						TempStr = string.Empty;
						// UBound gives the last index, so the loop covers every byte; an empty
						// array gives -1, adds nothing and leaves the entry as "name=;3///".
						int loopTo = Information.UBound((byte[])Value);

						for (int i = 0; i <= loopTo; i++)
						{
							TempStr = TempStr + RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(Value, new object[] { i }, null)).ToString() + ",";
						}
						// The comma after the last byte is what SetXviDSettings uses to find the
						// end of the byte list.
						RealSettings = RealSettings + Name + "=" + TempStr + ";" + Conversions.ToString((int)ValueKind) + "///";
					}
					else
					{
						RealSettings = Conversions.ToString(Operators.ConcatenateObject(RealSettings, Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Name + "=", Value), ";"), ValueKind), "///")));
					}
				}
				catch (Exception ex)
				{
					// A value that fails to convert is reported in a message box and left out of
					// the result; the loop goes on with the next name.
					ProjectData.SetProjectError(ex);
					MessageBox.Show(ex.Message);
					ProjectData.ClearProjectError();
				}
			}

			return RealSettings;
		}


		public static string GetXviDSettingsAsBase64()
		{

			Cutana.DirectShow Video = Cutana.My.MyProject.Forms.frmMain.Video;

			using RegistryKey XviDKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\GNU\\XviD", false);
			string[] keys = XviDKey.GetValueNames();
			List<byte> result = new List<byte>();

			for (int i = 0; i <= keys.Length - 1; i++)
			{
				object item = RuntimeHelpers.GetObjectValue(XviDKey.GetValue(keys[i]));
				if (item is int)
				{					
					result.AddRange(System.Text.Encoding.Default.GetBytes(keys[i] + "="));					
					result.AddRange(BitConverter.GetBytes((int)item));
					result.AddRange(System.Text.Encoding.Default.GetBytes(" "));
				}
				else if (item is string)
				{					
					result.AddRange(System.Text.Encoding.Default.GetBytes(keys[i] + "="));
					result.AddRange(System.Text.Encoding.Default.GetBytes((string)item));
					result.AddRange(System.Text.Encoding.Default.GetBytes(" "));
				}
				else if (item is byte[])
				{					
					result.AddRange(System.Text.Encoding.Default.GetBytes(keys[i] + "="));
					result.AddRange((byte[])item);
					result.AddRange(System.Text.Encoding.Default.GetBytes(" "));
				}
				else
				{
					MessageBox.Show("Valuename: " + keys[i] + " | Type: " + item.GetType().ToString() + " | Value: " + item.ToString());
				}

			}
			

			System.IO.FileStream stream = new System.IO.FileStream(System.IO.Path.Combine(Application.StartupPath, "BytesFromMeinerWenigkeit.txt"), System.IO.FileMode.Create);
			System.IO.StreamWriter writer = new System.IO.StreamWriter(stream);
			
			for (int i = 0; i <= result.Count - 1; i++)
			{
				writer.WriteLine((int)result[i]);
			}
			writer.WriteLine(result.Count);
			writer.WriteLine(Convert.ToBase64String(result.ToArray()));
			
			writer.Close();
			stream.Dispose();

			string genBase64Settings = "";
			return genBase64Settings;
		}
		

		/// <summary>
		/// Reads the text two characters at a time as hexadecimal byte values and appends the
		/// character with each code. Example: "4142" gives "AB". An odd length makes the last
		/// Substring throw, and a pair that is not hex makes int.Parse throw.
		/// </summary>
		public static string HexToString(string HexToStr)
		{
			string TempString = string.Empty;
			string RealString = string.Empty;
			int loopTo = HexToStr.Length;

			// i takes the values 1, 3, 5 and so on, and i - 1 is the start index of each pair.
			for (int i = 1; i <= loopTo; i = checked(i + 2))
			{
				int TempHex = int.Parse(HexToStr.Substring(checked(i - 1), 2), NumberStyles.HexNumber);
				TempString = Conversions.ToString(Convert.ToChar(TempHex));
				RealString += TempString;
			}
			return RealString;
		}

		/// <summary>
		/// Writes each ASCII byte of the text as uppercase hex, with no separator. Example: "AB"
		/// gives "4142". Characters outside ASCII are encoded as '?', which gives 3F, and a byte
		/// below 16 gives a single digit, since the "x" format has no width: a tab becomes "9".
		/// </summary>
		public static string StringToHex(string str)
		{
			string byteOut = string.Empty;

			byte[] ba = System.Text.Encoding.ASCII.GetBytes(str);
			foreach (byte b in ba)
			{
				byteOut += b.ToString("x").ToUpper() + " ";
			}

			// The space after each byte is trimmed at the end and then all spaces are removed, so
			// the result holds hex digits only.
			StringBuilder builder = new StringBuilder(byteOut.Trim());
			builder.Replace(" ", "");

			return builder.ToString();
		}

		/// <summary>
		/// Adds a "--sar &lt;ratio&gt; " option in front of the first option of a stored x264
		/// settings blob while keeping the blob's length. The blob is scanned as single-byte text
		/// for either a plain command line or one stored as UTF-16, where each character is
		/// followed by a NUL. If a --sar is already present in either form, or no "--" is found,
		/// the input array comes back unchanged. The blob passes through ASCII both ways, so it
		/// comes back byte for byte only when every byte is below 0x80.
		/// </summary>
		public static byte[] SetX264vfwAspectRatio(string PixelAspectRatio, byte[] SettingsArray)
		{
			char[] Temp = System.Text.Encoding.ASCII.GetChars(SettingsArray);

			// Ist das SAR überhaupt eingetragen?
			if (Extensions.ContainsArray(Temp, new char[] { '-', '-', 's', 'a', 'r' }) == true | Extensions.ContainsArray(Temp, new char[] { '-', Strings.Chr(0), '-', Strings.Chr(0), 's', Strings.Chr(0), 'a', Strings.Chr(0), 'r' }) == true)
			{
				return SettingsArray;
			}

			// Mit '--' starten? (=Nicht-Binärdaten)
			if (Extensions.ContainsArray(Temp, new char[] { '-', '-' }) == true | Extensions.ContainsArray(Temp, new char[] { '-', Strings.Chr(0), '-' }) == true)
			{

				int DoublePos;
				int LastTextIndex;

				// The plain form wins when both patterns occur. Example: with "16:11" the inserted
				// text is "--sar 16:11 ", 12 characters, and 12 NUL characters are taken out again
				// after the command line.
				if (Extensions.ContainsArray(Temp, new char[] { '-', '-' }) == true)
				{
					// Reguläre SAR-Angabe
					DoublePos = Extensions.IndexOfArray(Temp, new char[] { '-', '-' }, 0);
					char[] SAR = new char[] { '-', '-', 's', 'a', 'r', ' ' };
					List<char> X264sar = new List<char>();
					char[] Srcsar = PixelAspectRatio.ToCharArray();
					for (int i = 0; i <= Information.UBound(Srcsar); i++)
					{
						X264sar.Add(Srcsar[i]);
					}
					// The trailing space separates the new option from the "--" option it is
					// placed in front of.
					X264sar.Add(' ');
					SAR = System.Linq.Enumerable.ToArray<char>(SAR.Concat(X264sar));

					// New-Bytes am geeigneter Stelle einfügen
					Temp = Extensions.InsertArray(Temp, DoublePos, SAR);
					// Finds the first NUL at or after the insertion point; LastTextIndex + 1 is that NUL's
					// index. Removing SAR.Length characters starting there takes the inserted
					// length back out of the NUL padding, so the blob keeps its original size.
					// This requires at least that much NUL padding after the command line.
					LastTextIndex = Extensions.IndexOfArray(Temp, new char[] { Strings.Chr(0) }, DoublePos) - 1;
					Temp = Extensions.RemoveRange(Temp, LastTextIndex + 1, SAR.Length);
				}
				else if (Extensions.ContainsArray(Temp, new char[] { '-', Strings.Chr(0), '-' }) == true)
				{
					// Binäre SAR-Angabe
					DoublePos = Extensions.IndexOfArray(Temp, new char[] { '-', Strings.Chr(0), '-' }, 0);
					// The same option in UTF-16 form: every character, the digits of the ratio
					// included, is followed by a NUL. For "16:11" this gives 12 + 10 + 2 = 24
					// characters.
					char[] SAR = new char[] { '-', Strings.Chr(0), '-', Strings.Chr(0), 's', Strings.Chr(0), 'a', Strings.Chr(0), 'r', Strings.Chr(0), ' ', Strings.Chr(0) };
					List<char> X264sar = new List<char>();
					char[] Srcsar = PixelAspectRatio.ToCharArray();
					for (int i = 0; i <= Information.UBound(Srcsar); i++)
					{
						X264sar.Add(Srcsar[i]);
						X264sar.Add(Strings.Chr(0));
					}
					X264sar.Add(' ');
					X264sar.Add(Strings.Chr(0));
					SAR = System.Linq.Enumerable.ToArray<char>(SAR.Concat(X264sar));


					// New-Bytes am geeigneter Stelle einfügen
					Temp = Extensions.InsertArray(Temp, DoublePos, SAR);
					// In this form single NULs occur inside the text, so the end of the command
					// line is found as the first pair of NULs; removing the inserted length from
					// there takes it out of the NUL run that follows, as in the plain branch.
					LastTextIndex = Extensions.IndexOfArray(Temp, new char[] { Strings.Chr(0), Strings.Chr(0) }, DoublePos) - 1;
					Temp = Extensions.RemoveRange(Temp, LastTextIndex + 1, SAR.Length);
				}

				// A new array is built from the edited characters; SettingsArray itself is not
				// written to.
				return System.Text.Encoding.ASCII.GetBytes(Temp);
			}

			// Without any "--" there is no command line to extend, so the blob is left as it is.
			return SettingsArray;
		}

		/// <summary>
		/// Turns a decimal pixel aspect ratio into a "n:d" string by trying every denominator i
		/// from 1 to 199. It stops at the first i for which Val * i lies within 0.01 of a whole
		/// number. For example, "1.4545" gives 11 * 1.4545 = 15.9995, which rounds to 16, so the
		/// result is "16:11". Null or empty input gives "". So does any value with no match below
		/// 200.
		/// </summary>
		public static string GetSARString(string SARSource)
		{
			string SARString = "";

			if (string.IsNullOrEmpty(SARSource))
			{
				return SARString;
			}

			double Val = SARSource.ToDouble();
			int Numerator = 0;

			int i = 1;
			while (true)
			{
				if (i == 200)
				{
					return "";
				}
				double Product = Val * i;
				// checked makes a ratio whose product exceeds the int range throw
				// OverflowException.
				Numerator = checked((int)Math.Round(Product));
				// Rounding the difference to two places before comparing lets differences up to
				// just under 0.015 pass, since they round to 0.01. An input of "0" matches at once
				// and gives "0:1".
				if (Math.Round(Math.Abs(Numerator - Product), 2) <= 0.01)
				{
					break;
				}
				i = checked(i + 1);
			}

			SARString = Numerator.ToString() + ":" + i.ToString();
			return SARString;
		}

		/// <summary>
		/// Picks a file extension from a codec description. Only the text before the first '/' is
		/// looked at; it is lowercased and tested with VB Like patterns for "ac-3" and then "mp3"
		/// anywhere in it. Example: "AC-3/MP3" gives ".ac3", since the AC-3 test comes first and
		/// the part after the '/' is ignored. Anything else, the empty string included, gives the
		/// text "error" rather than an extension.
		/// </summary>
		public static string GetAudioExtension(string Codec)
		{
			string[] Codecarray = Codec.Split(new char[] { '/' });
			if (true == LikeOperator.LikeString(Codecarray[0].ToLower(), "*ac-3*", CompareMethod.Binary))
			{
				// ist AC3
				return ".ac3";
			}
			else if (true == LikeOperator.LikeString(Codecarray[0].ToLower(), "*mp3*", CompareMethod.Binary))
			{
				// ist MP3
				return ".mp3";
			}

			return "error";
		}
		
		/// <summary>
		/// Translates a station name in either direction with one switch: the lowercase codes of
		/// the first half give display names, and the display names of the second half give the
		/// codes back. C# needs every case label to be unique, so a code and a display name can
		/// only share a spelling if they differ in case. Matching is case-sensitive. A name in
		/// neither half, null included, gives "Unknown OTR-Station: " followed by the input, with
		/// nothing after the prefix for null.
		/// </summary>
		public static string GetFormattedOTRStationName(string Station)
		{	
			string StationName = string.Empty;
			
			// Example: "test" gives "Test", and "Test" gives "test" again.
			switch (Station) {
				case "3plus":
					StationName = "3 Plus";
					break;
					
				case "3sat":
					StationName = "3Sat";
					break;
					
				case "anixe":
					StationName = "Anixe";
					break;
					
				case "ard":
					StationName = "ARD";
					break;
					
				case "ardeinsfestival":
					StationName = "ARD Eins Festival";
					break;
					
				case "ardeinsplus":
					StationName = "ARD Eins Plus";
					break;
					
				case "arte":
					StationName = "Arte";
					break;
					
				case "atv":
					StationName = "ATV";
					break;
					
				case "bay3":
					StationName = "Bayern 3";
					break;
					
				case "bibeltv":
					StationName = "Bibel TV";
					break;
					
				case "bralpha":
					StationName = "BR Alpha";
					break;
					
				case "comedycentral":
					StationName = "Comedy Central";
					break;
					
				case "das4":
					StationName = "Das4";
					break;
					
				case "deluxemusic":
					StationName = "Deluxe Music";
					break;
					
				case "disney":
					StationName = "Disney";
					break;
					
				case "dmax":
					StationName = "DMAX";
					break;
					
				case "erf":
					StationName = "ERF";
					break;
					
				case "euronews":
					StationName = "Euro News";
					break;
					
				case "eurosport":
					StationName = "Euro Sport";
					break;

				case "gotv":
					StationName = "Go TV";
					break;
					
				case "hr3":
					StationName = "HR3";
					break;
					
				case "imusic":
					StationName = "iMusic";
					break;
					
				case "kabel1":
					StationName = "Kabel 1";
					break;
					
				case "kika":
					StationName = "KiKa";
					break;
					
				case "ktv":
					StationName = "KTV";
					break;
					
				case "mdr":
					StationName = "MDR";
					break;
					
				case "n24":
					StationName = "N24";
					break;
					
				case "ndr":
					StationName = "NDR";
					break;
					
				case "nickelodeon":
					StationName = "Nickelodeon";
					break;
					
				case "ntv":
					StationName = "NTV";
					break;
					
				case "orf1":
					StationName = "ORF 1";
					break;
					
				case "orf2":
					StationName = "ORF 2";
					break;
					
				case "orf2e":
					StationName = "ORF 2e";
					break;
					
				case "orf3":
					StationName = "ORF 3";
					break;
					
				case "orfsportplus":
					StationName = "ORF Sport Plus";
					break;
					
				case "phoenix":
					StationName = "Phoenix";
					break;
					
				case "pro7":
					StationName = "PRO7";
					break;
					
				case "pro7maxx":
					StationName = "PRO7MAXX";
					break;
					
				case "puls4":
					StationName = "Puls 4";
					break;
					
				case "rbb":
					StationName = "RBB";
					break;
					
				case "ric":
					StationName = "RIC";
					break;
					
				case "rtl":
					StationName = "RTL";
					break;
					
				case "rtl2":
					StationName = "RTL 2";
					break;
					
				case "rtlnitro":
					StationName = "RTL Nitro";
					break;
					
				case "sat1":
					StationName = "Sat 1";
					break;
					
				case "sf1":
					StationName = "SF1";
					break;
					
				case "sf2":
					StationName = "SF2";
					break;
					
				case "sixx":
					StationName = "Sixx";
					break;
					
				case "sport1":
					StationName = "Sport 1";
					break;
					
				case "srtl":
					StationName = "Super RTL";
					break;
					
				case "stv":
					StationName = "STV";
					break;
					
				case "sw3":
					StationName = "SW3";
					break;
					
				case "tagesschau24":
					StationName = "Tagesschau 24";
					break;
					
				case "tele5":
					StationName = "Tele5";
					break;
					
				case "test":
					StationName = "Test";
					break;
					
				case "viva":
					StationName = "Viva";
					break;
					
				case "vox":
					StationName = "VOX";
					break;
					
				case "wdr":
					StationName = "WDR";
					break;
					
				case "zdf":
					StationName = "ZDF";
					break;
					
				case "zdfinfo":
					StationName = "ZDF Info";
					break;
					
				case "zdfneo":
					StationName = "ZDF Neo";
					break;

				case "zdfkultur":
					StationName = "ZDF Kultur";
					break;

				case "bbcworld":
					StationName = "BBC World";
					break;

				case "cnbc":
					StationName = "CNBC";
					break;

				case "cnn":
					StationName = "CNN";
					break;

				case "ukbbc":
					StationName = "BBC";
					break;
                    
				case "ukbbc2":
					StationName = "BBC 2";
					break;
                    
				case "ukbbc3":
					StationName = "BBC 3";
					break;
                    
				case "ukbbc4":
					StationName = "BBC 4";
					break;
                    
				case "ukcbbc":
					StationName = "CBBC";
					break;
                    
				case "ukcbsaction":
					StationName = "CBS Action";
					break;
                    
				case "ukcbsdrama":
					StationName = "CBS Drama";
					break;
                    
				case "ukchannel4":
					StationName = "Channel 4";
					break;
                    
				case "uke4":
					StationName = "E4";
					break;
                    
				case "ukfilm4":
					StationName = "Film 4";
					break;
                    
				case "ukfive":
					StationName = "Five";
					break;
                    
				case "ukhorror":
					StationName = "Horror";
					break;
                    
				case "ukitv":
					StationName = "ITV";
					break;
                    
				case "ukitv2":
					StationName = "ITV 2";
					break;
                    
				case "ukitv3":
					StationName = "ITV 3";
					break;
                    
				case "ukitv4":
					StationName = "ITV 4";
					break;
                    
				case "ukmore4":
					StationName = "More 4";
					break;
                    
				case "usbouncetv":
					StationName = "Bounce TV";
					break;
                    
				case "usnjtv":
					StationName = "NJTV";
					break;
                    
				case "uswabc":
					StationName = "ABC";
					break;
                    
				case "uswcbs":
					StationName = "CBS";
					break;
                    
				case "uswnbc":
					StationName = "NBC";
					break;
                    
				case "uswnye":
					StationName = "NYE";
					break;
                    
				case "uswnyw":
					StationName = "NYW";
					break;
                    
				case "uswpix":
					StationName = "PIX";
					break;
                    
				case "uswwor":
					StationName = "WOR";
					break;
                    
				case "uswfut":
					StationName = "FUT";
					break;
                    
				case "uswnju":
					StationName = "NJU";
					break;
                    
				case "uswxtv":
					StationName = "XTV";
					break;

				case "artefr":
					StationName = "Arte Fr";
					break;
                    
				case "m6":
					StationName = "M6";
					break;
                    
				case "tf1":
					StationName = "TF1";
					break;
                    
				case "tv5":
					StationName = "TV5";
					break;
                    
				case "w9":
					StationName = "W9";
					break;
                    
				case "italia1":
					StationName = "Italia 1";
					break;
                    
				case "rai1":
					StationName = "Rai 1";
					break;
                    
				case "rai2":
					StationName = "Rai 2";
					break;
                    
				case "rai3":
					StationName = "Rai 3";
					break;
                    
				case "tvphistoria":
					StationName = "TVP Historia";
					break;
                    
				case "tvpinfo":
					StationName = "TVP Info";
					break;
                    
				case "tvpkultura":
					StationName = "TVP Kultura";
					break;
                    
				case "tvpolonia":
					StationName = "TVP Olonia";
					break;
                    
				case "2plus2":
					StationName = "2Plus2";
					break;
                    
				case "perwy":
					StationName = "Perwy";
					break;
                    
				case "rtrplaneta":
					StationName = "RTR Planeta";
					break;
                    
				case "trt":
					StationName = "TRT";
					break;
					
				// From here on the direction is reversed: display name to OTR code.
				case "3 Plus":
					StationName = "3plus";
					break;
					
				case "3Sat":
					StationName = "3sat";
					break;
					
				case "Anixe":
					StationName = "anixe";
					break;
					
				case "ARD":
					StationName = "ard";
					break;
					
				case "ARD Eins Festival":
					StationName = "ardeinsfestival";
					break;
					
				case "ARD Eins Plus":
					StationName = "ardeinsplus";
					break;
					
				case "Arte":
					StationName = "arte";
					break;
					
				case "ATV":
					StationName = "atv";
					break;
					
				case "Bayern 3":
					StationName = "bay3";
					break;
					
				case "Bibel TV":
					StationName = "bibeltv";
					break;
					
				case "BR Alpha":
					StationName = "bralpha";
					break;
					
				case "Comedy Central":
					StationName = "comedycentral";
					break;
					
				case "Das4":
					StationName = "das4";
					break;
					
				case "Deluxe Music":
					StationName = "deluxemusic";
					break;
					
				case "Disney":
					StationName = "disney";
					break;
					
				case "DMAX":
					StationName = "dmax";
					break;
					
				case "ERF":
					StationName = "erf";
					break;
					
				case "Euro News":
					StationName = "euronews";
					break;
					
				case "Euro Sport":
					StationName = "eurosport";
					break;
					
				case "Go TV":
					StationName = "gotv";
					break;
					
				case "HR3":
					StationName = "hr3";
					break;
					
				case "iMusic":
					StationName = "imusic";
					break;
					
				case "Kabel 1":
					StationName = "kabel1";
					break;
					
				case "KiKa":
					StationName = "kika";
					break;
					
				case "KTV":
					StationName = "ktv";
					break;
					
				case "MDR":
					StationName = "mdr";
					break;
					
				case "N24":
					StationName = "n24";
					break;
					
				case "NDR":
					StationName = "ndr";
					break;
					
				case "Nickelodeon":
					StationName = "nickelodeon";
					break;
					
				case "NTV":
					StationName = "ntv";
					break;
					
				case "ORF 1":
					StationName = "orf1";
					break;
					
				case "ORF 2":
					StationName = "orf2";
					break;
					
				case "ORF 2e":
					StationName = "orf2e";
					break;
					
				case "ORF 3":
					StationName = "orf3";
					break;
					
				case "ORF Sport Plus":
					StationName = "orfsportplus";
					break;
					
				case "Phoenix":
					StationName = "phoenix";
					break;
					
				case "PRO7":
					StationName = "pro7";
					break;
					
				case "PRO7MAXX":
					StationName = "pro7maxx";
					break;
					
				case "Puls 4":
					StationName = "puls4";
					break;
					
				case "RBB":
					StationName = "rbb";
					break;
					
				case "RIC":
					StationName = "ric";
					break;
					
				case "RTL":
					StationName = "rtl";
					break;
					
				case "RTL 2":
					StationName = "rtl2";
					break;
					
				case "RTL Nitro":
					StationName = "rtlnitro";
					break;
					
				case "Sat 1":
					StationName = "sat1";
					break;
					
				case "SF1":
					StationName = "sf1";
					break;
					
				case "SF2":
					StationName = "sf2";
					break;
					
				case "Sixx":
					StationName = "sixx";
					break;
					
				case "Sport 1":
					StationName = "sport1";
					break;
					
				case "Super RTL":
					StationName = "srtl";
					break;
					
				case "STV":
					StationName = "stv";
					break;
					
				case "SW3":
					StationName = "sw3";
					break;
					
				case "Tagesschau 24":
					StationName = "tagesschau24";
					break;
					
				case "Tele5":
					StationName = "tele5";
					break;
					
				case "Test":
					StationName = "test";
					break;
					
				case "Viva":
					StationName = "viva";
					break;
					
				case "VOX":
					StationName = "vox";
					break;
					
				case "WDR":
					StationName = "wdr";
					break;
					
				case "ZDF":
					StationName = "zdf";
					break;
					
				case "ZDF Info":
					StationName = "zdfinfo";
					break;
					
				case "ZDF Neo":
					StationName = "zdfneo";
					break;

				case "ZDF Kultur":
					StationName = "zdfkultur";
					break;

				case "BBC World":
					StationName = "bbcworld";
					break;

				case "CNBC":
					StationName = "cnbc";
					break;

				case "CNN":
					StationName = "cnn";
					break;

				case "BBC":
					StationName = "ukbbc";
					break;
                    
				case "BBC 2":
					StationName = "ukbbc2";
					break;
                    
				case "BBC 3":
					StationName = "ukbbc3";
					break;
                    
				case "BBC 4":
					StationName = "ukbbc4";
					break;
                    
				case "CBBC":
					StationName = "ukcbbc";
					break;
                    
				case "CBS Action":
					StationName = "ukcbsaction";
					break;
                    
				case "CBS Drama":
					StationName = "ukcbsdrama";
					break;
                    
				case "Channel 4":
					StationName = "ukchannel4";
					break;
                    
				case "E4":
					StationName = "uke4";
					break;
                    
				case "Film 4":
					StationName = "ukfilm4";
					break;
                    
				case "Five":
					StationName = "ukfive";
					break;
                    
				case "Horror":
					StationName = "ukhorror";
					break;
                    
				case "ITV":
					StationName = "ukitv";
					break;
                    
				case "ITV 2":
					StationName = "ukitv2";
					break;
                    
				case "ITV 3":
					StationName = "ukitv3";
					break;
                    
				case "ITV 4":
					StationName = "ukitv4";
					break;
                    
				case "More 4":
					StationName = "ukmore4";
					break;
                    
				case "Bounce TV":
					StationName = "usbouncetv";
					break;
                    
				case "NJTV":
					StationName = "usnjtv";
					break;
                    
				case "ABC":
					StationName = "uswabc";
					break;
                    
				case "CBS":
					StationName = "uswcbs";
					break;
                    
				case "NBC":
					StationName = "uswnbc";
					break;
                    
				case "NYE":
					StationName = "uswnye";
					break;
                    
				case "NYW":
					StationName = "uswnyw";
					break;
                    
				case "PIX":
					StationName = "uswpix";
					break;
                    
				case "WOR":
					StationName = "uswwor";
					break;
                    
				case "FUT":
					StationName = "uswfut";
					break;
                    
				case "NJU":
					StationName = "uswnju";
					break;
                    
				case "XTV":
					StationName = "uswxtv";
					break;

				case "Arte Fr":
					StationName = "artefr";
					break;
                    
				case "M6":
					StationName = "m6";
					break;
                    
				case "TF1":
					StationName = "tf1";
					break;
                    
				case "TV5":
					StationName = "tv5";
					break;
                    
				case "W9":
					StationName = "w9";
					break;
                    
				case "Italia 1":
					StationName = "italia1";
					break;
                    
				case "Rai 1":
					StationName = "rai1";
					break;
                    
				case "Rai 2":
					StationName = "rai2";
					break;
                    
				case "Rai 3":
					StationName = "rai3";
					break;
                    
				case "TVP Historia":
					StationName = "tvphistoria";
					break;
                    
				case "TVP Info":
					StationName = "tvpinfo";
					break;
                    
				case "TVP Kultura":
					StationName = "tvpkultura";
					break;
                    
				case "TVP Olonia":
					StationName = "tvpolonia";
					break;
                    
				case "2Plus2":
					StationName = "2plus2";
					break;
                    
				case "Perwy":
					StationName = "perwy";
					break;
                    
				case "RTR Planeta":
					StationName = "rtrplaneta";
					break;
                    
				case "TRT":
					StationName = "trt";
					break;

				// No case returns text that starts with this prefix, so a caller can tell an
				// unmatched input from a real result.
				default:
					StationName = "Unknown OTR-Station: " + Station;
					break;
			}

			return StationName;
		}

		/// <summary>
		/// Maps the display names produced by GetFormattedOTRStationName to the station codes of a
		/// different listing source. Only a subset of stations is covered. Matching is
		/// case-sensitive. Null or empty gives "No OTR File", and any other unmatched name gives
		/// "Unknown FSSde Station: " followed by the name.
		/// </summary>
		public static string GetFormattedFSSdeStationName(string Station)
		{
			string StationName = string.Empty;

			switch (Station) {
				case "3 Plus":
					StationName = "3plus";
					break;
					
				case "3Sat":
					StationName = "3sat";
					break;
					
				case "Anixe":
					StationName = "anixe";
					break;
					
				case "ARD":
					StationName = "das-erste";
					break;
					
				case "ARD Eins Festival":
					StationName = "einsfestival";
					break;
					
				case "ARD Eins Plus":
					StationName = "einsplus";
					break;
					
				case "Arte":
					StationName = "arte";
					break;
					
				case "ATV":
					StationName = "atv";
					break;
					
				case "Bayern 3":
					StationName = "bayerisches-fernsehen";
					break;
					
				case "Bibel TV":
					StationName = "bibel-tv";
					break;
					
				case "BR Alpha":
					StationName = "br-alpha";
					break;
					
				case "Comedy Central":
					StationName = "comedy-central";
					break;
					
				case "Das4":
					StationName = "das-vierte";
					break;
					
				case "Disney":
					StationName = "disney";
					break;
					
				case "DMAX":
					StationName = "dmax";
					break;
					
				case "Euro Sport":
					StationName = "eurosport";
					break;
					
				case "Kabel 1":
					StationName = "kabel-eins";
					break;
					
				case "KiKa":
					StationName = "kika";
					break;
					
				case "MDR":
					StationName = "mdr";
					break;
					
				case "N24":
					StationName = "n24";
					break;
					
				case "NDR":
					StationName = "ndr";
					break;
					
				case "Nickelodeon":
					StationName = "nickelodeon";
					break;
					
				case "NTV":
					StationName = "n-tv";
					break;
					
				case "ORF 1":
					StationName = "orf1";
					break;
					
				case "ORF 2":
					StationName = "orf2";
					break;
					
				case "ORF 3":
					StationName = "orf-iii";
					break;
					
				case "Phoenix":
					StationName = "phoenix";
					break;
					
				case "PRO7":
					StationName = "prosieben";
					break;
					
				case "PRO7MAXX":
					StationName = "prosiebenmaxx";
					break;
					
				case "Puls 4":
					StationName = "puls4";
					break;
					
				case "RBB":
					StationName = "rbb";
					break;
					
				case "RIC":
					StationName = "ric";
					break;
					
				case "RTL":
					StationName = "rtl";
					break;
					
				case "RTL 2":
					StationName = "rtl2";
					break;
					
				case "RTL Nitro":
					StationName = "rtl-nitro";
					break;
					
				case "Sat 1":
					StationName = "sat1";
					break;
					
				case "SF2":
					StationName = "srf2";
					break;
					
				case "Sixx":
					StationName = "sixx";
					break;
					
				case "Sport 1":
					StationName = "sport1";
					break;
					
				case "Super RTL":
					StationName = "superrtl";
					break;
					
				case "Tagesschau 24":
					StationName = "tagesschau24";
					break;
					
				case "Tele5":
					StationName = "tele5";
					break;
					
				case "Viva":
					StationName = "viva";
					break;
					
				case "VOX":
					StationName = "vox";
					break;
					
				case "WDR":
					StationName = "wdr";
					break;
					
				case "ZDF":
					StationName = "zdf";
					break;
					
				case "ZDF Info":
					StationName = "zdfinfo";
					break;
					
				case "ZDF Neo":
					StationName = "zdf_neo";
					break;

				case "ZDF Kultur":
					StationName = "zdf-kultur";
					break;

				case "BBC World":
					StationName = "bbc-world-news";
					break;

				case "CNBC":
					StationName = "cnbc-europe";
					break;

				case "CNN":
					StationName = "cnn-international";
					break;

				case null:
				case "":
					StationName = "No OTR File";
					break;

				// Text from the unknown-station branch of GetFormattedOTRStationName matches
				// nothing above and also ends here, with both prefixes in a row.
				default:
					StationName = "Unknown FSSde Station: " + Station;
					break;
			}

			return StationName;
		}

		/// <summary>
		/// Returns a new list of six rating texts for ratings 0 to 5, so a text's index equals its
		/// rating. Each text starts with its rating digit; SaveCutlist stores the first character
		/// of the chosen rating text as RatingByAuthor.
		/// </summary>
		public static List<string> getCutlistRatingTexts()
		{
			List<string> cutlistRatingTexts = new List<string>();
			cutlistRatingTexts.Add("0 - Test Cutlist, bitte nicht benutzen!");
			cutlistRatingTexts.Add("1 - Anfang und Ende wurden entfernt, Werbung kann noch vorhanden sein.");
			cutlistRatingTexts.Add("2 - Werbung grob entfernt (+/- 5 sec).");
			cutlistRatingTexts.Add("3 - Werbung fein entfernt (+/- 1 sec).");
			cutlistRatingTexts.Add("4 - Werbung framegenau entfernt. Doppelte Szenen nicht berücksichtigt.");
			cutlistRatingTexts.Add("5 - Werbung framegenau sowie doppelte Szenen (falls vorhanden) entfernt.");

			return cutlistRatingTexts;

		}




		/// <summary>
		/// Classifies a video by extension and, for AVI and MP4 extensions, by the encoder and
		/// pixel count of the first video stream as read by MediaInfo. An x264 stream with more
		/// than 500000 pixels is HD and one with more than 310000 is HQ; anything else is a plain
		/// AVI, or Other when the extension is MP4. Example: 1280 x 720 = 921600 gives HD, 720 x
		/// 576 = 414720 gives HQ, and 640 x 480 = 307200 in an .avi gives AVI.
		/// </summary>
		public static VideoType getVideoType(string path)
		{

			// Files of any other type return before MediaInfo opens them.
			if (!path.EndsWithFromList(Functions.AVIExtList) && !path.EndsWithFromList(Functions.MP4ExtList)) {
				return VideoType.Other;
			}

			MediaInfo MI = new MediaInfo();
			MI.Open(path);
			// Width and height come from the first video stream. A file without one gives an empty
			// string here, which counts as 0.
			int width = MI.Get_(StreamKind.Visual, 0, "Width", InfoKind.Text, InfoKind.Name).ToInteger();
			int height = MI.Get_(StreamKind.Visual, 0, "Height", InfoKind.Text, InfoKind.Name).ToInteger();

			// The encoder name has to equal "x264" exactly, case included; the next branch repeats
			// that test, so a stream from another encoder falls through to the last branch
			// whatever its size. MediaInfo is closed in each branch before the result is returned.
			if(Operators.CompareString(MI.Get_(StreamKind.Visual, 0, "Encoded_Library/Name", InfoKind.Text, InfoKind.Name), "x264", false) == 0 && width*height > 500000) {
				MI.Close();
				// The extension check at the top guarantees that one of the two tests here
				// matches, so this branch always returns.
				if (path.EndsWithFromList(Functions.AVIExtList)) {
					return VideoType.HD_AVI;
				} else if (path.EndsWithFromList(Functions.MP4ExtList)) {
					return VideoType.HD_MP4;
				}
				
			} else if (Operators.CompareString(MI.Get_(StreamKind.Visual, 0, "Encoded_Library/Name", InfoKind.Text, InfoKind.Name), "x264", false) == 0 && width*height > 310000) {
				MI.Close();
				if (path.EndsWithFromList(Functions.AVIExtList)) {
					return VideoType.HQ_AVI;
				} else if (path.EndsWithFromList(Functions.MP4ExtList)) {
					return VideoType.HQ_MP4;
				}
				
			} else {
				// Small or non-x264 streams: only the AVI extension has a type here, so an MP4
				// reaches the Other at the end.
				MI.Close();
				if (path.EndsWithFromList(Functions.AVIExtList)) {
					return VideoType.AVI;
				}
			}
			return VideoType.Other;
		}

		/// <summary>
		/// Searches TMDB for TV shows by title and fills in a link and type on every hit. The title
		/// is escaped into the query. The reachability test further down only writes to the
		/// log and does not change the result. A failure while filling in the results is logged and
		/// the partly filled search is still returned.
		/// </summary>
		public static TmdbSearch getTmdbTvShows(string title)
		{			
			Log.Info("now in function");
			
			// Uri.EscapeDataString percent-encodes spaces, '&' and '=' in the title, so the title
			// stays one query value: "Tom & Jerry" becomes "Tom%20%26%20Jerry".
			string url = TMDBUrl + "/search/tv?api_key=" + TMDBApiKey + "&query=" + Uri.EscapeDataString(title);
							
			// The key is masked before the URL goes to the log.
			Log.Info(url.Replace(TMDBApiKey, "***"));
						
			CutlistDownloader request = new CutlistDownloader(url, System.Text.Encoding.UTF8);
			Log.Info("after request");
			string result = request.submit();
			Log.Info("after submit, response: " + result);
			
			JavaScriptSerializer ser = new JavaScriptSerializer();
			Log.Info("after jsserializer creation");
			// JavaScriptSerializer fills TmdbSearch from the response JSON by matching property
			// names such as results and total_results; properties without a matching JSON field
			// stay at their defaults.
			TmdbSearch search = ser.Deserialize<TmdbSearch>(result);
			
			Log.Info("after deserialization");
			
			// searchTerm is not part of the response, so it is set afterwards and the caller gets
			// back the title it searched for.
			search.searchTerm = title;
		
			InternetTester it = new InternetTester();
			bool inet = it.Test("www.google.de", 2000);
			if (inet) {
				Log.Info("inet true");
			} else {
				Log.Info("inet false");
			}
			
			try {
				Log.Info(search.searchTerm);
				Log.Info(search.total_results);
				// A null results list throws here and is caught below, so the search is returned
				// with no links set.
				foreach (TmdbSearchResult entry in search.results) {
					Log.Info("wohaa, look mummy, a loop");
					// The link points to the show's TMDB page and is built from the numeric id of
					// the result.
					entry.link = "http://themoviedb.org/tv/" + entry.id.ToString();
					entry.type = "tvshow";
				}
			} catch (Exception ex) {
				Log.Info(ex.Message);
			}
			
			Log.Info("before return");
			return search;
		}
		
		/// <summary>
		/// Same flow as getTmdbTvShows, for movies, with German results requested through
		/// language=de. The loop here has no catch, so a failure while filling in links, such as a
		/// null results list, reaches the caller.
		/// </summary>
		public static TmdbSearch getTmdbMovies(string title)
		{			
			string url = TMDBUrl + "/search/movie?api_key=" + TMDBApiKey + "&query=" + Uri.EscapeDataString(title) + "&language=de";						
			CutlistDownloader request = new CutlistDownloader(url, System.Text.Encoding.UTF8);
			string result = request.submit();
			
			JavaScriptSerializer ser = new JavaScriptSerializer();
			TmdbSearch search = ser.Deserialize<TmdbSearch>(result);
			
			search.searchTerm = title;
			foreach (TmdbSearchResult entry in search.results) {
				entry.link = "http://themoviedb.org/movie/" + entry.id.ToString();
				entry.type = "movie";
			}
			
			return search;
		}

		/// <summary>
		/// Writes "current | total" frames into Lbl and sets the main form's keyframe status text.
		/// kfList is indexed by frame number, and an entry of 0 marks that frame as a keyframe.
		/// Example: frame 250 of 1000 with kfList[250] == 0 gives "250 | 1000" and "Keyframe [250 |
		/// 1000]".
		/// </summary>
		public static void UpdateCurrentFrameLabel(DirectShow Video, ref System.Windows.Forms.Label Lbl, List<int> kfList)
		{
			Lbl.Text = Conversions.ToString(Video.GetCurrentFrame()) + " | " + Conversions.ToString(Video.DurationInFrames);
			// The status text is cleared first, so it stays empty whenever no keyframe is found
			// below, including when kfList is empty.
			My.MyProject.Forms.frmMain.tslKeyframe.Text = "";
			if (kfList.Count > 0) {
				try {
					int ActualFrame = Video.GetCurrentFrame();
					if (kfList[ActualFrame] == 0) {
						My.MyProject.Forms.frmMain.tslKeyframe.Text = "Keyframe [" + Conversions.ToString(ActualFrame) + " | " + Conversions.ToString(Video.DurationInFrames) + "]";
					} else {
						My.MyProject.Forms.frmMain.tslKeyframe.Text = "";
					}
				} catch (Exception ex) {
					// A frame past the end of kfList throws above; the error is dropped and the
					// status text stays empty.
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
		}

		/// <summary>
		/// Shows the current and the total time as "HH:mm:ss:fff | HH:mm:ss:fff", both converted
		/// from frames through GetTime, which throws while no video is open. At 0.04 s per frame,
		/// frame 100 of 1000 gives "00:00:04:000 | 00:00:40:000".
		/// </summary>
		public static void UpdateCurrentTimeLabel(DirectShow Video, ref System.Windows.Forms.Label Lbl)
		{
			Lbl.Text = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(GetTime(Conversions.ToString(Video.GetCurrentFrame()), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp), " | "), Functions.GetTime(Conversions.ToString(Video.DurationInFrames), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp)));
		}



		/// <summary>
		/// Seeks the video to a frame chosen on the trackbar; with no video, or one that is not
		/// loaded, the call does nothing.
		/// </summary>
		public static void AlignVideoToTrackbar(DirectShow Video, int Frame)
		{
			if (Video != null && Video.Loaded)
			{
				Video.GotoFrame(Frame);
			}
		}

		/// <summary>
		/// Prepares the settings form, fills it from Settings and then takes the hotkeys from the
		/// form back into the Key fields. The steps run in this order: clear the key boxes, build
		/// the category list, hide the panels, list the codecs, show the general panel, lay out the
		/// panels, list the languages, load the stored values and parse the key boxes. The codec
		/// defaults read Items[0], so at least one codec must be enumerated, and the language
		/// folder must exist for Directory.GetFiles.
		/// </summary>
		public static void loadSettingsWindow()
		{
			using (Log.InfoCall("LoadSettingsWindow"))

			{
			frmSettings SettingsForm = My.MyProject.Forms.frmSettings;

			// Only TextBox children are cleared; other controls in the key panel keep their text.
			foreach (Control Textbox in SettingsForm.pnlKeyboardTextboxes.Controls)
			{
				if (Textbox is TextBox)
				{
					Textbox.Text = "";
				}
			}

			SettingsForm.Size = SettingsForm.MinimumSize;

			System.Windows.Forms.DataGridView dgvCat;

			dgvCat = SettingsForm.dgvCategory;
			dgvCat.Rows.Clear();
			// Seven rows, one per SettingsCategory member; each caption goes into the row whose
			// index is that member's value.
			dgvCat.Rows.Add(7);
			dgvCat[0, (int)Functions.SettingsCategory.General].Value = "Allgemein";
			dgvCat[0, (int)Functions.SettingsCategory.Path].Value = "Pfade";
			dgvCat[0, (int)Functions.SettingsCategory.Codecs].Value = "Codecs";
			dgvCat[0, (int)Functions.SettingsCategory.Trackbar].Value = "Zeitleiste";
			dgvCat[0, (int)Functions.SettingsCategory.Keyboard].Value = "Tastaturbelegung";
			dgvCat[0, (int)Functions.SettingsCategory.PostCut].Value = "Nach dem Schneiden";
			dgvCat[0, (int)Functions.SettingsCategory.Advanced].Value = "Erweitert";

			// All panels start hidden; only the general panel is shown again below.
			foreach (Control item in SettingsForm.Controls)
			{
				if (item is Panel)
				{
					item.Visible = false;
				}
			}

			// The codecs are enumerated once, and that one list fills every codec box.
			List<CodecList.CodecEntry> Hashlist = new CodecList().EnumerateCodecs();

			// Every codec list offers the same installed codecs.
			foreach (ComboBox Codecs in new[] { SettingsForm.cbbCodecAVIs, SettingsForm.cbbCodecHQ_AVIs, SettingsForm.cbbCodecHD_AVIs, SettingsForm.cbbCodecHQ_Mp4, SettingsForm.cbbCodecHD_Mp4, SettingsForm.cbbCodecOther })
			{
				Codecs.Items.Clear();
				for (int i = 0; i <= Hashlist.Count - 1; i++)
				{
					// Entries read "[type] codec"; with no codecs the boxes stay empty and the
					// Items[0] defaults further down throw.
					Codecs.Items.Add("[" + Hashlist[i].VideoType + "] " + Hashlist[i].Codec);
				}
			}

			SettingsForm.pnlGeneral.Visible = true;

			// Every panel is placed 10 pixels right of the category grid at the grid's top, as
			// tall as the grid and as wide as the rest of the client area allows, then anchored on
			// all sides so it grows with the form. Example: client width 800, grid left 10 and
			// grid client width 200 put the panel at x = 220 with width 800 - 20 - 200 - 10 = 570,
			// ending 10 pixels before the right edge.
			foreach (Control item in SettingsForm.Controls)
			{
				if (item is Panel)
				{
					item.Location = new Point(SettingsForm.dgvCategory.Left + SettingsForm.dgvCategory.ClientRectangle.Right + 10, SettingsForm.dgvCategory.Top);
					item.Size = new Size(SettingsForm.ClientRectangle.Right - (SettingsForm.dgvCategory.Left * 2) - SettingsForm.dgvCategory.ClientRectangle.Right - 10, SettingsForm.dgvCategory.Height);
					item.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
					(item as Panel).AutoScroll = true;
				}
			}

			bool englishFileExists = false;
			// Each file in the language folder becomes an entry named by its file name without
			// extension.
			List<string> Languages = System.IO.Directory.GetFiles(Language.DirectoryPath).ToList<string>();
			SettingsForm.cbbLanguage.Items.Clear();
			for (int i = 0; i <= Languages.Count - 1; i++)
			{
				string LanguageName = System.IO.Path.GetFileNameWithoutExtension(Languages[i]);
				if (Operators.CompareString(LanguageName, "en English", false) == 0) {
					englishFileExists = true;
				}
				SettingsForm.cbbLanguage.Items.Add(LanguageName);
			}
			// "en English" is added when no such file exists, so it can always be chosen and
			// matches the default of the Language setting read below.
			if (!englishFileExists) {
				SettingsForm.cbbLanguage.Items.Add("en English");
			}
			// Sorted is set after filling, which also sorts the items added so far.
			SettingsForm.cbbLanguage.Sorted = true;


				Console.WriteLine(Settings.getValue("config/Settings/Language", "en English"));
			SettingsForm.cbbLanguage.Text = Settings.getValue("config/Settings/Language", "en English");
			SettingsForm.txtUsername.Text = Settings.getValue("config/Settings/Username", "");
			SettingsForm.chkUseSmartRendering.Checked = Functions.Settings.getValue("config/Settings/SmartRendering", "True").ToBoolean();
			SettingsForm.txtFilenameExtension.Text = Functions.Settings.getValue("config/Settings/FilenameExt", ".CUT");
			SettingsForm.txtMuxExtension.Text = Functions.Settings.getValue("config/Settings/MuxExt", ".MUXED");
			SettingsForm.rdbFilenameExtensionAfter.Checked = Functions.Settings.getValue("config/Settings/FilenameExtAfter", "True").ToBoolean();
			SettingsForm.rdbFilenameExtensionBefore.Checked = Functions.Settings.getValue("config/Settings/FilenameExtBefore", "False").ToBoolean();
			SettingsForm.chkOrdnerstruktur.Checked = Functions.Settings.getValue("config/Settings/UseFolderStructure", "False").ToBoolean();
			SettingsForm.chkDateinamenerweiterung.Checked = Functions.Settings.getValue("config/Settings/UseFilenameExtension", "True").ToBoolean();
			SettingsForm.txtOutputFolder.Text = Functions.Settings.getValue("config/Settings/OutputFolder", "");
			SettingsForm.txtOriginaleFolder.Text = Functions.Settings.getValue("config/Settings/OriginaleFolder", "");
			SettingsForm.txtCutlistFolder.Text = Functions.Settings.getValue("config/Settings/CutlistFolder", "");
			SettingsForm.chkShowVDubMainWindow.Checked = Functions.Settings.getValue("config/Settings/ShowVDubMainWindow", "False").ToBoolean();
			SettingsForm.chkShowVDubStatusWindow.Checked = Functions.Settings.getValue("config/Settings/ShowVDubStatusWindow", "True").ToBoolean();
			SettingsForm.chkShowVDubStatusWindowFast.Checked = Functions.Settings.getValue("config/Settings/ShowVDubStatusWindowFast", "False").ToBoolean();
			SettingsForm.rdbCutlistSearchByName.Checked = Functions.Settings.getValue("config/Settings/SearchCutlistByName", "True").ToBoolean();
			SettingsForm.rdbCutlistSearchByBytes.Checked = Functions.Settings.getValue("config/Settings/SearchCutlistByBytes", "False").ToBoolean();
			SettingsForm.txtSeekerFrames.Text = Functions.Settings.getValue("config/Settings/SeekerFrames", "2000");

			SettingsForm.txtVDubPath.Text = Functions.Settings.getValue("config/VDub/Path", "");
			SettingsForm.txtVDubModPath.Text = Functions.Settings.getValue("config/VDubMod/Path", "");
			SettingsForm.txtCutlistURL.Text = Functions.Settings.getValue("config/Settings/CutlistURL", "http://www.cutlist.at/");
			SettingsForm.txtBatchFolder.Text = Functions.Settings.getValue("config/Settings/BatchFolder", "");

			// With nothing stored, each codec box shows its first listed codec.
			SettingsForm.cbbCodecAVIs.Text = Functions.Settings.getValue("config/Codecs/CodecAVIs/Text", SettingsForm.cbbCodecAVIs.Items[0].ToString());
			SettingsForm.cbbCodecHQ_AVIs.Text = Functions.Settings.getValue("config/Codecs/CodecHQAVIs/Text", Conversions.ToString(SettingsForm.cbbCodecHQ_AVIs.Items[0]));
			SettingsForm.cbbCodecHD_AVIs.Text = Functions.Settings.getValue("config/Codecs/CodecHDAVIs/Text", Conversions.ToString(SettingsForm.cbbCodecHD_AVIs.Items[0]));
			SettingsForm.cbbCodecHQ_Mp4.Text = Functions.Settings.getValue("config/Codecs/CodecHQMP4/Text", Conversions.ToString(SettingsForm.cbbCodecHQ_Mp4.Items[0]));
			SettingsForm.cbbCodecHD_Mp4.Text = Functions.Settings.getValue("config/Codecs/CodecHDMP4/Text", Conversions.ToString(SettingsForm.cbbCodecHD_Mp4.Items[0]));
			SettingsForm.cbbCodecOther.Text = Functions.Settings.getValue("config/Codecs/CodecOther/Text", Conversions.ToString(SettingsForm.cbbCodecOther.Items[0]));

			// The defaults are the step sizes the main form's trackbar uses now, so a setting that
			// was never stored keeps the current behaviour.
			SettingsForm.txtFramesOnClick.Text = Functions.Settings.getValue("config/Trackbar/FramesOnClick", Conversions.ToString(My.MyProject.Forms.frmMain.trbTrackbar.OnClickFrames));
			SettingsForm.txtFramesOnArrowKey.Text = Functions.Settings.getValue("config/Trackbar/FramesOnArrowKey", Conversions.ToString(My.MyProject.Forms.frmMain.trbTrackbar.OnArrowKeyFrames));
			SettingsForm.txtFramesOnMousewheel.Text = Functions.Settings.getValue("config/Trackbar/FramesOnMousewheel", Conversions.ToString(My.MyProject.Forms.frmMain.trbTrackbar.OnMousewheelFrames));
			SettingsForm.txtFramesOnMouseWheelWithCtrl.Text = Functions.Settings.getValue("config/Trackbar/FramesOnMousewheelWithCtrl", Conversions.ToString(My.MyProject.Forms.frmMain.trbTrackbar.OnMousewheelWithCtrlFrames));
			SettingsForm.txtFramesOnMouseWheelWithCtrlAndShift.Text = Functions.Settings.getValue("config/Trackbar/FramesOnMousewheelWithCtrlAndShift", Conversions.ToString(My.MyProject.Forms.frmMain.trbTrackbar.OnMousewheelWithCtrlShiftFrames));
			SettingsForm.txtFramesOnMouseMove.Text = Functions.Settings.getValue("config/Trackbar/FramesOnMouseMove", Conversions.ToString(My.MyProject.Forms.frmMain.trbTrackbar.OnMousemoveFrames));
			SettingsForm.chkInvertMousewheel.Checked = Functions.Settings.getValue("config/Trackbar/InvertMousewheel", "False").ToBoolean();
			SettingsForm.txtKeyClickBackward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyClickB", "");
			SettingsForm.txtKeyClickForward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyClickF", "");
			SettingsForm.txtKeyArrowBackward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyArrowB", KeyConv.ConvertToString(System.Windows.Forms.Keys.Left));
			SettingsForm.txtKeyArrowForward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyArrowF", KeyConv.ConvertToString(System.Windows.Forms.Keys.Right));
			SettingsForm.txtKeyScrollBackward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyScrollB", "");
			SettingsForm.txtKeyScrollForward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyScrollF", "");
			SettingsForm.txtKeyScrollStrgBackward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyScrollStrgB", "");
			SettingsForm.txtKeyScrollStrgForward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyScrollStrgF", "");
			SettingsForm.txtKeyScrollStrgShiftBackward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyScrollStrgShiftB", "");
			SettingsForm.txtKeyScrollStrgShiftForward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyScrollStrgShiftF", "");
			SettingsForm.txtKeyMouseMoveBackward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyMouseMoveB", "");
			SettingsForm.txtKeyMouseMoveForward.Text = Functions.Settings.getValue("config/Trackbar/AltKeyMouseMoveF", "");

			SettingsForm.trbSettings.SelectedValues = new TrackbarSelectedValues(20, 40);
			SettingsForm.trbSettings.BackgroundValues = new TrackbarBackgroundValues(70, 90);
			// Colors are stored as separate R, G and B texts. Convert.ToInt32 throws on a text
			// that is not a number, and Color.FromArgb throws on a value outside 0 to 255.
			SettingsForm.trbSettings.GrabberColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorGrabberR", "200")), 
				System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorGrabberG", "0")),
				System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorGrabberB", "20")));
			SettingsForm.trbSettings.BackgroundColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorBackgroundR", "255")),
				System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorBackgroundG", "255")),
				System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorBackgroundB", "255")));
			SettingsForm.trbSettings.CutColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorCutsR", "0")),
				System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorCutsG", "200")),
				System.Convert.ToInt32(Functions.Settings.getValue("config/Trackbar/ColorCutsB", "0")));

			// The sample labels take the trackbar's colors, so both show the same values.
			SettingsForm.lblColorGrabber.BackColor = SettingsForm.trbSettings.GrabberColor;
			SettingsForm.lblColorBackground.BackColor = SettingsForm.trbSettings.BackgroundColor;
			SettingsForm.lblColorCuts.BackColor = SettingsForm.trbSettings.CutColor;

			// The defaults are the current Key fields as text, so a key with no stored value keeps
			// its present binding.
			SettingsForm.txtKeyPlayPause.Text = Functions.Settings.getValue("config/Keys/PlayPause", KeyConv.ConvertToString(KeyPlayPause));
			SettingsForm.txtKeySeekerBackward.Text = Functions.Settings.getValue("config/Keys/SeekerB", KeyConv.ConvertToString(KeySeekerBackward));
			SettingsForm.txtKeySeekerForward.Text = Functions.Settings.getValue("config/Keys/SeekerF", KeyConv.ConvertToString(KeySeekerForward));
			SettingsForm.txtKeySecondsBackward.Text = Functions.Settings.getValue("config/Keys/SecondsB", KeyConv.ConvertToString(KeySecondsBackward));
			SettingsForm.txtKeySecondsForward.Text = Functions.Settings.getValue("config/Keys/SecondsF", KeyConv.ConvertToString(KeySecondsForward));
			SettingsForm.txtKeySetCurrentPosition.Text = Functions.Settings.getValue("config/Keys/SetCurrentPosition", KeyConv.ConvertToString(KeySetCurrentPosition));
			SettingsForm.txtKeySetCurrentFrom.Text = Functions.Settings.getValue("config/Keys/SetCurrentFrom", KeyConv.ConvertToString(KeySetCurrentFrom));
			SettingsForm.txtKeySetCurrentTo.Text = Functions.Settings.getValue("config/Keys/SetCurrentTo", KeyConv.ConvertToString(KeySetCurrentTo));
			SettingsForm.txtKeySplitScreen.Text = Functions.Settings.getValue("config/Keys/SplitScreen", KeyConv.ConvertToString(KeySplitScreen));
			SettingsForm.txtKeyPauseMusik.Text = Functions.Settings.getValue("config/Keys/PauseMusik", KeyConv.ConvertToString(KeyPauseMusik));
			SettingsForm.txtKeyCheckOnTheFly.Text = Functions.Settings.getValue("config/Keys/CheckOnTheFly", KeyConv.ConvertToString(KeyCheckOnTheFly));
			SettingsForm.txtKeyCut.Text = Functions.Settings.getValue("config/Keys/Cut", KeyConv.ConvertToString(KeyCut));
			SettingsForm.txtKeyJumpCutForward.Text = Functions.Settings.getValue("config/Keys/JumpCutForward", KeyConv.ConvertToString(KeyJumpCutForward));
			SettingsForm.txtKeyJumpCutBackward.Text = Functions.Settings.getValue("config/Keys/JumpCutBackward", KeyConv.ConvertToString(KeyJumpCutBackward));
			SettingsForm.txtKeyJumpKeyframeForward.Text = Functions.Settings.getValue("config/Keys/JumpKeyframeForward", KeyConv.ConvertToString(KeyJumpKeyframeForward));
			SettingsForm.txtKeyJumpKeyframeBackward.Text = Functions.Settings.getValue("config/Keys/JumpKeyframeBackward", KeyConv.ConvertToString(KeyJumpKeyframeBackward));
			SettingsForm.txtKeyDownloadCutlist.Text = Functions.Settings.getValue("config/Keys/DownloadCutlist", KeyConv.ConvertToString(KeyDownloadCutlist));
			SettingsForm.txtKeyUploadCutlist.Text = Functions.Settings.getValue("config/Keys/UploadCutlist", KeyConv.ConvertToString(KeyUploadCutlist));
			SettingsForm.txtKeyRateCutlist.Text = Functions.Settings.getValue("config/Keys/RateCutlist", KeyConv.ConvertToString(KeyRateCutlist));
			SettingsForm.txtKeyCheckCuts.Text = Functions.Settings.getValue("config/Keys/CheckCuts", KeyConv.ConvertToString(KeyCheckCuts));
			SettingsForm.txtKeyCheckThisCut.Text = Functions.Settings.getValue("config/Keys/CheckThisCut", KeyConv.ConvertToString(KeyCheckThisCut));
			SettingsForm.txtKeyOpenVideo.Text = Functions.Settings.getValue("config/Keys/OpenVideo", KeyConv.ConvertToString(KeyOpenVideo));
			SettingsForm.txtKeyCloseVideo.Text = Functions.Settings.getValue("config/Keys/CloseVideo", KeyConv.ConvertToString(KeyCloseVideo));
			SettingsForm.txtKeyOpenCutlist.Text = Functions.Settings.getValue("config/Keys/OpenCutlist", KeyConv.ConvertToString(KeyOpenCutlist));
			SettingsForm.txtKeySaveCutlist.Text = Functions.Settings.getValue("config/Keys/SaveCutlist", KeyConv.ConvertToString(KeySaveCutlist));
			SettingsForm.txtKeyCutInSingleClips.Text = Functions.Settings.getValue("config/Keys/CutInSingleClips", KeyConv.ConvertToString(KeyCutInSingleClips));
			SettingsForm.txtKeyAddCut.Text = Functions.Settings.getValue("config/Keys/AddCut", KeyConv.ConvertToString(KeyAddCut));
			SettingsForm.txtKeyDeleteCut.Text = Functions.Settings.getValue("config/Keys/DeleteCut", KeyConv.ConvertToString(KeyDeleteCut));
			SettingsForm.txtKeyReplaceCut.Text = Functions.Settings.getValue("config/Keys/ReplaceCut", KeyConv.ConvertToString(KeyReplaceCut));
			SettingsForm.txtKeyCutlistInfo.Text = Functions.Settings.getValue("config/Keys/CutlistInfo", KeyConv.ConvertToString(KeyCutlistInfo));
			SettingsForm.txtKeyCloseWindow.Text = Functions.Settings.getValue("config/Keys/CloseWindow", KeyConv.ConvertToString(KeyCloseWindow));
			SettingsForm.txtKeySearchvideotitleOnline.Text = Functions.Settings.getValue("config/Keys/SearchVideoOnline", KeyConv.ConvertToString(KeySearchVideoOnline));

			// KeysConverter writes Keys.None as "None"; blanking it shows unassigned keys as empty
			// boxes.
			foreach (Control Ctrl in SettingsForm.pnlKeyboardTextboxes.Controls)
			{
				if (Ctrl is TextBox && Ctrl.Text == "None")
				{
					Ctrl.Text = "";
				}
			}

			//Tastaturbelegungen mit den neu eingestellten Keys aktualisieren
			KeyPlayPause = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyPlayPause.Text));
			// Each box is parsed like the one for KeyPlayPause: an empty box converts to null,
			// which Conversions.ToInteger makes 0, so the key becomes Keys.None, while text that
			// is not a key name makes ConvertFromString throw.
			KeySeekerBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySeekerBackward.Text));
			KeySeekerForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySeekerForward.Text));
			KeySecondsBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySecondsBackward.Text));
			KeySecondsForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySecondsForward.Text));
			KeySetCurrentPosition = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySetCurrentPosition.Text));
			KeySetCurrentFrom = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySetCurrentFrom.Text));
			KeySetCurrentTo = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySetCurrentTo.Text));
			KeyPauseMusik = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyPauseMusik.Text));
			KeySplitScreen = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySplitScreen.Text));
			KeyCheckOnTheFly = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyCheckOnTheFly.Text));
			KeyCut = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyCut.Text));
			KeyJumpCutForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyJumpCutForward.Text));
			KeyJumpCutBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyJumpCutBackward.Text));
			KeyJumpKeyframeForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyJumpKeyframeForward.Text));
			KeyJumpKeyframeBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyJumpKeyframeBackward.Text));
			KeyDownloadCutlist = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyDownloadCutlist.Text));
			KeyUploadCutlist = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyUploadCutlist.Text));
			KeyRateCutlist = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyRateCutlist.Text));
			KeyCheckCuts = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyCheckCuts.Text));
			KeyCheckThisCut = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyCheckThisCut.Text));
			KeyOpenVideo = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyOpenVideo.Text));
			KeyCloseVideo = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyCloseVideo.Text));
			KeyOpenCutlist = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyOpenCutlist.Text));
			KeySaveCutlist = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySaveCutlist.Text));
			KeyCutInSingleClips = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyCutInSingleClips.Text));
			KeyAddCut = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyAddCut.Text));
			KeyDeleteCut = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyDeleteCut.Text));
			KeyReplaceCut = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyReplaceCut.Text));
			KeyCutlistInfo = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyCutlistInfo.Text));
			KeyCloseWindow = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyCloseWindow.Text));
			KeySearchVideoOnline = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeySearchvideotitleOnline.Text));
			KeyFrameStepOnClickForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyClickForward.Text));
			KeyFrameStepOnClickBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyClickBackward.Text));
			KeyFrameStepOnScrollForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyScrollForward.Text));
			KeyFrameStepOnScrollBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyScrollBackward.Text));
			KeyFrameStepOnScrollStrgForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyScrollStrgForward.Text));
			KeyFrameStepOnScrollStrgBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyScrollStrgBackward.Text));
			KeyFrameStepOnScrollStrgShiftForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyScrollStrgShiftForward.Text));
			KeyFrameStepOnScrollStrgShiftBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyScrollStrgShiftBackward.Text));
			KeyFrameStepOnMouseMoveForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyMouseMoveForward.Text));
			KeyFrameStepOnMouseMoveBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyMouseMoveBackward.Text));
			KeyFrameStepOnArrowForward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyArrowForward.Text));
			KeyFrameStepOnArrowBackward = (System.Windows.Forms.Keys)Conversions.ToInteger(KeyConv.ConvertFromString(SettingsForm.txtKeyArrowBackward.Text));

			SettingsForm.chkRenameAfterCutting.Checked = Functions.Settings.getValue("config/Settings/RenameAfterCutting", "False").ToBoolean();
			SettingsForm.chkPlaySound.Checked = Functions.Settings.getValue("config/Settings/PlaySound", "True").ToBoolean();
			SettingsForm.chkShowCheckCutsAfterCutting.Checked = Functions.Settings.getValue("config/Settings/ShowCheckCutsAfterCutting", "False").ToBoolean();
			SettingsForm.txtPostScriptPath.Text = Functions.Settings.getValue("config/Settings/PostCutScript", "");
			SettingsForm.chkIndexing.Checked = Functions.Settings.getValue("config/Settings/IndexFiles", "True").ToBoolean();
			SettingsForm.chkOpenCutlistDownloadAfterOpenVideo.Checked = Functions.Settings.getValue("config/Settings/OpenCutlistDownloadAfterOpenVideo", "False").ToBoolean();
			SettingsForm.chkJumpToFirstCutAfterCutlistDownload.Checked = Functions.Settings.getValue("config/Settings/JumpToFirstCut", "False").ToBoolean();
			SettingsForm.chkSelectActiveCutInDgvCuts.Checked = Functions.Settings.getValue("config/Settings/SelectActiveCutInListbox", "False").ToBoolean();
			SettingsForm.chkAlwaysSaveChangesInCutlist.Checked = Functions.Settings.getValue("config/Settings/AlwaysSaveChangesInCutlist", "False").ToBoolean();
			SettingsForm.chkOverwriteCuttedVideo.Checked = Functions.Settings.getValue("config/Settings/OverwriteCuttedVideo", "True").ToBoolean();

			// Setting Checked raises CheckedChanged only when the value changes, so these handlers
			// are called directly to apply the loaded state even when it matches the previous one.
			SettingsForm.chkOrdnerstruktur_CheckedChanged(SettingsForm.chkOrdnerstruktur, new EventArgs());
			SettingsForm.chkDateinamenerweiterung_CheckedChanged(SettingsForm.chkDateinamenerweiterung, new EventArgs());
			}
		}


		/// <summary>
		/// Parses text in the name=value;kind/// form that GetCurrentXvidSettings produces and
		/// writes the values under the current user's XviD key. String values are written as text,
		/// Binary values from their comma-separated decimal bytes and DWord values as int;
		/// ExpandString and any other kind are parsed but not written. Example:
		/// "a=5;4///b=1,2,;3///" writes the DWord a = 5 and the binary b = {1, 2}.
		/// </summary>
		public static void SetXviDSettings(string Settings) {
			
			List<RegistrySettings> listSettings = new List<RegistrySettings>();
			
			// Settings must not be empty: on an empty text the IndexOf call after the try gets a
			// start index past the end and throws outside it.
			int start = 0;
			// The loop ends after the entry whose "///" is the last one in the text. A text with
			// no "///" at all gives one failed, logged attempt and then stops, since -1 + 3 - 3
			// equals the -1 from LastIndexOf.
			do {
				try {
					// Each search starts at start + 1 so that the separator at the current
					// position is not found again. The name runs from start up to the next "=",
					// the value up to the last ";" before the next "///", and the kind up to that
					// "///".
					string name = Settings.Substring(start, Settings.IndexOf("=", start +1) - start);
					// The value ends at the last ";" before the "///", so a value may contain ";"
					// itself, while the name ends at its first "=". For "a=5;4///" this gives name
					// "a", value "5" and kind "4".
					string value = Settings.Substring((start) + name.Length + 1, Settings.LastIndexOf(";", Settings.IndexOf("///", start +1)) - ((start) + name.Length +1));
					RegistryValueKind kind = (RegistryValueKind)Conversions.ToInteger(Settings.Substring((start) + name.Length + 1 + value.Length + 1, Settings.IndexOf("///", start +1) - ((start) + name.Length + 1 + value.Length + 1)));
					listSettings.Add(new RegistrySettings(name, value, kind));
				} catch (Exception ex) {
					ProjectData.SetProjectError(ex);
					Console.WriteLine(ex.Message);
					ProjectData.ClearProjectError();
				}				
				// Moves the cursor past the three characters of "///" to the first character of
				// the next entry. An entry that fails to parse is only logged and skipped.
				start = Settings.IndexOf("///", start +1) + 3;
			} while (start-3 != Settings.LastIndexOf("///"));
			
			// The XviD subkey is opened writable and closed when the method ends.
			using RegistryKey xvidKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\GNU\\XviD", true);
			
			// OpenSubKey gives null when the key does not exist, which makes the first SetValue
			// throw; with no parsed entries nothing is written.
			foreach (RegistrySettings item in listSettings) {
				// Kinds with no case here, such as QWord or MultiString, are skipped like
				// ExpandString.
				switch (item.ValueKind) {
					case RegistryValueKind.String:
						xvidKey.SetValue(item.Name, item.Value);						
						break;
					case RegistryValueKind.ExpandString:
						break;
					case RegistryValueKind.Binary:
						// The bytes are read from one comma to the next, and the loop stops at the
						// entry followed by the last comma, which relies on the trailing comma
						// that GetCurrentXvidSettings writes. Example: "12,3," gives 12 and 3. A
						// list with no comma at all, the empty one included, makes Substring
						// throw, and this parsing is not inside a try.
						List<byte> binary = new List<byte>();
						int count = 0;
						while (true) {
							binary.Add(Conversions.ToByte(item.Value.Substring(count, item.Value.IndexOf(",", count+1) - count)));
							if (item.Value.IndexOf(",", count+1) == item.Value.LastIndexOf(",")) { // no comma found -> at the end
								break;
							}
								
							count = item.Value.IndexOf(",",count+1) +1;
							
						}
						
						
						
						// Only the write is guarded; a failure goes to the console and the next
						// value is processed.
						try {
							xvidKey.SetValue(item.Name, binary.ToArray());
						} catch (Exception ex) {
							ProjectData.SetProjectError(ex);
							Console.WriteLine(ex.Message);
							ProjectData.ClearProjectError();
						}
						
						
						break;
					case RegistryValueKind.DWord:
						// Convert.ToInt32 throws on a text that is not a number, and nothing here
						// catches it.
						xvidKey.SetValue(item.Name, Convert.ToInt32(item.Value));
						break;
				}				
			}
			
		}

		/// <summary>
		/// Creates the lng folder next to the program and, on first use, a German language file
		/// seeded with captions for the main form's menu. An existing file is left as it is, so
		/// entries added to it later are kept.
		/// </summary>
		public static void CreateLanguageFile()
		{
			string LngPath = System.Windows.Forms.Application.StartupPath + "\\lng";
			string LngFile = LngPath + "\\deutsch.lng";

			if (!System.IO.Directory.Exists(LngPath))
			{
				System.IO.Directory.CreateDirectory(LngPath);
			}

			if (!System.IO.File.Exists(LngFile))
			{
				// Dispose closes the new stream at once, so the file exists but is empty and no
				// handle is left open when the INI writes open it.
				System.IO.File.Create(LngFile).Dispose();

				// Entries go to section frmMain, keyed by menu item name, with the caption as
				// value.
				IniFile.WertSchreiben("frmMain", "mnuMainFile", "Datei", LngFile);
				IniFile.WertSchreiben("frmMain", "mnuMainFileOpen", "Öffnen", LngFile);
				IniFile.WertSchreiben("frmMain", "mnuMainFileClose", "Video schließen", LngFile);
				IniFile.WertSchreiben("frmMain", "mnuMainFileExit", "Beenden", LngFile);
				IniFile.WertSchreiben("frmMain", "mnuMainGo", "Gehe zu", LngFile);
				IniFile.WertSchreiben("frmMain", "mnuMainGoGotoFrame", "Gehe zu Frame", LngFile);
			}
		}

		/// <summary>
		/// Writes the main form's cuts into an INI-style .cutlist file at CLPath and then loads
		/// that file as the video's cutlist. Nothing is written while no video is open or the cut
		/// list is empty, and the cutlist info form is closed on every path. General holds the file
		/// and tool details, Info holds the author's rating and notes when CutlistInfoShown is
		/// true, and the CutN sections hold each cut's start and duration in seconds and in frames.
		/// </summary>
		public static void SaveCutlist(bool CutlistInfoShown, string CLPath = "")
		{			
			using (Log.InfoCall("SaveCutlist")) {
				
				Cutana.DirectShow Video = Cutana.My.MyProject.Forms.frmMain.Video;
				List<Cut> Cuts = Cutana.My.MyProject.Forms.frmMain.Cuts;
	
				if ((Video != null) && Cuts.Count > 0)
				{
					// This only checks that the VirtualDub path has a file name part;
					// FileVersionInfo.GetVersionInfo below still needs the file to exist and
					// throws otherwise.
					if (Strings.Len(System.IO.Path.GetFileName(My.MyProject.Forms.frmSettings.txtVDubPath.Text)) == 0)
					{
						System.Windows.Forms.MessageBox.Show("Der Pfad zur VirtualDub.exe scheint fehlerhaft zu sein." + Environment.NewLine + "Bitte berichtigen Sie ihn.", "VirtualDub.exe", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						My.MyProject.Forms.frmCutlistInfo.Close();
						return;
					}
	
					bool FileExists = false;
	
					// Checked before the first write, which creates the file, so FileExists tells
					// whether an earlier cutlist at this path is being overwritten.
					if (System.IO.File.Exists(CLPath))
					{
						FileExists = true;
					}
	
					// .cutlist Datei schreiben
					INIDatei INIWriter = IniFile;
	
					// Application holds the executable's name with its extension lowercased.
					INIWriter.WertSchreiben("General", "Application", System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + System.IO.Path.GetExtension(System.Windows.Forms.Application.ExecutablePath).ToLower(), CLPath);
					INIWriter.WertSchreiben("General", "Version", System.Windows.Forms.Application.ProductVersion, CLPath);
					INIWriter.WertSchreiben("General", "comment1", "The following parts of the movie will be kept, the rest will be cut out.", CLPath);
					INIWriter.WertSchreiben("General", "comment2", "All values are given in seconds.", CLPath);
					INIWriter.WertSchreiben("General", "ApplyToFile", Video.Filename, CLPath);
					INIWriter.WertSchreiben("General", "OriginalFileSizeBytes", Conversions.ToString(Video.Filesize), CLPath);
					INIWriter.WertSchreiben("General", "FramesPerSecond", Video.Fps.ToStringWithDot(), CLPath);
					INIWriter.WertSchreiben("General", "IntendedCutApplicationName", System.IO.Path.GetFileNameWithoutExtension(My.MyProject.Forms.frmSettings.txtVDubPath.Text), CLPath);
					INIWriter.WertSchreiben("General", "IntendedCutApplication", System.IO.Path.GetFileName(My.MyProject.Forms.frmSettings.txtVDubPath.Text), CLPath);
					INIWriter.WertSchreiben("General", "IntendedCutApplicationVersion", System.Diagnostics.FileVersionInfo.GetVersionInfo(My.MyProject.Forms.frmSettings.txtVDubPath.Text).ProductVersion, CLPath);
					// Smart rendering is stored as its numeric value.
					INIWriter.WertSchreiben("General", "VDUseSmartRendering", Conversions.ToString((int)Video.SmartRendering), CLPath);
	
	
					// Hier kommt nen Trick: leeren Zeilenumbruch dranhängen wenn Info nicht eingetragen wird
					// Später wird noch ein letzter Zeilenumbruch am Ende des .cutlist-Strings drangehäng,
					// so kann ich vermeiden, dass überscchüssige Zeilenumbrüche im Output-String landen.
					if (FileExists) {
						INIWriter.WertSchreiben("General", "NoOfCuts", Conversions.ToString(Cuts.Count), CLPath);
					} else {
						INIWriter.WertSchreiben("General", "NoOfCuts", Conversions.ToString(Cuts.Count) + Environment.NewLine, CLPath);
					}
	
					if (CutlistInfoShown) {
						INIWriter.WertSchreiben("Info", "Author", My.MyProject.Forms.frmSettings.txtUsername.Text, CLPath);
					}
	
					if (CutlistInfoShown) {
						// Takes the first character of the chosen rating text, its rating digit;
						// an empty rating text makes Substring throw.
						INIWriter.WertSchreiben("Info", "RatingByAuthor", My.MyProject.Forms.frmCutlistInfo.cbbRating.Text.Substring(0, 1), CLPath);
						INIWriter.WertSchreiben("Info", "EPGError", My.MyProject.Forms.frmCutlistInfo.chkEPGError.Checked ? "1" : "0", CLPath);
						INIWriter.WertSchreiben("Info", "ActualContent", My.MyProject.Forms.frmCutlistInfo.txtActualContent.Text, CLPath);
						INIWriter.WertSchreiben("Info", "MissingBeginning", My.MyProject.Forms.frmCutlistInfo.chkMissingBeginning.Checked ? "1" : "0", CLPath);
						INIWriter.WertSchreiben("Info", "MissingEnding", My.MyProject.Forms.frmCutlistInfo.chkMissingEnding.Checked ? "1" : "0", CLPath);
						INIWriter.WertSchreiben("Info", "MissingVideo", My.MyProject.Forms.frmCutlistInfo.chkMissingVideoTrack.Checked ? "1" : "0", CLPath);
						INIWriter.WertSchreiben("Info", "MissingAudio", My.MyProject.Forms.frmCutlistInfo.chkMissingAudioTrack.Checked ? "1" : "0", CLPath);
						INIWriter.WertSchreiben("Info", "OtherError", My.MyProject.Forms.frmCutlistInfo.chkOtherError.Checked ? "1" : "0", CLPath);
						INIWriter.WertSchreiben("Info", "OtherErrorDescription", My.MyProject.Forms.frmCutlistInfo.txtOtherError.Text, CLPath);
						INIWriter.WertSchreiben("Info", "SuggestedMovieName", My.MyProject.Forms.frmCutlistInfo.txtSuggestedMovieName.Text, CLPath);
	
						if (FileExists) {
							INIWriter.WertSchreiben("Info", "UserComment", My.MyProject.Forms.frmCutlistInfo.txtUserComment.Text, CLPath);
						} else {
							INIWriter.WertSchreiben("Info", "UserComment", My.MyProject.Forms.frmCutlistInfo.txtUserComment.Text + Environment.NewLine, CLPath);
						}
					}

					int i = 0;

					// Deletes Cut0, Cut1 and so on up to the first missing number, so an old file
					// with more cuts keeps none of its extra sections. Example: an old file with
					// Cut0 to Cut4 and three new cuts loses all five sections and gets Cut0 to
					// Cut2 written again.
					while (INIWriter.SektionExistiert("Cut" + Conversions.ToString(i), "", CLPath, 1024U)) {
						INIWriter.SektionLöschen("Cut" + Conversions.ToString(i), CLPath);
						i = checked(i + 1);
					}

					int loopTo = checked(Cuts.Count - 1);
					// Sections are numbered from 0 in the order of the cut list.
					for (i = 0; i <= loopTo; i++) {
						INIWriter.WertSchreiben("Cut" + Conversions.ToString(i), "Start", Cuts[i].StartSecond.ToStringWithDot(), CLPath);
						INIWriter.WertSchreiben("Cut" + Conversions.ToString(i), "Duration", Cuts[i].DurationSecond.ToStringWithDot(), CLPath);
						INIWriter.WertSchreiben("Cut" + Conversions.ToString(i), "StartFrame", Cuts[i].StartFrame.ToString(), CLPath);
						if (FileExists)
							INIWriter.WertSchreiben("Cut" + Conversions.ToString(i), "DurationFrames", Cuts[i].DurationFrame.ToString(), CLPath);
						else
							INIWriter.WertSchreiben("Cut" + Conversions.ToString(i), "DurationFrames", Cuts[i].DurationFrame.ToString(), CLPath);
					}

					INIWriter = null;

					// The file is read back, so the video's cutlist holds what was written.
					Video.Cutlist = new Cutlist(CLPath);

					// The file's existence is the only success test, and the outcome is only
					// logged.
					if (System.IO.File.Exists(CLPath)) {
						Log.Info("Cutlist saved successfully. Path: " + CLPath);
					} else {
						Log.Warn("Could not save cutlist.");
					}
					
				}
				// Reached after saving and when there was nothing to save; the VirtualDub error
				// path closes the form itself before it returns.
				My.MyProject.Forms.frmCutlistInfo.Close();
				
			}
		}

		/// <summary>
		/// Opens the first command-line argument that ends with a known video extension and ignores
		/// the rest. An empty array gives UBound -1, so the loop does not run.
		/// </summary>
		public static void CheckForArguments(string[] Args)
		{
			int loopTo = Information.UBound(Args);
			for (int i = 0; i <= loopTo; i++) {
				if (Args[i].EndsWithFromList(VideoExtensions)) {
					My.MyProject.Forms.frmMain.OpenViaWindowsExplorer(Args[i]);
					break;
				}
			}
		}

		public static void ErrMsgNoInternetConnection()
		{
			MessageBox.Show("Es konnte keine Verbindung zum Internet hergestellt werden." + Environment.NewLine + "Möglicherweise wird dies durch eine Firewall verhindert." + Environment.NewLine + Environment.NewLine + "Bitte erlauben Sie den Zugriff und wiederholen Sie den Vorgang.", "Keine Internetverbindung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// True only when the user answers Yes.
		/// </summary>
		public static bool ErrMsgOverrideFile(string Filename)
		{
			if (MessageBox.Show("Die Datei '" + Filename + "' existiert bereits." + Environment.NewLine + "Möchten Sie sie überschreiben?", "Überschreiben?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				return true;
			} else {
				return false;
			}
		}

		public static void ErrMsgFilenameExtensionEmpty()
		{
			MessageBox.Show("Bitte geben Sie unter 'Allgemein' an, welcher Text beim Schneiden an" + Environment.NewLine + "den ursprünglichen Dateinamen angehängt werden soll.", "Dateinamen-Erweiterung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public static void ErrMsgMuxExtensionEmpty()
		{
			MessageBox.Show("Bitte geben Sie unter 'Allgemein' an, welcher Text beim Muxen an" + Environment.NewLine + "den ursprünglichen Dateinamen angehängt werden soll.", "Dateinamen-Erweiterung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// False only when the user answers No.
		/// </summary>
		public static bool ErrMsgSaveChanges()
		{
			if (MessageBox.Show("Sie haben Änderungen an der Cutlist vorgenommen." + Environment.NewLine + "Möchten Sie diese speichern?", "Ungespeicherte Änderungen", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No) {
				return false;
			} else {
				return true;
			}
		}

		public static void ErrMsgBatchFolderNotSet()
		{
			MessageBox.Show("Sie müssen in den Einstellungen unter Pfade einen Batch-Ordner angeben um diese Funktion nutzen zu können.", "Batch-Ordner", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Opens a web page or a folder with the desktop's program for it. Mono's Process.Start opens
		/// no URL, so on Unix the target is handed to xdg-open.
		/// </summary>
		public static void OpenWithShell(string Target)
		{
			// The target is quoted so a path or URL with spaces reaches xdg-open as one argument.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start("xdg-open", "\"" + Target + "\"");
			else
				Process.Start(Target);
		}

	}
}
