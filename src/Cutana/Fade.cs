/*
 * Holds the settings of one fade: its color, starting frame, length in frames, direction and
 * whether audio fades too; the constructor sets all five and the properties only store values.
 */
namespace Cutana {
class Fade {
	/// <summary>
	/// FadeOut is fixed at 0 and FadeIn at 1.
	/// </summary>
	public enum FadeMode {
		FadeOut = 0,
		FadeIn = 1
	}

	private System.Drawing.Color _FadeColor;
	public System.Drawing.Color FadeColor {
		get { return _FadeColor; }
		set { _FadeColor = value; }
	}
	private int _FromFrame;
	public int FromFrame {
		get {
			return _FromFrame;
		}
		set {
			_FromFrame = value;
		}
	}
	private int _DurationFrame;
	public int DurationFrame {
		get {
			return _DurationFrame;
		}
		set {
			_DurationFrame = value;
		}
	}
	private FadeMode _Mode;
	public FadeMode Mode {
		get {
			return _Mode;
		}
		set {
			_Mode = value;
		}
	}
	private bool _IncludeAudio;
	public bool IncludeAudio {
		get {
			return _IncludeAudio;
		}
		set {
			_IncludeAudio = value;
		}
	}

	public Fade(System.Drawing.Color FadeColor, int FromFrame, int DurationFrame, FadeMode Mode, bool IncludeAudio)
	{
		this.FadeColor = FadeColor;
		this.FromFrame = FromFrame;
		this.DurationFrame = DurationFrame;
		this.Mode = Mode;
		this.IncludeAudio = IncludeAudio;
	}

}
}
