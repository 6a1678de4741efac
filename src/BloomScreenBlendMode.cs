using System;

/// <summary>
/// How bloom screen is applied.
/// </summary>
[Serializable]
public enum BloomScreenBlendMode
{
	/// <summary>
	/// Traditional screen blending.
	/// </summary>
	Screen = 0x0,
	/// <summary>
	/// Additive blending.
	/// </summary>
	Add = 0x1,
}
