using System;

/// <summary>
/// Dof resolution.
/// </summary>
[Serializable]
public enum DofResolution
{
	/// <summary>
	/// Values start at 2; a larger value means a lower resolution.
	/// </summary>
	High = 0x2,
	Medium = 0x3,
	Low = 0x4,
}
