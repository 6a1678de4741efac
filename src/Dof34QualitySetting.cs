using System;

/// <summary>
/// Describes if we need to apply bokeh (background blur) or if we should blur foreground as well.
/// </summary>
[Serializable]
public enum Dof34QualitySetting
{
	/// <summary>
	/// Background blur.
	/// </summary>
	OnlyBackground = 0x1,
	/// <summary>
	/// Background and foreground blur.
	/// </summary>
	BackgroundAndForeground = 0x2,
}
