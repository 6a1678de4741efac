using System;

/// <summary>
/// ColorCorrectionMode.
/// </summary>
[Serializable]
public enum ColorCorrectionMode
{
	/// <summary>
	/// Simple and advanced colour correction.
	/// </summary>
	Simple = 0x0,
	Advanced = 0x1,
}
