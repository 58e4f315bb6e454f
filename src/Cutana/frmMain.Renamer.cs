/*
 * Looks up a recording's schedule entry on the FSSde website to fill in its title, episode names
 * and numbers, season and part, and rewrites the Output names of the shared RenameEntries list for
 * batch renaming. GetSeriesInfosFromOTRString builds an OTRFile from the file name and loads the
 * station's schedule page for that title, using the site's search when the page is missing. It
 * then walks schedule pages downward, looking for an entry whose date and time lie within ten
 * minutes of the recording, and sets Type to Series or Movie from the numbers it finds. Each
 * Renamer method recomputes every entry's Output from its unchanged Filename, so one operation's
 * result replaces the previous one instead of stacking on it. Insert, delete and numbering count
 * their position either from the start of the name or from the end of the name without extension,
 * and return the longest name length without extension.
 */
using Cutana;
using Cutana.Errors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
namespace Cutana
{
    partial class frmMain
    {
        /// <summary>
        /// Returns the OTRFile built from Path. The unknown-station and non-OTR exits return it
        /// without setting Type, and every other exit sets Type to Series or Movie.
        /// </summary>
        private Cutana.OTRFile GetSeriesInfosFromOTRString(string Path)
        {
            using (var _e = Log.InfoCall("GetSeriesInfosFromOTRString"))
            {
                // Stays null only until one branch of the reachability check assigns it.
                OTRFile ReturnOTR = null;
                // Keeps the file-name title when a search hit has replaced it, so the Movie
                // branches can put it back; it stays empty otherwise.
                string MovieTitleBackup = "";
                InternetTester IT = new InternetTester();
                // Nothing is fetched when the reachability check fails; the type decision below
                // then works on what the file name alone gives.
                if (IT.CheckFirewall("www.google.com", 1000))
                {
                    ReturnOTR = new OTRFile(Path);
                    // Turns the station from the file name into the site's station path segment;
                    // failures come back as the two sentinel texts checked next, and both end the
                    // lookup with only the file-name data.
                    string Station = Functions.GetFormattedFSSdeStationName(ReturnOTR.Station);
                    if (Station.StartsWith("Unknown FSSde Station"))
                    {
                        Log.Error("Unknown FSSde station: " + ReturnOTR.Station);
                        return ReturnOTR;
                    }
                    else if (Station == "No OTR File")
                    {
                        Log.Info("No OTR File: " + ReturnOTR.Filename);
                        return ReturnOTR;
                    }

                    MatchCollection matches = null;
                    MatchCollection matches_simpledate = null;

                    string URL_with_Date = "";

                    CutlistDownloader webclient = new CutlistDownloader();
                    string Source = "";
                    bool FoundTitleOnFSSde = false;
                    int FSSdeTries = 0;
                    // Up to three attempts to load the schedule page. A 404 uses up an attempt and
                    // may replace the title with the one the site's search returns; a "too many
                    // requests" page waits before the next attempt.
                    while (!(FoundTitleOnFSSde) & FSSdeTries < 3)
                    {
                        Log.Info("Searching on FSSde, attempt " + (FSSdeTries + 1));
                        // Spaces become dashes in the path, e.g. title "Some Show" gives
                        // "/Some-Show/sendetermine/" followed by the station.
                        URL_with_Date = "http://www.fernsehserien.de/" + ReturnOTR.Title.Replace(" ", "-") + "/sendetermine/" + Station;
                        Log.Info("URL: " + URL_with_Date);
                        webclient.URL = URL_with_Date;
                        Source = webclient.Content();

                        // A missing page is recognised by the body being exactly the text "404".
                        if (Source == "404")
                        {
                            // series search
                            Log.Warn("Web response 404");
                            Log.Info("Using FSSde search");
                            URL_with_Date = "http://www.fernsehserien.de/suche/" + ReturnOTR.Title.Replace(" ", "-");
                            Log.Info("URL: " + URL_with_Date);
                            webclient.URL = URL_with_Date;
                            Source = webclient.Content();
                            // The greedy .+\/ skips to the last slash inside the underlined link
                            // text, so only the series' path segment is captured.
                            var myRegex = new Regex(@"\<u\>http:\/\/.+\/(?<title>(.+?))\<\/u\>");
                            matches = myRegex.Matches(Source);
                            // Only a single hit replaces the title; with zero or several hits the
                            // next attempt requests the same address again.
                            if (matches.Count == 1)
                            {
                                Log.Info("MatchCollection count = 1");
                                MovieTitleBackup = ReturnOTR.Title;
                                // Dashes become spaces and each word is capitalised by the current
                                // culture, e.g. "some-show" gives "Some Show"; the next attempt
                                // builds its URL from this title.
                                ReturnOTR.Title = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(matches[0].Groups["title"].Value.Replace("-", " "));
                                Log.Info("New series title: " + ReturnOTR.Title);
                            }
                            else
                            {
                                Log.Warn("MatchCollection count = " + matches.Count);
                            }
                            FSSdeTries += 1;
                        }
                        else if (Source.Count("Zugriffsverletzung") > 0)
                        {
                            // too many requests
                            Log.Warn("Too many requests. Waiting...");
                            // Waits two seconds; the attempt still counts toward the limit of
                            // three.
                            Thread.Sleep(2000);
                            FSSdeTries += 1;
                        }
                        else
                        {
                            // A 503 ends the lookup at once without further attempts: one
                            // placeholder episode name with zero episode, absolute episode and
                            // season numbers is added, and the file is marked Series.
                            if (Source.Contains("(503)"))
                            {
                                // server error 503
                                ReturnOTR.Episodename.Add("SERVERFEHLER - BITTE VERSUCHEN SIE ES SPÄTER");
                                ReturnOTR.EpisodeNumber.Add(0);
                                ReturnOTR.AbsoluteEpisodeNumber.Add(0);
                                ReturnOTR.SeasonNumber.Add(0);
                                ReturnOTR.Type = Functions.OTRFileType.Series;
                                return ReturnOTR;
                            }
                            Log.Info("Found title on FSSde");
                            // Leaves the loop with Source holding the first schedule page, which
                            // the page walk below reads before loading any other.
                            FoundTitleOnFSSde = true;
                        }
                    }
                    Log.Info("If Not FoundTitleOnFSSde Then");
                    if (!(FoundTitleOnFSSde))
                    {
                        Log.Info("Title not found on FSSde after 3 attempts. Title: " + ReturnOTR.Title);

                        // only work on title, skip date
                        ReturnOTR.Title = ReturnOTR.Title.Replace("-", " ");
                        ReturnOTR.Type = Functions.OTRFileType.Movie;
                        return ReturnOTR;
                    }

                    // Number of the highest schedule page, read from a link on the first page; it
                    // stays 0 when no such link is found.
                    int lastpage = 0;
                    string index = "http://www.fernsehserien.de/" + ReturnOTR.Title.Replace(" ", "-") + "/sendetermine/" + Station;
                    // Dots and slashes of the index address are escaped so it matches literally
                    // after an opening quote, and everything up to the closing quote and bracket
                    // is captured as the page suffix.
                    var myRegexIndex = new Regex(  @""""+ index.Replace(".", @"\.").Replace("/", @"\/") + @"(?<page>(.*?))"">",
                        RegexOptions.IgnoreCase);
                    matches = myRegexIndex.Matches(Source);
                    if (matches.Count > 0)
                    {
                        string dirtyPage = matches[0].Groups["page"].Value;
                        if (dirtyPage.Length >= 1)
                        {
                            // Only a capture starting with a slash is a page suffix, e.g. a link
                            // ending in "/sendetermine/<station>/4" captures "/4" and sets
                            // lastpage to 4; a link to the bare index captures nothing and
                            // lastpage stays 0.
                            if (dirtyPage.Substring(0, 1) == "/")
                            {
                                lastpage = Conversions.ToInteger(dirtyPage.Substring(1, dirtyPage.Length - 1));
                            }
                        }
                    }

                    List<string> HitList = new List<string>();
                    // k counts the passes. The page named in the logs is lastpage - k + 1, so the
                    // first pass reads the page already loaded and each later pass reads the page
                    // one lower.
                    int k = 1;
                    do
                    {
                        Log.Info("Starting to collect entries on page " + System.Convert.ToString(lastpage - k + 1));
                        // Singleline lets a tbody block span line breaks, and the lazy .+? ends
                        // each match at the first closing tag, so every block is matched
                        // separately.
                        var myRegex = new Regex(@"\<tbody.+?\<\/tbody\>", RegexOptions.Singleline);
                        matches = myRegex.Matches(Source);
                        for (int i = 0; i <= matches.Count - 1; i++)
                        {
                            // A block with the date cell starts a new hit and any other block is
                            // appended to the previous hit, so an airing spread over several
                            // blocks stays one string; the first block always starts a hit, so
                            // HitList is never empty when appending.
                            if (i == 0 || matches[i].Value.Contains(@"class=""sendetermine-datum"""))
                            {
                                HitList.Add(matches[i].Value);
                            }
                            else
                            {
                                HitList[HitList.Count - 1] += matches[i].Value;
                            }
                        }

                        Log.InfoCall("Found " + HitList.Count + " entries.");
                        for (int j = 0; j <= HitList.Count - 1; j++)
                        {
                            // Both keep DateTime's default value when the hit has no date or time
                            // text.
                            DateTime Date = new DateTime();
                            DateTime Time = new DateTime();
                            var myRegexDate = new Regex(@"\d{2}\.\d{2}\.\d{4}");
                            matches_simpledate = myRegexDate.Matches(HitList[j]);
                            if (matches_simpledate.Count > 0)
                            {
                                // The first dd.MM.yyyy text in the hit is split by position:
                                // characters 6 to 9 are the year, 3 to 4 the month and 0 to 1 the
                                // day.
                                Date = new DateTime(
                                    matches_simpledate[0].Value.Substring(6, 4).ToInteger(),
                                    matches_simpledate[0].Value.Substring(3, 2).ToInteger(), 
                                    matches_simpledate[0].Value.Substring(0, 2).ToInteger()
                                );
                            }
                            // The leading > ties the time to a tag's text. The time is put on
                            // today's date only so it can be compared by its short time text, e.g.
                            // ">20:15" gives hour 20 from characters 1 to 2 and minute 15 from
                            // characters 4 to 5.
                            var myRegexTime = new Regex(@">\d{2}:\d{2}");
                            matches_simpledate = myRegexTime.Matches(HitList[j]);
                            if (matches_simpledate.Count > 0)
                            {
                                Time = new DateTime(
                                    DateTime.Now.Year,
                                    DateTime.Now.Month, 
                                    DateTime.Now.Day, 
                                    matches_simpledate[0].Value.Substring(1,2).ToInteger(), 
                                    matches_simpledate[0].Value.Substring(4, 2).ToInteger(),
                                    0
                                );
                            }
                            // The next day is accepted too, because an offset of up to ten minutes
                            // can move an airing past midnight onto the following date.
                            if (Date.ToShortDateString() == ReturnOTR.AirDate.ToShortDateString() || Date.ToShortDateString() == ReturnOTR.AirDate.AddDays(1).ToShortDateString())
                            {
                                Log.Info("Found AirDate on Page: " + Convert.ToString(lastpage - k + 1));
                                // Tries every minute from ten before to ten after the recorded
                                // start, so a listed time within ten minutes of it counts as a
                                // match.
                                for (int x = -10; x <= 10; x++)
                                {
                                    int HourAdd = ReturnOTR.AirTime.Hour;
                                    int MinOfOTR = ReturnOTR.AirTime.Minute + x;
                                    // Minute overflow carries into the hour and wraps 24 to 0,
                                    // e.g. AirTime 20:55 with x = 7 gives 21:02.
                                    if (MinOfOTR > 59)
                                    {
                                        HourAdd = HourAdd + 1;
                                        if (HourAdd == 24)
                                        {
                                            HourAdd = 0;
                                        }
                                        MinOfOTR = MinOfOTR - 60;
                                    }
                                    // Underflow borrows from the hour and wraps -1 to 23, e.g.
                                    // AirTime 00:03 with x = -5 gives 23:58; the date check then
                                    // still requires AirDate itself, because adding a day needs an
                                    // AirTime hour of 23.
                                    if (MinOfOTR < 0)
                                    {
                                        HourAdd = HourAdd - 1;
                                        if (HourAdd == -1)
                                        {
                                            HourAdd = 23;
                                        }
                                        MinOfOTR = MinOfOTR + 60;
                                    }
                                    // Both clock times are built on today's date; the entry's
                                    // date must be the recording's, or the next day for an offset
                                    // past midnight (AirTime 23:55 with x = 8 matches 00:03 on the
                                    // next day).
                                    if (Time.ToShortTimeString() == new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, HourAdd, MinOfOTR, 0).ToShortTimeString() && Date.ToShortDateString() == ReturnOTR.AirDate.AddDays(ReturnOTR.AirTime.Hour == 23 && HourAdd == 0 ? 1 : 0).ToShortDateString())
                                    {
                                        Log.Info("Found AirTime");
                                        // TITLE
                                        var myRegexTitle = new Regex(@"\<div.+?class=""no-print""\>\<b.+?\>(?<title>(.+?))\<\/b\>", RegexOptions.Singleline);
                                        matches = myRegexTitle.Matches(Source);

                                        if (matches.Count == 1)
                                        {
                                            // The capture's last character is dropped and
                                            // characters not allowed in Windows file names are
                                            // removed before it becomes the title.
                                            ReturnOTR.Title = matches[0].Groups["title"].Value.Substring(0, matches[0].Groups["title"].Value.Length - 1).RemoveInvalidChars("\\/:*?\"<>|");
                                            Log.Info("Title found: " + ReturnOTR.Title);
                                        }

                                        // one or more parts
                                        ReturnOTR.Parts = HitList[j].Count("sendetermine-titel");
                                        if (ReturnOTR.Parts > 1)
                                        {
                                            Log.Info("OTR file consists of " + ReturnOTR.Parts + " parts.");
                                        }
                                        else
                                        {
                                            Log.Info("OTR file consists of 1 part.");
                                        }

                                        // EPISODENAME
                                        var myRegexEpisodename = new Regex(@"\<td class=""sendetermine-titel.*\>.*?\<b style.*?\>(?<title>(.+?))\<");
                                        matches = myRegexEpisodename.Matches(HitList[j]);
                                        for (int y = 0; y <= matches.Count - 1; y++)
                                        {
                                            ReturnOTR.Episodename.Add(matches[y].Groups["title"].Value.RemoveInvalidChars("\\/:*?\"<>|"));
                                            Log.Info("Episodename found: " + ReturnOTR.Episodename[ReturnOTR.Episodename.Count - 1]);
                                        }

                                        // ABSOLUTE EPISODENUMBER
                                        var myRegexAbsoluteEpisodenumber = new Regex(@"<b>(?<episode>(\d|\d{2}|\d{3}))</b>");
                                        matches = myRegexAbsoluteEpisodenumber.Matches(HitList[j]);
                                        for (int y = 0; y <= matches.Count - 1; y++)
                                        {
                                            ReturnOTR.AbsoluteEpisodeNumber.Add(matches[y].Groups["episode"].Value.ToInteger());
                                            Log.Info("AbsoluteEpisodeNumber found: " + ReturnOTR.AbsoluteEpisodeNumber[ReturnOTR.AbsoluteEpisodeNumber.Count - 1]);
                                        }

                                        // EPISODE NUMBER
                                        var myRegexEpisodenumber = new Regex(@"808080"">(?<episode>(\d|\d{2}|\d{3}))</span>");
                                        matches = myRegexEpisodenumber.Matches(HitList[j]);
                                        for (int y = 0; y <= matches.Count - 1; y++)
                                        {
                                            ReturnOTR.EpisodeNumber.Add(matches[y].Groups["episode"].Value.ToInteger());
                                            Log.Info("EpisodeNumber found: " + ReturnOTR.EpisodeNumber[ReturnOTR.EpisodeNumber.Count - 1]);
                                        }

                                        // SEASON
                                        var myRegexSeason = new Regex(@"808080"">(?<season>(\d|\d{2}))\.</span>");
                                        matches = myRegexSeason.Matches(HitList[j]);
                                        for (int y = 0; y <= matches.Count - 1; y++)
                                        {
                                            ReturnOTR.SeasonNumber.Add(matches[y].Groups["season"].Value.ToInteger());
                                            Log.Info("SeasonNumber found: " + ReturnOTR.SeasonNumber[ReturnOTR.SeasonNumber.Count - 1]);
                                        }

                                        // A name with _PART before the extension is one piece of a
                                        // recording split into parts; the text from the last _PART
                                        // up to the last dot keeps only its digits, e.g.
                                        // "Show_PART2.avi" gives "_PART2" and part 2.
                                        if (LikeOperator.LikeString(Path, "*_PART*.*", CompareMethod.Binary))
                                        {
                                            // CURRENT PART
                                            int PartNumber = (Path.Substring(Path.LastIndexOf("_PART"), Path.LastIndexOf(".") - Path.LastIndexOf("_PART"))).RemoveNonDigitChars();
                                            ReturnOTR.currentPart = PartNumber;
                                        }
                                        
                                        // determine File Type
                                        if (ReturnOTR.SeasonNumber.Count > 0 & ReturnOTR.EpisodeNumber.Count > 0)
                                        {
                                            ReturnOTR.Type = Functions.OTRFileType.Series;
                                        }
                                        else
                                        {
                                            if (!String.IsNullOrEmpty(MovieTitleBackup))
                                            {
                                                ReturnOTR.Title = MovieTitleBackup;
                                            }
                                            ReturnOTR.Type = Functions.OTRFileType.Movie;
                                        }
                                        return ReturnOTR;
                                    }
                                }
                            }
                        }
                        // Loads the next lower page for the following pass; after twelve passes
                        // without a match the loop ends and control goes on to the final type
                        // decision.
                        URL_with_Date = index + @"/" + (lastpage - k);
                        webclient.URL = URL_with_Date;
                        Source = webclient.Content();
                        k = k + 1;
                    }
                    while (k <= 12);
                }
                else
                {
                    Log.Error("No internet connection");
                    ReturnOTR = new OTRFile(Path);
                }

                // determine File Type
                if (ReturnOTR.SeasonNumber.Count > 0 & ReturnOTR.EpisodeNumber.Count > 0)
                {
                    ReturnOTR.Type = Functions.OTRFileType.Series;
                }
                else
                {
                    if (!String.IsNullOrEmpty(MovieTitleBackup))
                    {
                        ReturnOTR.Title = MovieTitleBackup;
                    }
                    ReturnOTR.Type = Functions.OTRFileType.Movie;
                }
                return ReturnOTR;
            }
        }

        /// <summary>
        /// Sets every entry's Output from its original name. The search text is replaced only in
        /// the name without extension; an empty search text, or a name that doesn't contain it,
        /// keeps the original name.
        /// </summary>
        private void RenamerReplace(string SearchFor, string ReplaceWith, bool CaseSensitive)
        {
            using (var _e = Log.InfoCall("RenamerReplace"))
            {
                for (int i = 0; i <= RenameEntries.Count - 1; i++)
                {
                    // empty search request
                    if (string.IsNullOrEmpty(SearchFor))
                    {
                        RenameEntries[i].Output = RenameEntries[i].Filename;
                    }
                    // Search term is in filename
                    else if (RenameEntries[i].FilenameWithoutExtension.ToLower().Contains(SearchFor.ToLower()))
                    {
                        if (CaseSensitive == true)
                        {
                            // Ordinal replace, e.g. "old_name.mkv" with "old" to "new" gives
                            // "new_name" plus the unchanged ".mkv".
                            RenameEntries[i].Output = RenameEntries[i].FilenameWithoutExtension.Replace(SearchFor, ReplaceWith) + RenameEntries[i].Extension;
                        }
                        else
                        {
                            // Case is ignored by the current culture's rules, so "OLD_name"
                            // searched with "old" is replaced as well.
                            RenameEntries[i].Output = RenameEntries[i].FilenameWithoutExtension.Replace(SearchFor, ReplaceWith, StringComparison.CurrentCultureIgnoreCase) + RenameEntries[i].Extension;
                        }
                    }
                    else
                    {
                        RenameEntries[i].Output = RenameEntries[i].Filename;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts Text into every entry's name and returns the length of the longest name without
        /// extension; an empty Text restores all original names.
        /// </summary>
        private int RenamerInsertChars(string Text, int Position, Boolean AtBeginning)
        {
            using (var _e = Log.InfoCall("RenamerInserChars"))
            {
                int longestname = 0;
                for (int i = 0; i <= RenameEntries.Count - 1; i++)
                {
                    if (RenameEntries[i].FilenameWithoutExtension.Length > longestname)
                    {
                        longestname = RenameEntries[i].FilenameWithoutExtension.Length;
                    }
                    if (string.IsNullOrEmpty(Text))
                    {
                        RenameEntries[i].Output = RenameEntries[i].Filename;
                    }
                    else if (AtBeginning == true)
                    {
                        // Position counted from the start: at or past the name's end, Text goes
                        // right before the extension.
                        if (Position >= RenameEntries[i].FilenameWithoutExtension.Length)
                        {
                            RenameEntries[i].Output = RenameEntries[i].FilenameWithoutExtension + Text + RenameEntries[i].Extension;
                        }
                        else
                        {
                            // The position never reaches the extension here, e.g. "abc.mkv" with
                            // Position 1 and Text "X" gives "aXbc.mkv".
                            RenameEntries[i].Output = RenameEntries[i].Filename.Substring(0, Position) + Text + RenameEntries[i].Filename.Substring(Position);
                        }
                    }
                    else if (Position >= RenameEntries[i].FilenameWithoutExtension.Length)
                    {
                        // Position counted from the end: at or past the name's length, Text goes
                        // in front of the whole name.
                        RenameEntries[i].Output = Text + RenameEntries[i].Filename;
                    }
                    else
                    {
                        // Position is the number of trailing characters left after Text, e.g.
                        // "abcd.mkv" with Position 1 and Text "X" gives "abcXd.mkv".
                        RenameEntries[i].Output = RenameEntries[i].FilenameWithoutExtension.Substring(0, RenameEntries[i].FilenameWithoutExtension.Length - Position) + Text + RenameEntries[i].FilenameWithoutExtension.Substring(RenameEntries[i].FilenameWithoutExtension.Length - Position) + RenameEntries[i].Extension;
                    }
                }
                return longestname;
            }
        }

        /// <summary>
        /// Removes up to DeleteCount characters from each name without extension and returns the
        /// longest such name length; the extension is never touched.
        /// </summary>
        private int RenamerDeleteChars(int DeletePos, int DeleteCount, Boolean AtBeginning)
        {
            using (var _e = Log.InfoCall("RenamerDeleteChars"))
            {
                int longestname = 0;
                for (int i = 0; i <= RenameEntries.Count - 1; i++)
                {
                    if (RenameEntries[i].FilenameWithoutExtension.Length > longestname)
                    {
                        longestname = RenameEntries[i].FilenameWithoutExtension.Length;
                    }

                    if (AtBeginning == true)
                    {
                        // From the start: a start at or past the name's end leaves the name, and a
                        // range reaching the end cuts the name off at DeletePos.
                        if (DeletePos >= RenameEntries[i].FilenameWithoutExtension.Length)
                        {
                            RenameEntries[i].Output = RenameEntries[i].Filename;
                        }
                        else if ((DeletePos + DeleteCount) >= RenameEntries[i].FilenameWithoutExtension.Length)
                        {
                            RenameEntries[i].Output = RenameEntries[i].Filename.Substring(0, DeletePos) + RenameEntries[i].Extension;
                        }
                        else
                        {
                            // E.g. "abcdef.mkv" with DeletePos 1 and DeleteCount 2 keeps "a" and
                            // "def.mkv", giving "adef.mkv".
                            RenameEntries[i].Output = RenameEntries[i].Filename.Substring(0, DeletePos) + RenameEntries[i].Filename.Substring(DeletePos + DeleteCount);
                        }
                    }
                    else if (DeletePos >= RenameEntries[i].FilenameWithoutExtension.Length)
                    {
                        RenameEntries[i].Output = RenameEntries[i].Filename;
                    }
                    else if ((DeletePos + DeleteCount) >= RenameEntries[i].FilenameWithoutExtension.Length)
                    {
                        // From the end, DeletePos is the number of trailing characters kept; when
                        // the range reaches the start only those remain, e.g. "abcdef" with
                        // DeletePos 2 and DeleteCount 10 gives "ef".
                        RenameEntries[i].Output = RenameEntries[i].FilenameWithoutExtension.Substring(RenameEntries[i].FilenameWithoutExtension.Length - DeletePos) + RenameEntries[i].Extension;
                    }
                    else
                    {
                        // The DeleteCount characters before the kept tail are removed, e.g.
                        // "abcdef" with DeletePos 2 and DeleteCount 3 keeps "a" and "ef", giving
                        // "aef".
                        RenameEntries[i].Output = RenameEntries[i].FilenameWithoutExtension.Substring(0, RenameEntries[i].FilenameWithoutExtension.Length - DeletePos - DeleteCount) + RenameEntries[i].FilenameWithoutExtension.Substring(RenameEntries[i].FilenameWithoutExtension.Length - DeletePos) + RenameEntries[i].Extension;
                    }
                }
                return longestname;
            }
        }

        /// <summary>
        /// Gives entries the names from List in order, each with the entry's own extension; an
        /// empty or null name keeps the original.
        /// </summary>
        private void RenamerNamesFromList(List<string> List)
        {
            using (var _e = Log.InfoCall("RenamerNamesFromList"))
            {
                for (int i = 0; i <= List.Count - 1; i++)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(List[i]))
                        {
                            RenameEntries[i].Output = List[i] + RenameEntries[i].Extension;
                        }
                        else
                        {
                            RenameEntries[i].Output = RenameEntries[i].Filename;
                        }
                    }
                    catch (Exception)
                    {
                        // A List longer than RenameEntries throws at the first index with no
                        // entry; the loop stops there and the extra names are ignored.
                        break;
                    }
                }
                // Entries beyond the list's length get their original names back, walking down
                // from the last one until an index the list covered, e.g. 5 entries and 3 names
                // reset indexes 4 and 3.
                for (int i = RenameEntries.Count - 1; i >= 0; i--)
                {
                    if (i <= List.Count - 1)
                    {
                        break;
                    }
                    RenameEntries[i].Output = RenameEntries[i].Filename;
                }
            }
        }

        /// <summary>
        /// Inserts the running number StartAt + i, zero-padded to Count digits, into each name and
        /// returns the longest name length without extension, e.g. StartAt 1 and Count 3 give "005"
        /// for the fifth entry.
        /// </summary>
        private int RenamerNumeration(int Position, int StartAt, int Count, Boolean AtBeginning)
        {
            using (var _e = Log.InfoCall("RenamerNumeration"))
            {
                int longest = 0;
                for (int i = 0; i <= RenameEntries.Count - 1; i++)
                {
                    if (RenameEntries[i].FilenameWithoutExtension.Length > longest)
                    {
                        longest = RenameEntries[i].FilenameWithoutExtension.Length;
                    }
                    if (AtBeginning == true)
                    {
                        // Position counted from the start: at or past the name's end, the number
                        // goes right before the extension.
                        if (RenameEntries[i].FilenameWithoutExtension.Length <= Position)
                        {
                            RenameEntries[i].Output = RenameEntries[i].FilenameWithoutExtension + (StartAt + i).ToString("D" + Convert.ToString(Count)) + RenameEntries[i].Extension;
                        }
                        else
                        {
                            RenameEntries[i].Output = RenameEntries[i].Filename.Substring(0, Position) + (StartAt + i).ToString("D" + Convert.ToString(Count)) + RenameEntries[i].Filename.Substring(Position);
                        }
                    }
                    else if (RenameEntries[i].FilenameWithoutExtension.Length <= Position)
                    {
                        // Position counted from the end: at or past the name's length, the number
                        // goes in front of the whole name.
                        RenameEntries[i].Output = (StartAt + i).ToString("D" + Convert.ToString(Count)) + RenameEntries[i].Filename;
                    }
                    else
                    {
                        // Position is the number of trailing name characters left after the
                        // number, as in RenamerInsertChars.
                        RenameEntries[i].Output = RenameEntries[i].Filename.Substring(0, RenameEntries[i].FilenameWithoutExtension.Length - Position) + (StartAt + i).ToString("D" + Convert.ToString(Count)) + RenameEntries[i].Filename.Substring(RenameEntries[i].FilenameWithoutExtension.Length - Position);
                    }
                }
                return longest;
            }
        }

        /// <summary>
        /// Replaces every entry's extension with the given one, joined by a dot, e.g. "mp4" turns
        /// "show.ts" into "show.mp4"; an empty value restores the original names.
        /// </summary>
        private void RenamerExtension(string Extension)
        {
            using (var _e = Log.InfoCall("RenamerExtension"))
            {
                for (int i = 0; i <= RenameEntries.Count - 1; i++)
                {
                    if (string.IsNullOrEmpty(Extension))
                    {
                        RenameEntries[i].Output = RenameEntries[i].Filename;
                    }
                    else
                    {
                        RenameEntries[i].Output = Path.GetFileNameWithoutExtension(RenameEntries[i].Filename) + "." + Extension;
                    }
                }
            }
        }
    }
}
