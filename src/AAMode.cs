using System;

/// <summary>
/// Anti-aliasing modes stored as serialized integer values.
/// </summary>
[Serializable]
public enum AAMode
{
	FXAA2 = 0x0,
	/// <summary>
	/// FXAA 3 console edition.
	/// </summary>
	FXAA3Console = 0x1,
	FXAA1PresetA = 0x2,
	FXAA1PresetB = 0x3,
	/// <summary>
	/// Normal Filter Anti-aliasing.
	/// </summary>
	NFAA = 0x4,
	SSAA = 0x5,
	DLAA = 0x6
}
