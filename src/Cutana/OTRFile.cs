/*
 * Builds a description of one recording from its file path. The constructor first resets every
 * field, then fills in the path parts and the video quality. It then tries to parse series, title,
 * air date and time, station and duration out of the file name with a single regular expression.
 * Fields the file name cannot supply keep their reset values. The Output property starts as the
 * bare file name.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Cutana
{
	class OTRFile : ICloneable, IDisposable
	{
	
		private string _Title;
		public string Title {
			get { return _Title; }
			set { _Title = value; }
		}

		private DateTime _AirDate;
		public DateTime AirDate {
			get { return _AirDate; }
			set { _AirDate = value; }
		}

		private DateTime _AirTime;
		public DateTime AirTime {
			get { return _AirTime; }
			set { _AirTime = value; }
		}

		private DateTime _ReleaseDate;
		public DateTime ReleaseDate {
			get { return _ReleaseDate; }
			set { _ReleaseDate = value; }
		}

		private string _Station;
		public string Station {
			get { return _Station; }
			set { _Station = value; }
		}

		private int _Duration;
		public int Duration {
			get { return _Duration; }
			set { _Duration = value; }
		}

		private List<string> _Episodename;
		public List<string> Episodename {
			get { return _Episodename; }
			set { _Episodename = value; }
		}

		private List<int> _EpisodeNumber;
		public List<int> EpisodeNumber {
			get { return _EpisodeNumber; }
			set { _EpisodeNumber = value; }
		}

		private List<int> _AbsoluteEpisodeNumber;
		public List<int> AbsoluteEpisodeNumber {
			get { return _AbsoluteEpisodeNumber; }
			set { _AbsoluteEpisodeNumber = value; }
		}

		private List<int> _SeasonNumber;
		public List<int> SeasonNumber {
			get { return _SeasonNumber; }
			set { _SeasonNumber = value; }
		}

		private int _Parts;
		public int Parts {
			get { return _Parts; }
			set { _Parts = value; }
		}

		private int _currentPart;
		public int currentPart {
			get { return _currentPart; }
			set { _currentPart = value; }
		}

		private Functions.VideoType _Quality;
		public Functions.VideoType Quality {
			get { return _Quality; }
			set { _Quality = value; }
		}

		private string _Path;
		public string Path {
			get { return _Path; }
			set { _Path = value; }
		}

		private string _Filename;
		public string Filename {
			get { return _Filename; }
			set { _Filename = value; }
		}

		private string _FilenameWithoutExtension;
		public string FilenameWithoutExtension {
			get { return _FilenameWithoutExtension; }
			set { _FilenameWithoutExtension = value; }
		}

		private string _Extension;
		public string Extension {
			get { return _Extension; }
			set { _Extension = value; }
		}

		private string _Output;
		public string Output {
			get { return _Output; }
			set { _Output = value; }
		}

		private bool _EditedOutputByHand;
		public bool EditedOutputByHand {
			get { return _EditedOutputByHand; }
			set { _EditedOutputByHand = value; }
		}

		private Functions.OTRFileType _Type;
		public Functions.OTRFileType Type {
			get { return _Type; }
			set { _Type = value; }
		}

		/// <summary>
		/// The fields are set to defaults before any parsing, so a name the regex does not match
		/// still leaves empty strings, empty lists, zero counts, NoVideo and Unknown. The AirDate,
		/// AirTime and ReleaseDate fields are never assigned here and stay at DateTime.MinValue.
		/// </summary>
		public OTRFile(string Path)
		{

			Title = "";
			Station = "";
			Duration = 0;
			Episodename = new List<string>();
			EpisodeNumber = new List<int>();
			AbsoluteEpisodeNumber = new List<int>();
			SeasonNumber = new List<int>();
			Parts = 0;
			currentPart = 0;
			Quality = Functions.VideoType.NoVideo;
			this.Path = "";
			Filename = "";
			FilenameWithoutExtension = "";
			Extension = "";
			Output = "";
			EditedOutputByHand = false;
			Type = Functions.OTRFileType.Unknown;

			this.Path = Path;
			Filename = System.IO.Path.GetFileName(Path);
			FilenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(Path);
			Extension = System.IO.Path.GetExtension(Path);

			// Quality is looked up only when EndsWithFromList accepts the path against
			// Functions.VideoExtensions; otherwise it stays NoVideo.
			if (Extensions.EndsWithFromList(Path, Functions.VideoExtensions))
			{
				Quality = Functions.getVideoType(Path);
			}
			else {
				Quality = Functions.VideoType.NoVideo;
			}

			// Leading S99_ and E99_ groups are optional, and so is an S99E99_ block after the
			// title. The lazy title group stops at the first underscore, or at a double-underscore
			// segment, that lets a date of the form yy.mm.dd_hh-mm_ follow. For example,
			// "Show_Name_21.03.15_20-15_xy_45_rest.avi" gives the title Show_Name, year 21, month
			// 03, day 15, hour 20, minute 15, station xy and duration 45.
			Regex r = new Regex(@"(S(?<season>\d{2})_){0,1}(E(?<episode>\d{2})_){0,1}(?<title>.+?)(?:__.+?_|_)(S(?<season2>\d{2})E(?<episode2>\d{2})_){0,1}(?<year>\d{2})\.(?<month>\d{2})\.(?<day>\d{2})_(?<hour>\d{2})-(?<minute>\d{2})_(?<station>.+?)_(?<duration>\d+?)_");
			MatchCollection matches = r.Matches(Filename);

			// Parsing happens only when the pattern matches exactly once. Zero matches, or more
			// than one, leave every parsed field at its default.
			if (matches.Count == 1)
			{
				// The prefix S group takes precedence over the S99E99 block, so at most one season
				// and one episode are added. Type becomes Series only when a season was found; an
				// episode number alone does not change it.
				if (!matches[0].Groups["season"].Value.Equals(""))
				{
					SeasonNumber.Add(matches[0].Groups["season"].Value.ToInteger());
					Type = Functions.OTRFileType.Series;
				}
				else if (!matches[0].Groups["season2"].Value.Equals(""))
				{
					SeasonNumber.Add(matches[0].Groups["season2"].Value.ToInteger());
					Type = Functions.OTRFileType.Series;
				}

				if (!matches[0].Groups["episode"].Value.Equals(""))
				{
					EpisodeNumber.Add(matches[0].Groups["episode"].Value.ToInteger());
				}
				else if (!matches[0].Groups["episode2"].Value.Equals(""))
				{
					EpisodeNumber.Add(matches[0].Groups["episode2"].Value.ToInteger());
				}

				Title = matches[0].Groups["title"].Value;
				// Underscores become spaces, so the title "Show_Name" becomes "Show Name". The
				// following replacements then shorten runs of spaces.
				Title = Title.Replace("_", " ");
				Title = Title.Replace("  ", " ");
				Title = Title.Replace("   ", " ");
				
				int day = matches[0].Groups["day"].Value.ToInteger();
				int month = matches[0].Groups["month"].Value.ToInteger();
				// The regex captures the year as two digits, which are read as 2000 to 2099, so
				// "21" gives 2021. An impossible day or month, such as 02.30, makes the DateTime
				// constructor throw ArgumentOutOfRangeException.
				int year = 2000 + matches[0].Groups["year"].Value.ToInteger();
				AirDate = new DateTime(year, month, day);
				int minute = matches[0].Groups["minute"].Value.ToInteger();
				int hour = matches[0].Groups["hour"].Value.ToInteger();
				// Only the hour and minute carry meaning here. The date part is taken from the
				// clock at construction time. An hour above 23 or a minute above 59 throws.
				AirTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);

				Station = matches[0].Groups["station"].Value;
				Station = Functions.GetFormattedOTRStationName(Station);
				// A station name that the formatter reports as unknown is stored as an empty
				// string rather than as the placeholder text.
				if (Station.StartsWith("Unknown OTR-Station"))
					Station = "";
				Duration = matches[0].Groups["duration"].Value.ToInteger();
			}

			// Output is seeded with the unchanged file name, whether or not parsing succeeded.
			Output = Filename;
		}

		#region IDisposable Support
		private bool disposedValue;
		/// <summary>
		/// MemberwiseClone makes a shallow copy. The clone shares the same Episodename,
		/// EpisodeNumber, AbsoluteEpisodeNumber and SeasonNumber list instances with the original,
		/// so adding to one is seen by the other.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
		/// <summary>
		/// The only state this changes is disposedValue, so later calls do nothing further.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
			}
			disposedValue = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
