/*
 * Registers system-wide keyboard hotkeys through the Win32 RegisterHotKey API and raises
 * HotkeyPressed when one fires, and separately grabs video frames as bitmaps through a DirectShow
 * graph. HotkeyControl creates a hidden HotkeyWindow on its first registration. That NativeWindow
 * owns the Win32 handle, maps each Keys combination to the numeric id passed to the API, and turns
 * incoming WM_HOTKEY messages back into Keys before calling the control's OnHotkey. imgGrab builds
 * its graph in Initialize; each Get call then seeks its DirectShow instance to a time span, plays
 * it to completion and collects the resulting bitmaps.
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Cutana
{
	internal class HotkeyControl : System.ComponentModel.Component
	{

		#region  Constructors 

		public HotkeyControl()
		{
		}

		#endregion

		#region  Overrides 

		/// <summary>
		/// Unregisters every hotkey before the window handle goes away, then drops the window, so a
		/// later RegisterHotkey would build a new one.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_HotkeyWindow != null)
			{
				m_HotkeyWindow.UnregisterHotkeys();
				m_HotkeyWindow.DestroyHandle();
				m_HotkeyWindow = null;
			}
			base.Dispose(disposing);
		}

		#endregion

		#region  Fields 

		private HotkeyWindow m_HotkeyWindow;

		#endregion

		#region  Events 

		private System.Windows.Forms.KeyEventHandler HotkeyPressedEvent;
		/// <summary>
		/// Add and remove are synchronized on the instance, so concurrent subscribers cannot lose
		/// each other's handlers while the delegate is recombined.
		/// </summary>
		public event System.Windows.Forms.KeyEventHandler HotkeyPressed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				HotkeyPressedEvent = (System.Windows.Forms.KeyEventHandler)System.Delegate.Combine(HotkeyPressedEvent, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				HotkeyPressedEvent = (System.Windows.Forms.KeyEventHandler)System.Delegate.Remove(HotkeyPressedEvent, value);
			}
		}

		#endregion

		#region  Methods 

		internal void OnHotkey(System.Windows.Forms.Keys hotkey)
		{
			System.Windows.Forms.KeyEventArgs args = new System.Windows.Forms.KeyEventArgs(hotkey);
			// Copies the delegate to a local first, so a handler removed on another thread between
			// the null check and the call cannot leave a null to invoke.
			System.Windows.Forms.KeyEventHandler ev = HotkeyPressedEvent;
			if (ev != null)
			{
				ev(this, args);
			}
		}

		#endregion

		#region  Functions 

		/// <summary>
		/// Returns false without calling the OS for Keys.None or for a combination this control
		/// already holds. Otherwise it creates the hidden window on first use and returns whether
		/// Windows accepted the registration, which fails, for example, when another program
		/// already owns the combination.
		/// </summary>
		public bool RegisterHotkey(System.Windows.Forms.Keys hotkey)
		{
			if (hotkey == System.Windows.Forms.Keys.None)
			{
				return false;
			}

			if (m_HotkeyWindow != null && m_HotkeyWindow.Contains(hotkey))
			{
				return false;
			}
			if (m_HotkeyWindow == null)
			{
				m_HotkeyWindow = new HotkeyWindow(this);
			}
			return m_HotkeyWindow.RegisterHotkey(hotkey);
		}

		/// <summary>
		/// Does nothing for Keys.None or for a combination this control has not registered. When no
		/// window exists yet, the call also returns without effect.
		/// </summary>
		public void UnregisterHotkey(System.Windows.Forms.Keys hotkey)
		{
			if (hotkey == System.Windows.Forms.Keys.None)
			{
				return;
			}
			if (m_HotkeyWindow != null && !m_HotkeyWindow.Contains(hotkey))
			{
				return;
			}
			if (m_HotkeyWindow != null)
			{
				m_HotkeyWindow.UnregisterHotkey(hotkey);
			}
		}

		#endregion

		#region HotkeyWindow
		/// <summary>
		/// Hidden window that receives WM_HOTKEY for its owner. m_Hotkeys maps each registered Keys
		/// value to the id given to RegisterHotKey, and m_LastID holds the highest id handed out
		/// since the last full unregister, so ids run 1, 2, 3 and onward.
		/// </summary>
		private class HotkeyWindow : NativeWindow
		{

			#region  Constructors 

			public HotkeyWindow()
			{
				m_Hotkeys = new System.Collections.Generic.Dictionary<System.Windows.Forms.Keys, int>();
				m_LastID = 0;
			}

			public HotkeyWindow(HotkeyControl owner) : this()
			{
				this.m_Owner = owner;
			}

			#endregion

			public bool Contains(System.Windows.Forms.Keys hotkey)
			{
				return m_Hotkeys.ContainsKey(hotkey);
			}

			#region  Methods 

			/// <summary>
			/// Creates the handle only once. The caption is the type name and all styles are zero,
			/// so the window is not visible and serves only to receive messages.
			/// </summary>
			protected virtual void Create()
			{
				if (this.Handle == IntPtr.Zero)
				{
					CreateParams cp = new CreateParams();
					cp.Caption = this.GetType().Name;
					cp.Style = 0;
					cp.ExStyle = 0;
					cp.ClassStyle = 0;
					this.CreateHandle(cp);
				}
			}

			/// <summary>
			/// Unregisters first because every id was registered against this handle, so they are
			/// released while the handle is still valid.
			/// </summary>
			public override void DestroyHandle()
			{
				this.UnregisterHotkeys();
				// Mono's X11 driver destroys only the windows of controls; there the handle is let go.
				if (Type.GetType("Mono.Runtime") != null)
					this.ReleaseHandle();
				else
					base.DestroyHandle();
			}

			#endregion

			#region  Fields 

			private HotkeyControl m_Owner;

			#endregion

			#region  Functions 

			public bool RegisterHotkey(System.Windows.Forms.Keys hotkey)
			{
				checked
				{
					// Splits the Keys value into the virtual-key code and the modifier bits
					// RegisterHotKey expects. Example: Ctrl+Shift+A gives lowKey 65 (Keys.A) and
					// highKey MOD_CONTROL | MOD_SHIFT = 6.
					uint lowKey = (uint)(hotkey & System.Windows.Forms.Keys.KeyCode);
					uint highKey = 0;
					if ((hotkey & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
					{
						highKey |= NativeMethods.MOD_CONTROL;
					}
					if ((hotkey & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt)
					{
						highKey |= NativeMethods.MOD_ALT;
					}
					if ((hotkey & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
					{
						highKey |= NativeMethods.MOD_SHIFT;
					}

					// The id is committed to m_LastID only after Windows accepts it, so a failed
					// attempt reuses the same id next time. Inside checked, reaching int.MaxValue
					// throws OverflowException instead of wrapping.
					int tmpID = m_LastID + 1;

					// Creates the handle lazily, since RegisterHotKey binds the hotkey to this
					// window and WM_HOTKEY is posted to it.
					if (this.Handle == IntPtr.Zero)
					{
						this.Create();
					}
					int RetVal = HotkeyControl.NativeMethods.RegisterHotKey(this.Handle, tmpID, highKey, lowKey);
					if (RetVal != 0L)
					{
						// Dictionary.Add throws on a duplicate key. HotkeyControl.RegisterHotkey
						// checks Contains first, so only new combinations get here.
						m_Hotkeys.Add(hotkey, tmpID);
						m_LastID = tmpID;
						return true;
					}
				}
				return false;
			}

			public void UnregisterHotkey(System.Windows.Forms.Keys hotkey)
			{
				// The indexer throws KeyNotFoundException for a combination that was never
				// registered. Callers check Contains first, as HotkeyControl.UnregisterHotkey
				// does.
				HotkeyControl.NativeMethods.UnregisterHotKey(this.Handle, m_Hotkeys[hotkey]);
				m_Hotkeys.Remove(hotkey);
			}

			/// <summary>
			/// Releases every id on this handle, then clears the map and resets the counter, so the
			/// next registration starts again at id 1.
			/// </summary>
			public void UnregisterHotkeys()
			{
				foreach (System.Collections.Generic.KeyValuePair<System.Windows.Forms.Keys, int> pair in m_Hotkeys)
				{
					HotkeyControl.NativeMethods.UnregisterHotKey(this.Handle, pair.Value);
				}
				m_Hotkeys.Clear();
				m_LastID = 0;
			}

			/// <summary>
			/// Low 16 bits of a value. For WM_HOTKEY's lParam these carry the MOD_* modifier flags.
			/// </summary>
			public int LoWord(int value)
			{
				checked
				{
					return value & ushort.MaxValue;
				}
			}

			/// <summary>
			/// High 16 bits, got by masking and dividing by 65536. For WM_HOTKEY's lParam this is
			/// the virtual-key code. Example: 0x00410006 gives 0x41 = 65.
			/// </summary>
			public int HiWord(int value)
			{
				return (value & -65536) / 65536;
			}

			/// <summary>
			/// Rebuilds the Keys value from WM_HOTKEY's lParam and forwards it to the owner; every
			/// other message gets the default handling. Example: low word 6 and high word 65 give
			/// Control | Shift | A, the same value that was registered.
			/// </summary>
			protected override void WndProc(ref System.Windows.Forms.Message m)
			{
				checked
				{
					if (m.Msg == NativeMethods.WM_HOTKEY)
					{
						int low = this.LoWord(m.LParam.ToInt32());
						int high = this.HiWord(m.LParam.ToInt32());
						System.Windows.Forms.Keys hotkey = System.Windows.Forms.Keys.None;
						// hotkey is still None here, so assigning Control equals OR-ing it in.
						if ((low & NativeMethods.MOD_CONTROL) == NativeMethods.MOD_CONTROL)
						{
							hotkey = System.Windows.Forms.Keys.Control;
						}
						if ((low & NativeMethods.MOD_ALT) == NativeMethods.MOD_ALT)
						{
							hotkey |= System.Windows.Forms.Keys.Alt;
						}
						if ((low & NativeMethods.MOD_SHIFT) == NativeMethods.MOD_SHIFT)
						{
							hotkey |= System.Windows.Forms.Keys.Shift;
						}
						// Adds the key code below the modifier bits. Keys keeps modifiers above
						// the KeyCode mask, so the two parts do not overlap.
						hotkey = (System.Windows.Forms.Keys)((int)hotkey | high);
						m_Owner.OnHotkey(hotkey);
					}
					else
					{
						base.WndProc(ref m);
					}
				}
			}

			#endregion

			#region  Fields 

			private System.Collections.Generic.Dictionary<System.Windows.Forms.Keys, int> m_Hotkeys;


			#endregion

			#region  Fields 
			private int m_LastID;

			#endregion
		}



		/// <summary>
		/// P/Invoke declarations for user32 RegisterHotKey and UnregisterHotKey, which return
		/// nonzero on success. Also holds the WM_HOTKEY message number and the modifier flags used
		/// both in fsModifiers and in the message's low word.
		/// </summary>
		internal class NativeMethods
		{


			#region  Methods 

			[DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
			public static extern int RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

			[DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
			public static extern int UnregisterHotKey(IntPtr hWnd, int id);

			#endregion

			#region  Fields 

			public const int WM_HOTKEY = 786;
			public const uint MOD_ALT = 1U;
			public const uint MOD_CONTROL = 2U;
			public const uint MOD_SHIFT = 4U;
			public const uint MOD_WIN = 8U;

			#endregion
		}
		#endregion
	}
	/// <summary>
	/// Frame grabber over its own DirectShow instance for one file. Dispose releases that instance.
	/// </summary>
	internal class imgGrab : System.IDisposable
	{
		private readonly DirectShow Video;
		public imgGrab(string FilePath)
		{
			Video = new DirectShow(FilePath);
		}

		public bool Initialize()
		{
			// The grabbing graph is the indexing graph with the grabber calling BufferCB, so each
			// frame arrives as pixels for getBitmaps.
			Video.RenderFile(null);
			// Returns whether BuildGraphForIndexing succeeded for the source filter and splitter
			// looked up from the graph after RenderFile.
			return Video.BuildGraphForIndexing(Video.GetFilter(Functions.FilterType.SourceFilter), Video.GetFilter(Functions.FilterType.Splitter), 1);
		}
		public void Dispose()
		{
			Video.Dispose();
		}
		public CompressedBitmap GetCurrentBitmap()
		{
			// Takes the position of the main form's player, not this grabber's own, and plays one
			// average frame duration from there.
			var CurrentPosition = Cutana.My.MyProject.Forms.frmMain.Video.GetCurrentPosition();
			Video.SetPositionsStartEnd( CurrentPosition, CurrentPosition + Video.AverageTimePerFrame);
						Video.RunPlayback();
			Video.WaitForCompletion();
			System.Collections.Generic.List<CompressedBitmap> Images = Video.getBitmaps();

			// Only the first grabbed bitmap is returned. If playback delivered none, the index
			// throws ArgumentOutOfRangeException.
			return Images[0];
		}

		public CompressedBitmap GetBitmapAt(int Frame)
		{
			// Converts the frame number to seconds through Functions.GetTime and plays one average
			// frame duration from that time.
			Video.SetPositionsStartEnd( System.Convert.ToDouble(Functions.GetTime(Frame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds)), System.Convert.ToDouble(Functions.GetTime(Frame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds)) + Video.AverageTimePerFrame);
						Video.RunPlayback();
			Video.WaitForCompletion();
			System.Collections.Generic.List<CompressedBitmap> Images = Video.getBitmaps();

			return Images[0];
		}
		public System.Collections.Generic.List<CompressedBitmap> GetBitmapRange( int FromFrame, int ToFrame)
		{
			// The end is the start time of ToFrame itself, with no extra frame duration added as
			// in the single-frame methods. Every bitmap collected over the span is returned.
			Video.SetPositionsStartEnd( Conversions.ToDouble(Functions.GetTime(FromFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds)), Conversions.ToDouble(Functions.GetTime(ToFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds)));
						Video.RunPlayback();
			Video.WaitForCompletion();
			System.Collections.Generic.List<CompressedBitmap> Images = Video.getBitmaps();

			return Images;
		}
		
		public System.Collections.Generic.List<CompressedBitmap> GetBitmapsAtSpecificPositions(System.Collections.Generic.List<int> FrameNumbers)
		{
			System.Collections.Generic.List<CompressedBitmap> Images = new System.Collections.Generic.List<CompressedBitmap>();

			// Each frame number gets its own seek and playback run, and results are appended in
			// the list's order, so a repeated number causes a repeated run.
			foreach (int i in FrameNumbers)
			{
				var CurrentPosition = Conversions.ToDouble(Functions.GetTime(i.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds));
				Video.SetPositionsStartEnd( CurrentPosition, CurrentPosition + Video.AverageTimePerFrame);
									Video.RunPlayback();
				Video.WaitForCompletion();
				Images.AddRange(Video.getBitmaps());
			}
			return Images;
		}
	}
}
