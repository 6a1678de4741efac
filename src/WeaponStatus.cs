/*
 * Four weapon states, none, idle, firing and reloading, valued zero to three.
 */
using System;

[Serializable]
public enum WeaponStatus
{
	none = 0x0,
	idle = 0x1,
	fire = 0x2,
	reload = 0x3,
}
