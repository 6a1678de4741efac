using System;

/// <summary>
/// Lens Flare Style.
/// </summary>
[Serializable]
public enum LensflareStyle34
{
	/// <summary>
	/// Ghosting.
	/// </summary>
	Ghosting = 0x0,
	/// <summary>
	/// Anamorphic.
	/// </summary>
	Anamorphic = 0x1,
	/// <summary>
	/// Combination.
	/// </summary>
	Combined = 0x2,
}
