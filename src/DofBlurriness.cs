using System;

/// <summary>
/// The amount of blur that should be applied to out of focus fragments.
/// </summary>
[Serializable]
public enum DofBlurriness
{
	/// <summary>
	/// The values are 1, 2 and 4 and step up with blur strength.
	/// </summary>
	Low = 0x1,
	High = 0x2,
	VeryHigh = 0x4,
}
