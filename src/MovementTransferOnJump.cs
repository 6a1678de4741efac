using System;

/// <summary>
/// Which method should be used for transferring velocity.
/// </summary>
[Serializable]
public enum MovementTransferOnJump
{
	/// <summary>
	/// Values are stored as serialized integers, ordered None first.
	/// </summary>
	None = 0x0,
	InitTransfer = 0x1,
	PermaTransfer = 0x2,
	PermaLocked = 0x3,
}
