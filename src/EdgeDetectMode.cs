/*
 * Five edge detection choices, reading depth-normals, depth or luminance as input.
 */
using System;

[Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals = 0x0,
	RobertsCrossDepthNormals = 0x1,
	SobelDepth = 0x2,
	SobelDepthThin = 0x3,
	TriangleLuminance = 0x4,
}
