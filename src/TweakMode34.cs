using System;

/// <summary>
/// Shows options for just the bokeh shape or for all options (exposure tweaking, etc).
/// </summary>
[Serializable]
public enum TweakMode34
{
	/// <summary>
	/// Basic shows fewer options than Complex.
	/// </summary>
	Basic = 0x0,
	Complex = 0x1,
}
