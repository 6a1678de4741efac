using System;

/// <summary>
/// Sun shafts resolution.
/// </summary>
[Serializable]
public enum SunShaftsResolution
{
	/// <summary>
	/// Resolution levels, increasing with the stored value.
	/// </summary>
	Low = 0x0,
	Normal = 0x1,
	High = 0x2,
}
