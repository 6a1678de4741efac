/*
 * Five movement states, from idle to jumping, valued zero to four.
 */
using System;

[Serializable]
public enum CharacterState
{
	Idle = 0x0,
	Walking = 0x1,
	Trotting = 0x2,
	Running = 0x3,
	Jumping = 0x4,
}
