/*
 * Looks up TMDb metadata for the loaded recording to build a rename target, moves through
 * keyframes and cuts of the open video, fills the preview window, and sets up the batch file grid.
 * Background workers call the TV or movie lookup, which updates the shared OTRFile field off the
 * UI thread and uses Invoke whenever the user must pick a result. Their RunWorkerCompleted
 * handlers then build OTRFile.Output from a rename macro, or fall back to the filename, and show
 * it in the rename box. Keyframe navigation reads kfList by frame index, where an entry of 0 is a
 * keyframe and 1 is not.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Cutana.Errors;
using Cutana.My;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Web.Script;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Linq;
using TracerX;
using Cutana;
namespace Cutana
{
	internal partial class frmMain : Form
	{
		/// <summary>
		/// Fills in the show title and episode names, but only when at least one episode number was
		/// parsed. The TMDb show id and name are cached in renamer/tvshows.xml under the start
		/// path. On a cache miss it searches TMDb, takes a single exact, case-sensitive name match,
		/// and otherwise asks the user. It then asks TMDb for each episode's name and returns the
		/// same object, changed in place.
		/// </summary>
		private OTRFile getOtrFileWithTmdbTvShowInformation(OTRFile OTRFile)
		{
			if (OTRFile.EpisodeNumber.Count > 0) {
				// check if info about the tv series already exists in our xml file
				string directory = System.Windows.Forms.Application.StartupPath + DIRSEP + "renamer" + DIRSEP;
				// The cache file is created inside this folder, so the folder must exist before
				// the XML file is opened.
				if (!System.IO.Directory.Exists(directory)) System.IO.Directory.CreateDirectory(directory);
				string xmlFilePath = directory + "tvshows.xml";
				XMLFile xmlFile = new XMLFile();
				xmlFile.OpenOrCreate(xmlFilePath, "tvshows");
				// The XML cache is keyed by the Base64 of the UTF-8 title with the '=' padding
				// stripped, because '=' is not allowed in an XML element name, and '/' made '_',
				// because '/' would split the key into path steps. The same title always maps to
				// the same key.
				string showTitle = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(OTRFile.Title)).Replace("=", "").Replace("/", "_");
				Log.Info("base 64 title: " + showTitle);
				// A title with no cached entry reads as the default "0", which starts the search
				// below.
				int showId = Extensions.ToInteger(xmlFile.getValue("tvshows/" + showTitle + "/id", "0"));
				
				// tmdb info from file or neccessary to get tmdb info
				if (showId == 0) {
					Log.Info("start searching tmdb");
					TmdbSearch searchResult = Functions.getTmdbTvShows(OTRFile.Title);
					Log.Info("finished searching tmdb");
					TmdbSearchResult correctSeries = null;
					
					// Example: results "Lost" and "Lost" give two exact matches, so correctSeries
					// is reset to null and the chooser decides. A result "lost" never matches
					// "Lost" because the comparison is binary.
					foreach (var result in searchResult.results) {
                        if (Operators.CompareString(result.name, OTRFile.Title, false) == 0) {
							if (correctSeries != null) {
								correctSeries = null;
								break; // more than one exact match, let user choose
							}
							correctSeries = result;
						}
					}
					
					// if there was no match or more than one exact match, let user choose
					if (correctSeries == null) {
						// Invoke runs the dialog on the UI thread and blocks this worker until it
						// closes. A null result means the dialog was not confirmed with OK.
						correctSeries = (TmdbSearchResult)Invoke(new _showTmdbResultChooser(showTmdbResultChooser), searchResult);
					}
					
					// user cancelled
					if (correctSeries == null) {
						return OTRFile;
					}
					
					// save id and title to file
					showId = correctSeries.id;
					// With the id and the chosen name stored, later lookups of the same title skip
					// both the search and the chooser.
					xmlFile.SetValue("tvshows/" + showTitle + "/id", System.Convert.ToString(showId));
					xmlFile.SetValue("tvshows/" + showTitle + "/name", correctSeries.name);
                } 
				// get information about the episodename
				OTRFile.Title = xmlFile.getValue("tvshows/" + showTitle + "/name", OTRFile.Title);
				// Clearing makes the name count reflect only this lookup, and
				// bgwSearchTmdbTvShows_DoWork reports success from that count.
				OTRFile.Episodename.Clear();
				int loopTo = OTRFile.EpisodeNumber.Count - 1;
				// SeasonNumber[i] pairs with EpisodeNumber[i], so SeasonNumber needs at least as
				// many entries as EpisodeNumber. Episodes answered with "404" add no name, so
				// Episodename can end up shorter than EpisodeNumber.
				for (int i = 0; i <= loopTo; i++) {
					// Example: show id 1399, season 1, episode 3 requests TMDBUrl +
					// "/tv/1399/season/1/episode/3?api_key=…&language=de".
					CutlistDownloader webrequest = new CutlistDownloader(Functions.TMDBUrl + "/tv/" + System.Convert.ToString(showId) + "/season/" + System.Convert.ToString(OTRFile.SeasonNumber[i]) + "/episode/" + System.Convert.ToString(OTRFile.EpisodeNumber[i]) + "?api_key=" + Functions.TMDBApiKey + "&language=de", System.Text.Encoding.UTF8);
					string content = webrequest.Download();
					// A reply of "404" means the episode was not found. Its name is then left out.
					if (Operators.CompareString(content, "404", false) != 0) {
						// Read JSON Data
						JavaScriptSerializer js = new JavaScriptSerializer();
						TmdbTvEpisode tvEpisode = js.Deserialize<TmdbTvEpisode>(content);
						// if no german episode description found use english
						if (string.IsNullOrEmpty(tvEpisode.name)) {
							// The same request without the language parameter, so TMDb returns its
							// default-language name.
							webrequest = new CutlistDownloader(Functions.TMDBUrl + "/tv/" + System.Convert.ToString(showId) + "/season/" + System.Convert.ToString(OTRFile.SeasonNumber[i]) + "/episode/" + System.Convert.ToString(OTRFile.EpisodeNumber[i]) + "?api_key=" + Functions.TMDBApiKey, System.Text.Encoding.UTF8);
							content = webrequest.Download();
                            tvEpisode = js.Deserialize<TmdbTvEpisode>(content);
                        }
						// save data in the otrfile object
						OTRFile.Episodename.Add(tvEpisode.name);
					}
				}
				
			}
			return OTRFile;
		}
		/// <summary>
		/// Applies the same unique-exact-match-or-chooser rule to movie titles. It keeps the result
		/// only if its type is not "tvshow", then sets the title, release date and type Movie. On
		/// cancel it returns the object unchanged.
		/// </summary>
		private OTRFile getOtrFileWithTmdbMovieInformation(OTRFile OTRFile)
		{
			TmdbSearch searchResult = Functions.getTmdbMovies(OTRFile.Title);
			TmdbSearchResult correctMovie = null;

            foreach (var result in searchResult.results) {
                if  (Operators.CompareString(result.title, OTRFile.Title, false) == 0) {
					if (correctMovie != null) {
						// more than one match, let user choose
						correctMovie = null;
						break;
					}
					correctMovie = result;
				}
			}
			
			// if there was no match or more than one exact match, let user choose
			if (correctMovie == null) {
				correctMovie = (TmdbSearchResult)Invoke(new _showTmdbResultChooser(showTmdbResultChooser), searchResult);
			}
			
			// user cancelled or item is not a movie
			if (correctMovie == null || Operators.CompareString(correctMovie.type, "tvshow", false) == 0) {
				return OTRFile;
			}
			
			// save movie titel and release date in otrfile object
			OTRFile.Title = correctMovie.title;
			// This date is what bgwSearchTmdbMovies_DoWork tests against the default DateTime to
			// report success.
			OTRFile.ReleaseDate = (DateTime)correctMovie.release_date;
			OTRFile.Type = Functions.OTRFileType.Movie;

			return OTRFile;
		}
		/// <summary>
		/// Runs the TV lookup on the worker thread and writes the result back to the shared OTRFile
		/// field. Result is set to true only if at least one episode name was found; otherwise it
		/// stays null.
		/// </summary>
		private void bgwSearchTmdbTvShows_DoWork(object sender, DoWorkEventArgs e)
		{
			OTRFile = getOtrFileWithTmdbTvShowInformation(OTRFile);
            if (OTRFile.Episodename.Count != 0) {
				e.Result = true;
			}
			// Cancel is set after the work is done, so a cancelled run still changes OTRFile but
			// RunWorkerCompleted returns without touching the UI.
			e.Cancel = bgwSearchTmdbTvShows.CancellationPending;
		}
		/// <summary>
		/// Called through Invoke from the lookups, so it runs on the UI thread. It uses the
		/// project's default frmTmdbResultChooser instance and returns the picked result on OK,
		/// otherwise null.
		/// </summary>
		private TmdbSearchResult showTmdbResultChooser(TmdbSearch searchResult)
		{
			TmdbSearchResult result = null;
			{
				var chooser = My.MyProject.Forms.frmTmdbResultChooser;
				chooser.SetSearchResult(searchResult);
				if (chooser.ShowDialog(this) == DialogResult.OK) {
					result = chooser.GetSelectedResult();
				}
			}
			return result;
		}
		/// <summary>
		/// Shared finishing step for the TV lookup: it builds the output name and then updates the
		/// UI, which is safe here because RunWorkerCompleted runs on the UI thread.
		/// </summary>
		private void bgwSearchTmdb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled) return;
			// A null Result converts to false, so failed or cancelled lookups fall back to the
			// plain filename. Result is not read after an error, since reading it rethrows.
			if (e.Error == null && Conversions.ToBoolean(e.Result)) {
				createOtrFileOutput();
			} else {
				OTRFile.Output = OTRFile.Filename;
			}
			
			// The rename box shows the final name either way, is resized to fit it, and the
			// loading indicator is hidden.
			txtRenameAfterCutting.Text = OTRFile.Output;
			FitRenameAfterCuttingToText();
			tsbLoading.Visible = false;
		}
		private void bgwSearchTmdbMovies_DoWork(object sender, DoWorkEventArgs e)
		{
			OTRFile = getOtrFileWithTmdbMovieInformation(OTRFile);
			// Result becomes true when ReleaseDate differs from the default DateTime, which the
			// movie lookup sets when a movie is accepted.
			if (OTRFile.ReleaseDate.CompareTo(new DateTime()) != 0) {
				e.Result = true;
			}
			e.Cancel = bgwSearchTmdbMovies.CancellationPending;
		}
		/// <summary>
		/// Same steps as bgwSearchTmdb_RunWorkerCompleted, for the movie worker.
		/// </summary>
		private void bgwSearchTmdbMovies_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled) return;
			if (e.Error == null && Conversions.ToBoolean(e.Result)) {
				createOtrFileOutput();
			} else {
				OTRFile.Output = OTRFile.Filename;
			}
			
			txtRenameAfterCutting.Text = OTRFile.Output;
			FitRenameAfterCuttingToText();
			tsbLoading.Visible = false;
		}
		/// <summary>
		/// Chooses the rename macro stored in settings for series or movies and applies it through
		/// RenamerUpdateOutput. A missing setting is passed on as an empty macro. Any other file
		/// type keeps its plain filename.
		/// </summary>
		private void createOtrFileOutput()
		{
			// rename file
			if (OTRFile.Type == Functions.OTRFileType.Series) {
				string macro = Functions.Settings.getValue("config/Settings/ActivePostCutMacroForSeries", "");
				OTRFile.Output = RenamerUpdateOutput(OTRFile, macro);
			} else if (OTRFile.Type == Functions.OTRFileType.Movie) {
				string macro = Functions.Settings.getValue("config/Settings/ActivePostCutMacroForMovies", "");
				OTRFile.Output = RenamerUpdateOutput(OTRFile, macro);
			} else {
				OTRFile.Output = OTRFile.Filename;
			}
		}
		/// <summary>
		/// Names the logging thread, parses the file path into the shared OTRFile field, then runs
		/// the completion step.
		/// </summary>
		private void thdGatherOTRFileInfos_DoWork(string filePath)
		{
			Logger.ThreadName = "T_GatherOTRInfos";
			using (CallEnder ce = Log.InfoCall("thdGatherOTRFileInfos_DoWork")) {
				OTRFile = GetSeriesInfosFromOTRString(filePath);
				thdGatherOTRFileInfos_Completed();
			}
		}
		/// <summary>
		/// When called off the UI thread it re-invokes itself there and returns. On the UI thread
		/// it only logs the call.
		/// </summary>
		private void thdGatherOTRFileInfos_Completed()
		{
			using (CallEnder ce = Log.InfoCall("thdGatherOTRFileInfos_Completed")) {
				if (InvokeRequired) {
					Invoke(new MethodInvoker(thdGatherOTRFileInfos_Completed));
					return;
				}
			}
		}
		/// <summary>
		/// Scans forward from the frame after the current one to the first keyframe, within both
		/// the video length and kfList. Example: current frame 100, entries 101–104 are 1 and entry
		/// 105 is 0, so it goes to 105. If no keyframe is found, the position is left as it is.
		/// </summary>
		public void JumpToKeyframeForward()
		{
			using (CallEnder ce = Log.InfoCall("JumpToKeyframeForward")) {
				if (kfList.Count > 0) {
					int thisframe = Video.GetCurrentFrame();
					if (kfList.Count > thisframe) {
						for (int i = 1; thisframe + i < Video.DurationInFrames && kfList.Count > thisframe + i; i++) {
							if (kfList[thisframe + i] == 0) {
								gotoFrame(thisframe + i);
								return;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Scans back from the frame before the current one to the first keyframe. If the current
		/// frame lies past the end of kfList, only the trackbar is set, to the last keyframe in the
		/// list.
		/// </summary>
		public void JumpToKeyframeBackward()
		{
			using (CallEnder ce = Log.InfoCall("JumpToKeyframeBackward")) {
				if (kfList.Count > 0) {
					int thisframe = Video.GetCurrentFrame();
					if (kfList.Count > thisframe) {
						for (int i = 1; thisframe - i >= 0; i++) {
							if (kfList[thisframe - i] == 0) {
								gotoFrame(thisframe - i);
								return;
							}
						}
					} else {
						trbTrackbar.CurrentFrame = kfList.LastIndexOf(0);
					}
				}
			}
		}
		
		/// <summary>
		/// Moves to the keyframe closest to Frame and returns it. Returns 0 without moving when
		/// Frame is past the end of kfList or the list is empty.
		/// </summary>
		public int JumpToNearestKeyframe(int Frame)
		{
			int functionReturnValue = 0;
			using (CallEnder ce = Log.InfoCall("JumpToNearestKeyframe")) {
				Log.Info("Desired frame: " + Conversions.ToString(Frame));
				if (kfList.Count > 0) {
					// Example: entries 10 and 14 are 0 and 11–13 are 1. For Frame 12,
					// nextFramesCount is 2 (12, 13) and prevFramesCount is 2 (12, 11). The tie
					// goes to the previous keyframe, 10. If Frame is itself a keyframe, both
					// counts are 0 and Frame is returned.
					if (kfList.Count > Frame) {
						int prevFramesCount = 0;
						int nextFramesCount = 0;
						int loopTo = kfList.Count - 1;
						// This loop counts non-keyframes from Frame forward, so nextFramesCount
						// holds the distance to the next keyframe.
						for (int i = Frame; i <= loopTo; i++) {
							if (kfList[i] == 1) {
								nextFramesCount = nextFramesCount + 1;
							} else {
								break;
							}
						}
						// This loop counts non-keyframes from Frame backward, so prevFramesCount
						// holds the distance to the previous keyframe.
						for (int i = Frame; i >= 0; i += -1) {
							if (kfList[i] == 1) {
								prevFramesCount = prevFramesCount + 1;
							} else {
								break;
							}
						}
						// A count that ran off either end of the list found no keyframe that way.
						if (Frame - prevFramesCount < 0 || nextFramesCount < prevFramesCount && Frame + nextFramesCount < kfList.Count) {
							Log.Info("Going to next keyframe: " + System.Convert.ToString(Frame + nextFramesCount));
							gotoFrame(Frame + nextFramesCount);
							functionReturnValue = Frame + nextFramesCount;
						} else {
							Log.Info("Going to previous keyframe: " + System.Convert.ToString(Frame - prevFramesCount));
							gotoFrame(Frame - prevFramesCount);
							functionReturnValue = Frame - prevFramesCount;
						}
					}
				} else {
					Log.Warn("Keyframe list empty");
				}
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Walks Cuts in list order and stops at the first cut with a boundary after the current
		/// frame. It jumps to that cut's start if the current frame lies before it, or to its end
		/// if the frame is inside the cut. Example: cuts 100–200 and 300–400. At frame 150 it jumps
		/// to 200; at frame 250 it jumps to 300. This gives the next boundary only when Cuts is in
		/// ascending frame order.
		/// </summary>
		private void JumpCutForward()
		{
			using (CallEnder ce = Log.InfoCall("JumpCutForward")) {
				if (Video != null) {
					int currentFrame = Video.GetCurrentFrame();
					Log.Info("Current frame: " + Conversions.ToString(currentFrame));
					bool found = false;
					int loopTo = Cuts.Count - 1;
					for (int i = 0; i <= loopTo; i++) {
						Cut cut = Cuts[i];
						if (currentFrame < cut.StartFrame) {
							trbTrackbar.CurrentFrame = cut.StartFrame;
							found = true;
							Log.Info("Jumped to beginning of cut " + System.Convert.ToString(i + 1) + ". Frame: " + Conversions.ToString(cut.StartFrame));
						} else if (currentFrame < cut.EndFrame) {
							trbTrackbar.CurrentFrame = cut.EndFrame;
							found = true;
							Log.Info("Jumped to end of cut " + System.Convert.ToString(i + 1) + ". Frame: " + Conversions.ToString(cut.EndFrame));
						}
						if (found) {
							// After the jump the video, the frame and time labels, the selected
							// grid row and the From/To boxes are synced to the chosen cut.
							Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
							// The helpers take the label by reference, so a local copy is passed
							// and then written back to the field.
							Label label = lblFrame;
							Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
							lblFrame = label;
							label = lblTime;
							Functions.UpdateCurrentTimeLabel(Video, ref label);
							lblTime = label;
							dgvCuts.Rows[i].Selected = true;
							txtFrom.Text = cut.StartTimeStamp;
							// Tag holds {frame, second} as a double array; LoadPrevPics reads
							// element 0 as the mark frame.
							txtFrom.Tag = new double[] {
								cut.StartFrame,
								cut.StartSecond };
							txtTo.Text = cut.EndTimeStamp;
							txtTo.Tag = new double[] {
								cut.EndFrame,
								cut.EndSecond };
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Mirror of JumpCutForward, walking Cuts from the last entry. It jumps to a cut's end if
		/// the current frame is past it, or to its start if the frame is inside the cut. Example:
		/// cuts 100–200 and 300–400. At frame 350 it jumps to 300; at frame 250 it jumps to 200.
		/// </summary>
		private void JumpCutBackward()
		{
			using (CallEnder ce = Log.InfoCall("JumpCutBackward")) {
				if (Video != null) {
					int currentFrame = Video.GetCurrentFrame();
					Log.Info("Current frame: " + Conversions.ToString(currentFrame));
					bool found = false;
					int loopTo = 0;
					for (int i = Cuts.Count - 1; i >= loopTo; i += -1) {
						Cut cut = Cuts[i];
						if (currentFrame > cut.EndFrame) {
							trbTrackbar.CurrentFrame = cut.EndFrame;
							found = true;
							Log.Info("Jumped to end of cut " + System.Convert.ToString(i + 1) + ". Frame: " + Conversions.ToString(cut.EndFrame));
						} else if (currentFrame > cut.StartFrame) {
							trbTrackbar.CurrentFrame = cut.StartFrame;
							found = true;
							Log.Info("Jumped to beginning of cut " + System.Convert.ToString(i + 1) + ". Frame: " + Conversions.ToString(cut.StartFrame));
						}
						if (found) {
							Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
							Label label = lblFrame;
							Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
							lblFrame = label;
							label = lblTime;
							Functions.UpdateCurrentTimeLabel(Video, ref label);
							lblTime = label;
							dgvCuts.Rows[i].Selected = true;
							txtFrom.Text = cut.StartTimeStamp;
							txtFrom.Tag = new double[] {
								cut.StartFrame,
								cut.StartSecond };
							txtTo.Text = cut.EndTimeStamp;
							txtTo.Tag = new double[] {
								cut.EndFrame,
								cut.EndSecond };
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Fills the preview window with 20 frames at the mark of the clicked box: from the mark on
		/// (left button), up to the mark (right button) or around it (middle button).
		/// </summary>
		private void LoadPrevPics(object sender, MouseEventArgs e)
		{
			using (CallEnder ce = Log.InfoCall("LoadPrevPics")) {
				if (Video == null) {
					return;
				}
				TextBox txtMark = (TextBox)sender;
				// Until a mark is set, the Tag is the designer's text "frame,second".
				int markFrame = Conversions.ToInteger(txtMark.Tag is string text ? text.Split(',')[0] : NewLateBinding.LateIndexGet(txtMark.Tag, new object[] { 0 }, null));
				int firstFrame;
				switch (e.Button) {
					case MouseButtons.Left:
						firstFrame = markFrame;
						break;
					case MouseButtons.Right:
						firstFrame = markFrame - 19;
						break;
					case MouseButtons.Middle:
						firstFrame = markFrame - 10;
						break;
					default:
						return;
				}
				// Clamps the window so all 20 frames fit the video. Example: with 1000 frames, a
				// right click at mark 5 gives -14, which becomes 0. A left click at mark 995 gives
				// 980.
				firstFrame = Math.Max(0, Math.Min(firstFrame, Video.DurationInFrames - 20));
				// In a video shorter than 20 frames the start clamps to 0, and frames past the end
				// repeat the last frame.
				var frames = Enumerable.Range(firstFrame, 20).Select(f => Math.Min(f, Video.DurationInFrames - 1)).ToList();

				imgGrab grabber = new imgGrab(Video.Path);
				grabber.Initialize();
				var images = grabber.GetBitmapsAtSpecificPositions(frames);
				grabber.Dispose();
				// If fewer images come back than were asked for, the old previews stay on display
				// and only a warning is logged.
				if (images.Count < frames.Count) {
					Log.Warn("Only " + images.Count + " preview frames grabbed");
					return;
				}

				// The previous bitmaps are disposed before the boxes receive new ones, so no
				// displayed image is freed early.
				foreach (Bitmap old in PrevPictureList) {
					old.Dispose();
				}
				PrevPictureList.Clear();
				frmPreviews previews = My.MyProject.Forms.frmPreviews;
				for (int i = 0; i < frames.Count; i++) {
					Bitmap picture = images[i].getBitmap();
					PrevPictureList.Add(picture);
					// Preview boxes are looked up by name, PictureBox1 to PictureBox20, matching
					// frames by index.
					PictureBox box = (PictureBox)previews.Controls["PictureBox" + Conversions.ToString(i + 1)];
					box.BackgroundImage = picture;
					// [time stamp, mark box, frame, seconds], as frmPreviews reads it.
					box.Tag = new object[] { Functions.GetTime(frames[i].ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp), txtMark.Name, frames[i], Functions.GetTime(frames[i].ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds) };
				}
				// Highlighting the mark box shows which mark the open previews belong to.
				txtMark.BackColor = Color.FromKnownColor(KnownColor.Highlight);
				txtMark.ForeColor = Color.FromKnownColor(KnownColor.HighlightText);
				previews.Show();
				previews.Activate();
			}
		}
		
		/// <summary>
		/// Shows the border label around the replace button in the colour taken from the settings
		/// trackbar.
		/// </summary>
		private void ColorReplaceButton()
		{
			this.lblReplaceButtonBorder.BackColor = My.MyProject.Forms.frmSettings.trbSettings.GetColor();
			this.lblReplaceButtonBorder.Visible = true;
        }

        /// <summary>
        /// Hides that border and resets the replace button to the standard control colour.
        /// </summary>
        private void UncolorReplaceButton()
        {
            this.lblReplaceButtonBorder.Visible = false;
            this.btnReplaceCut.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
            this.btnReplaceCut.UseVisualStyleBackColor = true;
        }

        private void dgvFiles_DragDrop(object sender, DragEventArgs e)
		{
			// Dropped files are handed to BatchOpenFiles as a list of paths.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				string[] MyFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
				BatchOpenFiles(MyFiles.ToList());
			}
		}
		
		private void dgvFiles_DragEnter(object sender, DragEventArgs e)
		{
			// While a batch operation is running the effect is None, so dropping files is refused.
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && !BatchOperationWorking) {
				e.Effect = DragDropEffects.Copy;
            } else {
				e.Effect = DragDropEffects.None;
			}
		}
		
		/// <summary>
		/// Hides every grid column, then shows only the columns the chosen batch operation needs
		/// and stores the operation in the button's Tag. Filename and status are always shown. Mux
		/// adds both audio columns, while Cut and the cutlist download and upload add the cutlist
		/// column. An unrecognised item leaves all columns hidden.
		/// </summary>
		private void BatchOperationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (CallEnder ce = Log.InfoCall("ChooseBatchOperation"))
            {
                ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
                // hide all columns first
                foreach (DataGridViewColumn column in dgvFiles.Columns)
                {
                    column.Visible = false;
                }
                if (clickedItem.Equals(tsiDemuxAudio))
                {
                    // demux audio
                    btnChooseBatchOperation.Text = "Demux Audio";
                    btnChooseBatchOperation.Tag = Functions.BatchOperation.Demux;
                    Log.Info("Demux");
                    dgvFiles.Columns["colFilename"].Visible = true;
                    DataGridViewColumn statusColumn = dgvFiles.Columns["colStatus"];
                    statusColumn.Visible = true;
                    statusColumn.Width = 100;
                }
                else if (clickedItem.Equals(tsiSaveWAV))
                {
                    // save wav
                    btnChooseBatchOperation.Text = "Save WAV";
                    btnChooseBatchOperation.Tag = Functions.BatchOperation.SaveWAV;
                    Log.Info("Save wav");
                    dgvFiles.Columns["colFilename"].Visible = true;
                    DataGridViewColumn statusColumn = dgvFiles.Columns["colStatus"];
                    statusColumn.Visible = true;
                    statusColumn.Width = 100;
                }
                else if (clickedItem.Equals(tsiSaveUncompressedWAV))
                {
                    // save uncompressed wav
                    btnChooseBatchOperation.Text = "Save Uncompressed WAV";
                    btnChooseBatchOperation.Tag = Functions.BatchOperation.SaveUncompressedWAV;
                    Log.Info("Save uncompressed wav");
                    dgvFiles.Columns["colFilename"].Visible = true;
                    DataGridViewColumn statusColumn = dgvFiles.Columns["colStatus"];
                    statusColumn.Visible = true;
                    statusColumn.Width = 100;
                }
                else if (clickedItem.Equals(tsiMuxAudio))
                {
                    // mux audio
                    btnChooseBatchOperation.Text = "Mux Audio";
                    btnChooseBatchOperation.Tag = Functions.BatchOperation.Mux;
                    Log.Info("Mux");
                    dgvFiles.Columns["colFilename"].Visible = true;
                    dgvFiles.Columns["colAudio1"].Visible = true;
                    dgvFiles.Columns["colAudio2"].Visible = true;
                    DataGridViewColumn statusColumn = dgvFiles.Columns["colStatus"];
                    statusColumn.Visible = true;
                    statusColumn.Width = 100;
                }
                else if (clickedItem.Equals(tsiCut))
                {
                    // cut
                    btnChooseBatchOperation.Text = "Cut";
                    btnChooseBatchOperation.Tag = Functions.BatchOperation.Cut;
                    Log.Info("Cut");
                    dgvFiles.Columns["colFilename"].Visible = true;
                    dgvFiles.Columns["colCutlist"].Visible = true;
                    DataGridViewColumn statusColumn = dgvFiles.Columns["colStatus"];
                    statusColumn.Visible = true;
                    statusColumn.Width = 100;
                }
                else if (clickedItem.Equals(tsiCheckCuts))
                {
                    // check cuts
                    btnChooseBatchOperation.Text = "Schnitte Prüfen";
                    btnChooseBatchOperation.Tag = Functions.BatchOperation.CheckCuts;
                    Log.Info("CheckCuts");
                    dgvFiles.Columns["colFilename"].Visible = true;
                    DataGridViewColumn statusColumn = dgvFiles.Columns["colStatus"];
                    statusColumn.Visible = true;
                    statusColumn.Width = 100;
                }
                else if (clickedItem.Equals(tsiCutlistDownload))
                {
                    // cutlist download
                    btnChooseBatchOperation.Text = "Cutlisten Herunterladen";
                    btnChooseBatchOperation.Tag = Functions.BatchOperation.CutlistDownload;
                    Log.Info("Cutlist download");
                    dgvFiles.Columns["colFilename"].Visible = true;
                    dgvFiles.Columns["colCutlist"].Visible = true;
                    DataGridViewColumn statusColumn = dgvFiles.Columns["colStatus"];
                    statusColumn.Visible = true;
                    statusColumn.Width = 100;
                }
                else if (clickedItem.Equals(tsiCutlistUpload))
                {
                    // upload cutlist
                    btnChooseBatchOperation.Text = "Cutlisten Hochladen";
                    btnChooseBatchOperation.Tag = Functions.BatchOperation.CutlistUpload;
                    Log.Info("Cutlist upload");
                    dgvFiles.Columns["colFilename"].Visible = true;
                    dgvFiles.Columns["colCutlist"].Visible = true;
                    DataGridViewColumn statusColumn = dgvFiles.Columns["colStatus"];
                    statusColumn.Visible = true;
                    statusColumn.Width = 100;
                }
                // make status column empty after selecting new operation
                foreach (DataGridViewRow row in dgvFiles.Rows)
                    dgvFiles["colStatus", row.Index].Value = "";
            }
        }
    }
}
