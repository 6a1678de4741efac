/*
 * Four material kinds; the last combines the reactive and destructable names.
 */
using System;

[Serializable]
public enum MaterialType
{
	basic = 0x0,
	reactive = 0x1,
	destructable = 0x2,
	reactive_destructable = 0x3,
}
