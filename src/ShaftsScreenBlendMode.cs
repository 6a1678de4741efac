using System;

/// <summary>
/// Screen blend mode.
/// </summary>
[Serializable]
public enum ShaftsScreenBlendMode
{
	/// <summary>
	/// Same values as BloomScreenBlendMode.
	/// </summary>
	Screen = 0x0,
	Add = 0x1,
}
