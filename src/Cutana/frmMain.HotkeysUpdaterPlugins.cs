/*
 * Wires the main form's keyboard shortcuts, an update check, a connectivity check, plugin windows
 * and the rename box that names the cut output. RegisterHotkeys and UnregisterHotkeys pass a fixed
 * set of key bindings from Functions to HotkeyInput. The bindings are released when the form or
 * the suggested-name box loses or gains focus, and registered again when that box loses focus. The
 * update worker fetches a JSON version record, compares it with the running version and, on the UI
 * thread, asks through frmUpdate before opening the download link. Plugin windows are named "plg"
 * plus the plugin name, which lets loadPlugin find an open one and lets pluginFormClosing find the
 * plugin again to store its bounds. The TMDb button loads season and episode numbers into OTRFile
 * and starts background searches that tsbLoading can abandon.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Net;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms.VisualStyles;
using TracerX;

namespace Cutana
{
	internal partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// JavaScriptSerializer fills this type in bgwUpdater_DoWork. Its field names must match
		/// the keys of the server's JSON, and a missing key leaves its field null, which the caller
		/// treats as a bad response.
		/// </summary>
		public class versionCheckJson
		{
			public string version;
			public string link;
		}


		public delegate void CutsChangedEventHandler();

		public delegate void MacrosChangedEventHandler();

		public delegate void OTRPatternsChangedEventHandler();

		public delegate void RenameEntriesChangedEventHandler();

		private delegate TmdbSearchResult _showTmdbResultChooser(TmdbSearch searchResult);

		/// <summary>
		/// Registers 42 bindings from Functions inside one try block. If a call throws, every
		/// binding after it in the list stays unregistered and the exception does not reach the
		/// caller.
		/// </summary>
		public void RegisterHotkeys()
		{
			using (var _enter = Log.InfoCall("RegisterHotkeys"))
			{
				try
				{
					HotkeyInput.RegisterHotkey(Functions.KeyPlayPause);
					HotkeyInput.RegisterHotkey(Functions.KeySeekerBackward);
					HotkeyInput.RegisterHotkey(Functions.KeySeekerForward);
					HotkeyInput.RegisterHotkey(Functions.KeySecondsBackward);
					HotkeyInput.RegisterHotkey(Functions.KeySecondsForward);
					HotkeyInput.RegisterHotkey(Functions.KeySetCurrentPosition);
					HotkeyInput.RegisterHotkey(Functions.KeySplitScreen);
					HotkeyInput.RegisterHotkey(Functions.KeyPauseMusik);
					HotkeyInput.RegisterHotkey(Functions.KeyCheckOnTheFly);
					HotkeyInput.RegisterHotkey(Functions.KeyCut);
					HotkeyInput.RegisterHotkey(Functions.KeyCutInSingleClips);
					HotkeyInput.RegisterHotkey(Functions.KeyJumpCutForward);
					HotkeyInput.RegisterHotkey(Functions.KeyJumpCutBackward);
					HotkeyInput.RegisterHotkey(Functions.KeyJumpKeyframeForward);
					HotkeyInput.RegisterHotkey(Functions.KeyJumpKeyframeBackward);
					HotkeyInput.RegisterHotkey(Functions.KeyDownloadCutlist);
					HotkeyInput.RegisterHotkey(Functions.KeyUploadCutlist);
					HotkeyInput.RegisterHotkey(Functions.KeyRateCutlist);
					HotkeyInput.RegisterHotkey(Functions.KeyCheckCuts);
					HotkeyInput.RegisterHotkey(Functions.KeyCheckThisCut);
					HotkeyInput.RegisterHotkey(Functions.KeyOpenVideo);
					HotkeyInput.RegisterHotkey(Functions.KeyOpenCutlist);
					HotkeyInput.RegisterHotkey(Functions.KeySaveCutlist);
					HotkeyInput.RegisterHotkey(Functions.KeyCloseVideo);
					HotkeyInput.RegisterHotkey(Functions.KeyAddCut);
					HotkeyInput.RegisterHotkey(Functions.KeyDeleteCut);
					HotkeyInput.RegisterHotkey(Functions.KeyReplaceCut);
					HotkeyInput.RegisterHotkey(Functions.KeyCutlistInfo);
					HotkeyInput.RegisterHotkey(Functions.KeyCloseWindow);
					HotkeyInput.RegisterHotkey(Functions.KeySearchVideoOnline);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnClickForward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnClickBackward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnScrollForward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnScrollBackward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnScrollStrgForward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnScrollStrgBackward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnScrollStrgShiftForward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnScrollStrgShiftBackward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnMouseMoveForward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnMouseMoveBackward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnArrowForward);
					HotkeyInput.RegisterHotkey(Functions.KeyFrameStepOnArrowBackward);
				}
				catch (Exception ex)
				{

				}
			}
		}

		/// <summary>
		/// Releases the same 42 bindings in the same order as RegisterHotkeys. As there, a throwing
		/// call ends the run and the bindings after it stay registered.
		/// </summary>
		public void UnregisterHotkeys()
		{
			using (var _enter = Log.InfoCall("UnregisterHotkeys"))
			{
				try
				{
					HotkeyInput.UnregisterHotkey(Functions.KeyPlayPause);
					HotkeyInput.UnregisterHotkey(Functions.KeySeekerBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeySeekerForward);
					HotkeyInput.UnregisterHotkey(Functions.KeySecondsBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeySecondsForward);
					HotkeyInput.UnregisterHotkey(Functions.KeySetCurrentPosition);
					HotkeyInput.UnregisterHotkey(Functions.KeySplitScreen);
					HotkeyInput.UnregisterHotkey(Functions.KeyPauseMusik);
					HotkeyInput.UnregisterHotkey(Functions.KeyCheckOnTheFly);
					HotkeyInput.UnregisterHotkey(Functions.KeyCut);
					HotkeyInput.UnregisterHotkey(Functions.KeyCutInSingleClips);
					HotkeyInput.UnregisterHotkey(Functions.KeyJumpCutForward);
					HotkeyInput.UnregisterHotkey(Functions.KeyJumpCutBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeyJumpKeyframeForward);
					HotkeyInput.UnregisterHotkey(Functions.KeyJumpKeyframeBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeyDownloadCutlist);
					HotkeyInput.UnregisterHotkey(Functions.KeyUploadCutlist);
					HotkeyInput.UnregisterHotkey(Functions.KeyRateCutlist);
					HotkeyInput.UnregisterHotkey(Functions.KeyCheckCuts);
					HotkeyInput.UnregisterHotkey(Functions.KeyCheckThisCut);
					HotkeyInput.UnregisterHotkey(Functions.KeyOpenVideo);
					HotkeyInput.UnregisterHotkey(Functions.KeyOpenCutlist);
					HotkeyInput.UnregisterHotkey(Functions.KeySaveCutlist);
					HotkeyInput.UnregisterHotkey(Functions.KeyCloseVideo);
					HotkeyInput.UnregisterHotkey(Functions.KeyAddCut);
					HotkeyInput.UnregisterHotkey(Functions.KeyDeleteCut);
					HotkeyInput.UnregisterHotkey(Functions.KeyReplaceCut);
					HotkeyInput.UnregisterHotkey(Functions.KeyCutlistInfo);
					HotkeyInput.UnregisterHotkey(Functions.KeyCloseWindow);
					HotkeyInput.UnregisterHotkey(Functions.KeySearchVideoOnline);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnClickForward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnClickBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnScrollForward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnScrollBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnScrollStrgForward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnScrollStrgBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnScrollStrgShiftForward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnScrollStrgShiftBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnMouseMoveForward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnMouseMoveBackward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnArrowForward);
					HotkeyInput.UnregisterHotkey(Functions.KeyFrameStepOnArrowBackward);
				}
				catch (Exception ex)
				{

				}
			}
		}

		/// <summary>
		/// The drop-down width becomes the widest item text, and the box width becomes the selected
		/// item's text plus 20 pixels. Example: items measuring 80.4 and 120.6 give a drop-down of
		/// 121; with the 80.4 item selected the box is 100.4, rounded to 100.
		/// </summary>
		private void ComboBoxAdjustWidth(ToolStripComboBox cb)
		{
			int maxBreite = 0;
			using Graphics g = CreateGraphics();

			foreach (object item in cb.Items)
			{
				SizeF textsize = g.MeasureString(Conversions.ToString(item), cb.Font);
				int breite = (int)Math.Round(textsize.Width);

				if (maxBreite < breite)
				{
					maxBreite = breite;
				}
			}

			// Only the open list gets the full maximum; the closed box fits just the current
			// selection.
			cb.DropDownWidth = maxBreite;

			SizeF textsize2 = g.MeasureString(Conversions.ToString(cb.SelectedItem), cb.Font);
			cb.Width = (int)Math.Round(textsize2.Width + 20f);
		}

		/// <summary>
		/// Sizes the rename box to the width of its text, with no padding and no upper limit.
		/// </summary>
		private void FitRenameAfterCuttingToText()
		{
			using Graphics g = CreateGraphics();
			txtRenameAfterCutting.Width = (int)Math.Round(g.MeasureString(txtRenameAfterCutting.Text, txtRenameAfterCutting.Font).Width);
		}

		#region "Updater"

		/// <summary>
		/// The attribute keeps the JIT from inlining or optimizing this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void bgwUpdater_DoWork(object sender, DoWorkEventArgs e)
		{
			// Names the worker thread in TracerX output, so entries from the update check can be
			// told apart from others.
			Logger.ThreadName = "T_Updater";
			using (Log.InfoCall("bgwUpdater_DoWork"))
			{
				HttpWebRequest re = (HttpWebRequest)HttpWebRequest.Create("http://versioncheck.example/?do=versioncheck");
				re.Method = "GET";
				re.Headers["useragent"] = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:15.0) Gecko/20100101 Firefox/15.0";

				HttpWebResponse response = null;
				try
				{
					// GetResponse throws a WebException both for connection failures and for HTTP
					// error statuses, so either case ends here with a log entry and no message to
					// the user.
					response = (HttpWebResponse)re.GetResponse();
				}
				catch(Exception ex)
				{
					Log.Error("Could not check for updates. Error msg: " + ex.Message);
					return;
				}

				// Reached only when GetResponse succeeded, so response is not null here. The
				// response, stream and reader are closed once the answer is read.
				string jsonString;
				using (response)
				using (Stream responseStream = response.GetResponseStream())
				using (StreamReader sr = new StreamReader(responseStream))
				{
					jsonString = sr.ReadToEnd();
				}

				System.Web.Script.Serialization.JavaScriptSerializer ser = new System.Web.Script.Serialization.JavaScriptSerializer();
				versionCheckJson jsonObject = ser.Deserialize<versionCheckJson>(jsonString);

				// An answer that yields no object, or one that lacks version or link, is only
				// logged; no dialog appears.
				if (jsonObject == null || jsonObject.link == null || jsonObject.version == null)
				{
					Log.Error("Could not check for updates. Error msg: Bad response from server.");
				}
				else
				{
					Version serverVersion = new Version(jsonObject.version);

					Uri linkUri;
					// Accepts only an absolute http or https address, so the link later handed to
					// the shell cannot name a local file or another scheme.
					if (!Uri.TryCreate(jsonObject.link, UriKind.Absolute, out linkUri) || (linkUri.Scheme != Uri.UriSchemeHttp && linkUri.Scheme != Uri.UriSchemeHttps))
					{
						Log.Error("Could not check for updates. Error msg: Bad download link from server.");
					}
					else if (My.MyProject.Application.Info.Version.CompareTo(serverVersion) == -1)
					{
						string message = Functions.Settings.getValue("config/Settings/ShowUpdateMessage", "true");
						// Operators.CompareString with false compares ordinally and
						// case-sensitively, so only the exact text "true" takes the first branch.
						// Any other value is parsed as a Version, e.g. stored 2.1 against server
						// 2.2 gives -1.
						if (Operators.CompareString(message, "true", false) == 0 || new Version(message).CompareTo(serverVersion) == -1)
						{
							// Reached only when the running version is older than the server
							// version, and the stored ShowUpdateMessage value is either "true" or
							// a version older than the one offered. A stored version equal to or
							// newer than the server version suppresses the dialog.
							// The dialog is a form, so it is shown on the UI thread through Invoke;
							// the worker waits until it closes.
							DialogResult answer = (DialogResult)Invoke(new Func<DialogResult>(() =>
							{
								My.MyProject.Forms.frmUpdate.SetUpdateText("Es ist die neue Version " + serverVersion.ToString() + " verfügbar." + Environment.NewLine + "Möchten Sie sie nun herunterladen?");
								My.MyProject.Forms.frmUpdate.SetVersion(serverVersion);
								return My.MyProject.Forms.frmUpdate.ShowDialog();
							}));
							// Only a Yes result opens the validated absolute link through the
							// shell.
							if (answer == DialogResult.Yes)
							{
								Functions.OpenWithShell(linkUri.AbsoluteUri);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// ProgressChanged runs on the UI thread. A report without user state drives the progress
		/// bar as a percentage. Any non-null state instead disables the main menu, tool strip, tab
		/// container and cut-button strip, and the percentage is then ignored.
		/// </summary>
		private void bgwUpdater_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.UserState == null)
			{
				// Switching to Continuous first makes the bar show the value rather than a marquee
				// animation.
				pgbProgress.Style = ProgressBarStyle.Continuous;
				pgbProgress.Value = e.ProgressPercentage;
			}
			else
			{
				mnuMain.Enabled = false;
				tspMain.Enabled = false;
				tabContainer.Enabled = false;
				stsCutButtons.Enabled = false;
			}
		}

		/// <summary>
		/// Runs on the UI thread once the worker ends. It resets a filled continuous bar to zero
		/// and exits the application when the worker's Result is boolean true.
		/// </summary>
		private void bgwUpdater_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			using(Log.InfoCall("bgwUpdater_Completed"))
			{
				try
				{
					if (pgbProgress.Value > 0 && pgbProgress.Style == ProgressBarStyle.Continuous)
					{
						pgbProgress.Value = 0;
					}
				}
				catch (Exception ex)
				{

				}

				// Compares the boxed Result with true under Visual Basic rules, so a null Result
				// does not match and the application keeps running.
				if (Operators.ConditionalCompareObjectEqual(e.Result, true, false))
				{
					Application.Exit();
				}
			}
		}

		/// <summary>
		/// Checks connectivity in two steps. The first probe, CheckFirewall, uses the full timeout.
		/// Only if it fails does a shorter Test decide which message the user sees.
		/// </summary>
		private void thdCheckInternetConnectivity_DoWork(string address, int timeout)
		{
			Logger.ThreadName = "T_CheckInternetConnectivity";
			using (Log.InfoCall("thdCheckInternetConnectivity_DoWork"))
			{
				Log.Info("Checking internet connectivity");
				InternetTester tester = new InternetTester();

				if(!tester.CheckFirewall(address, timeout))
				{
					// The second probe gets a fifth of the timeout, e.g. 5000 gives 1000. A
					// passing Test leads to the firewall message, a failing one to the
					// no-connection message.
					if(tester.Test(address, (int)Math.Round((timeout / 5.0))))
					{
						Log.Warn("Connection blocked by firewall");
						// The message box runs on whatever thread calls this method and blocks
						// that thread until the user closes it.
						MessageBox.Show("Es konnte keine Internetverbindung hergestellt werden. Möglicherweise wird Cutana durch eine Firewall blockiert." + Environment.NewLine + "Für die korrekte Ausführung des Programms wird eine Internetverbindung empfohlen.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						Log.Warn("No internet connection");
						MessageBox.Show("Es besteht keine Verbindung zum Internet." + Environment.NewLine + "Für die korrekte Ausführung des Programms wird eine Internetverbindung empfohlen.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}

				thdCheckInternetConnectivity_Completed();
			}
		}

		/// <summary>
		/// Called off the UI thread, it re-enters itself there through Invoke, which blocks the
		/// caller until that call returns. On the UI thread it does nothing further.
		/// </summary>
		private void thdCheckInternetConnectivity_Completed()
		{
			if (this.InvokeRequired)
			{
				Invoke(new MethodInvoker(this.thdCheckInternetConnectivity_Completed));
				return;
			}
		}

		private void StartInternetCheck()
		{
			// Runs the check synchronously on the calling thread with a five-second timeout, so
			// the caller waits for both probes and any message box.
			thdCheckInternetConnectivity_DoWork("www.google.com", 5000);
		}
		#endregion "Updater"
		#region "Plugin"
		/// <summary>
		/// Opens a plugin's panel in its own owned window, or activates the window if it is already
		/// among OwnedForms. The plugin is found by exact, case-sensitive name. Size and position
		/// come from stored settings, with sentinel defaults for a first opening.
		/// </summary>
		private void loadPlugin(string plgName)
		{
			using(Log.InfoCall("loadPlugin"))
			{
				CutanaPlugin.ICutana plugin = null;

				Log.Info("Plugin name: " + plgName);

				// The upper bound is inclusive, so pluginCount is the last index. If no plugin has
				// plgName, plugin stays null and the OwnedForms loop below fails.
				int pluginCount = PlugIns.Count - 1;
				for (int i = 0; i <= pluginCount; i++)
				{
					if (Operators.CompareString(PlugIns[i].Name, plgName, false) == 0)
					{
						plugin = PlugIns[i];
						// Initialize gets a new CutanaPlugin.Cutana instance on every call that
						// finds the name, even when the existing window is then only activated.
						plugin.Initialize(new CutanaPlugin.Cutana());
						break;
					}
				}

				foreach (Form f in OwnedForms)
				{
					// pluginFormClosing strips this "plg" prefix with Substring(3) to recover the
					// plugin name, so the two must stay in step.
					if (Operators.CompareString(f.Name, "plg" + plugin.Name, false) == 0)
					{
						f.Activate();
						return;
					}
				}

				Panel panel = plugin.getPanel();
				Size windowSize = default(Size);

				// The width setting alone decides. A value of -1, the default when unset, uses the
				// panel's own size. Otherwise the stored width and height are used, with height
				// falling back to 200 if only width exists.
				if (Extensions.ToInteger(Functions.Settings.getValue("config/PlugIns/" + plugin.Name + "/width", "-1")) == -1)
				{
					windowSize = new System.Drawing.Size(panel.Width, panel.Height);
				}
				else
				{
					windowSize = new System.Drawing.Size(Extensions.ToInteger(Functions.Settings.getValue("config/PlugIns/" + plugin.Name + "/width", "100")), Extensions.ToInteger(Functions.Settings.getValue("config/PlugIns/" + plugin.Name + "/height", "200")));
				}

				Point windowPosition = default(Point);
				// A top value of -99999 (unset) centres the window over the main form. Example:
				// Left 100, Width 800 and a 300-wide plugin give x = 100 + 400 - 150 = 350.
				// Otherwise the stored left and top are used.
				if (Extensions.ToInteger(Functions.Settings.getValue("config/PlugIns/" + plugin.Name + "/top", "-99999")) == -99999)
				{
					windowPosition = new System.Drawing.Point(Convert.ToInt32(Math.Round((Left + Width / 2.0) - (windowSize.Width / 2.0))), Convert.ToInt32(Math.Round((Top + Height / 2.0) - (windowSize.Height / 2.0))));
				}
				else
				{
					windowPosition = new System.Drawing.Point(Extensions.ToInteger(Functions.Settings.getValue("config/PlugIns/" + plugin.Name + "/left", "100")), Extensions.ToInteger(Functions.Settings.getValue("config/PlugIns/" + plugin.Name + "/top", "100")));
				}

				// MinimumSize is set after Size, so a stored size smaller than the panel is raised
				// to the panel's size. Setting Owner puts the window in OwnedForms, where the
				// lookup above finds it.
				Form pluginForm = new Form()
				{
					StartPosition = FormStartPosition.Manual,
					Size = windowSize,
					MinimumSize = new Size(panel.Width, panel.Height),
					Location = windowPosition,
					Name = "plg" + plugin.Name,
					Text = plugin.Text,
					Icon = this.Icon,
					ShowInTaskbar = false,
					MaximizeBox = false,
					MinimizeBox = false,
					Owner = this
				};

				// Every close, whether by the user or with the owner, stores the window bounds and
				// calls Finish through this handler.
				pluginForm.FormClosing += this.pluginFormClosing;
				// Mono closes no owned window with its owner; here the plugin window keeps its place as on Windows.
				if (Type.GetType("Mono.Runtime") != null)
				{
					// On Mono each load adds one more lambda to the main form's FormClosing.
					// IsDisposed makes lambdas for windows already closed do nothing, and a
					// cancelled main close leaves the plugin window open.
					this.FormClosing += (s, e) =>
					{
						if (!e.Cancel && !pluginForm.IsDisposed)
						{
							// Passes FormOwnerClosing, so the bounds are saved but the show flag
							// stays "True".
							pluginFormClosing(pluginForm, new FormClosingEventArgs(CloseReason.FormOwnerClosing, false));
							pluginForm.Dispose();
						}
					};
				}

				// Fill docking makes the panel follow the window as it is resized.
				panel.Dock = DockStyle.Fill;
				pluginForm.Controls.Add(panel);

				// Set before Show; only a close with reason UserClosing sets it back to "False".
				Functions.Settings.SetValue("config/PlugIns/" + plugin.Name + "/show", "True");
				pluginForm.Show();
			}
		}

		/// <summary>
		/// Recovers the plugin from the form name, by case-sensitive comparison after the
		/// three-character prefix. It then stores the window's left, top, width and height as the
		/// strings loadPlugin reads back, and calls the plugin's Finish.
		/// </summary>
		private void pluginFormClosing(object sender, FormClosingEventArgs e)
		{
			using (Log.InfoCall("pluginFormClosing"))
			{
				Form form = (Form)sender;

				CutanaPlugin.ICutana plugin = null;
				int pluginCount = PlugIns.Count - 1;
				for (int i = 0; i <= pluginCount; i++)
				{
					if (Operators.CompareString(PlugIns[i].Name, form.Name.Substring(3), false) == 0)
					{
						plugin = PlugIns[i];
						break;
					}
				}
			
				Functions.Settings.SetValue("config/PlugIns/" + plugin.Name + "/left", form.Left.ToString());
				Functions.Settings.SetValue("config/PlugIns/" + plugin.Name + "/top", form.Top.ToString());
				Functions.Settings.SetValue("config/PlugIns/" + plugin.Name + "/width", form.Width.ToString());
				Functions.Settings.SetValue("config/PlugIns/" + plugin.Name + "/height", form.Height.ToString());

				// A close together with the main form, or for any other reason, keeps "True".
				if (e.CloseReason == CloseReason.UserClosing)
				{
					Functions.Settings.SetValue("config/PlugIns/" + plugin.Name + "/show", "False");
				}

				plugin.Finish();
			}
		}
		#endregion "Plugin"
		#region "Einstellungen"

		/// <summary>
		/// While the suggested-name box has focus, all hotkey bindings are released;
		/// txtSuggestedName_LostFocus registers them again.
		/// </summary>
		private void txtSuggestedName_GotFocus(object sender, EventArgs e)
		{
			this.UnregisterHotkeys();
		}

		/// <summary>
		/// Enter in the rename box starts the same search as clicking tsbSearchTmdb.
		/// </summary>
		private void txtRenameAfterCutting_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				tsbSearchTmdb.PerformClick();
			}
		}

		private void txtSuggestedName_LostFocus(object sender, EventArgs e)
		{
			this.RegisterHotkeys();
		}

		/// <summary>
		/// This handler only releases the bindings; it does not register them again.
		/// </summary>
		private void frmMain_LostFocus(object sender, EventArgs e)
		{
			this.UnregisterHotkeys();
		}

		/// <summary>
		/// Keeps OTRFile.Output equal to the box text on every change, including text set by code,
		/// such as the status message in tsbSearchTmdb_Click.
		/// </summary>
		private void txtRenameAfterCutting_TextChanged(object sender, EventArgs e)
		{
			if(this.OTRFile != null)
			{
				this.OTRFile.Output = txtRenameAfterCutting.Text;
			}
		}

		/// <summary>
		/// Acts only while a TMDb search is running. It resets the output name and hides the
		/// loading button.
		/// </summary>
		private void tsbLoading_Click(object sender, EventArgs e)
		{
			if (bgwSearchTmdbTvShows.IsBusy || bgwSearchTmdbMovies.IsBusy)
			{
				// A running lookup cannot be stopped; its completion handler drops the result.
				bgwSearchTmdbTvShows.CancelAsync();
				bgwSearchTmdbMovies.CancelAsync();

				// The output name falls back to the recording's file name, and the box shows it.
				OTRFile.Output = OTRFile.Filename;
				txtRenameAfterCutting.Text = OTRFile.Output;

				using Graphics g = CreateGraphics();
				SizeF textsize = g.MeasureString(OTRFile.Output, txtRenameAfterCutting.Font);
				float breite = textsize.Width;
				// The width is the measured text capped at 500 pixels: text measuring 312.7 gives
				// 313, and text measuring 640 gives 500.
				txtRenameAfterCutting.Width = Conversions.ToInteger(Microsoft.VisualBasic.Interaction.IIf(breite < 500f, breite, 500));
				tsbLoading.Visible = false;
			}
		}

		/// <summary>
		/// Collects season and episode numbers, first from the cutlist's SuggestedMovieName entry
		/// and then from the rename box. It then starts the TV lookup and, where it applies, the
		/// movie lookup. With no file loaded it returns at once.
		/// </summary>
		private void tsbSearchTmdb_Click(object sender, EventArgs e)
		{
			if (OTRFile == null)
			{
				return;
			}

			if(Video != null && Video.HasCutlist)
			{
				string suggestedName = Functions.IniFile.WertLesen("Info", "SuggestedMovieName", "", Video.Cutlist.Path, 1024);

				Regex regex2 = new Regex(SeasonAndEpisodeRegexString, RegexOptions.IgnoreCase);
				MatchCollection matches2 = regex2.Matches(suggestedName);
				// Only exactly one match is used; none or several leave the numbers unchanged. A
				// single match giving season 2 and episode 5 replaces any stored pair and marks
				// the file as a series.
				if (matches2.Count == 1)
				{
					int season = matches2[0].Groups["season"].Value.ToInteger();
					int episode = matches2[0].Groups["episode"].Value.ToInteger();

					// This code clears and fills both lists together. The check reads
					// SeasonNumber[0] whenever EpisodeNumber is non-empty, and the lists are
					// rewritten only when the pair differs.
					if (OTRFile.EpisodeNumber.Count == 0 || OTRFile.SeasonNumber[0] != season || OTRFile.EpisodeNumber[0] != episode)
					{
						OTRFile.SeasonNumber.Clear();
						OTRFile.EpisodeNumber.Clear();
						OTRFile.SeasonNumber.Add(Conversions.ToInteger(matches2[0].Groups["season"].Value));
						OTRFile.EpisodeNumber.Add(Conversions.ToInteger(matches2[0].Groups["episode"].Value));
						OTRFile.Type = Functions.OTRFileType.Series;
					}
				}
			}

			// Runs after the cutlist step, so a single match in the box text overrides numbers
			// taken from the cutlist.
			Regex regex = new Regex(SeasonAndEpisodeRegexString, RegexOptions.IgnoreCase);
			MatchCollection matches = regex.Matches(txtRenameAfterCutting.Text);
			if (matches.Count == 1)
			{
				int season = matches[0].Groups["season"].Value.ToInteger();
				int episode = matches[0].Groups["episode"].Value.ToInteger();

				if (OTRFile.EpisodeNumber.Count == 0 || OTRFile.SeasonNumber[0] != season || OTRFile.EpisodeNumber[0] != episode)
				{
					OTRFile.SeasonNumber.Clear();
					OTRFile.EpisodeNumber.Clear();
					OTRFile.SeasonNumber.Add(Conversions.ToInteger(matches[0].Groups["season"].Value));
					OTRFile.EpisodeNumber.Add(Conversions.ToInteger(matches[0].Groups["episode"].Value));
					OTRFile.Type = Functions.OTRFileType.Series;
				}
			}

			// The TV search starts whenever renaming is enabled and that worker is idle, whatever
			// the file type. The & operator evaluates both sides, but neither side has side
			// effects.
			if (My.MyProject.Forms.frmSettings.chkRenameAfterCutting.Checked & !bgwSearchTmdbTvShows.IsBusy)
			{
				bgwSearchTmdbTvShows.RunWorkerAsync(OTRFile);
				// Through txtRenameAfterCutting_TextChanged, this status text also becomes
				// OTRFile.Output.
				txtRenameAfterCutting.Text = "Informationen zur Sendung werden gesucht...";

				FitRenameAfterCuttingToText();

				tsbLoading.Visible = true;
			}

			// The movie search runs only for files not marked as series that have a non-empty
			// title, so one click can start both workers.
			if (My.MyProject.Forms.frmSettings.chkRenameAfterCutting.Checked && OTRFile.Type != Functions.OTRFileType.Series && !string.IsNullOrEmpty(OTRFile.Title) && !bgwSearchTmdbMovies.IsBusy)
			{
				// The worker receives the OTRFile object itself, so it sees the season and episode
				// numbers set above.
				bgwSearchTmdbMovies.RunWorkerAsync(OTRFile);
				txtRenameAfterCutting.Text = "Informationen zur Sendung werden gesucht...";

				FitRenameAfterCuttingToText();

				tsbLoading.Visible = true;
			}
		}
		#endregion "Einstellungen"
	}
}
