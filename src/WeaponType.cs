/*
 * Two weapon kinds, projective and missile, valued zero and one.
 */
using System;

[Serializable]
public enum WeaponType
{
	projective = 0x0,
	missile = 0x1,
}
