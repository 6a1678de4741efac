using System;

/// <summary>
/// Are we in front or in the back of the dof regime or both?
/// </summary>
[Serializable]
public enum BokehDestination
{
	/// <summary>
	/// Activates background blur.
	/// </summary>
	Background = 0x1,
	/// <summary>
	/// Activates foreground blur.
	/// </summary>
	Foreground = 0x2,
	/// <summary>
	/// Activates background and foreground blur.
	/// </summary>
	BackgroundAndForeground = 0x3,
}
