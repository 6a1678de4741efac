using System;

/// <summary>
/// HDR mode, if HDR is activated.
/// </summary>
[Serializable]
public enum HDRBloomMode
{
	/// <summary>
	/// Auto, forced on, or forced off.
	/// </summary>
	Auto = 0x0,
	On = 0x1,
	Off = 0x2,
}
