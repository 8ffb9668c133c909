using System;
using UnityEngine;

/// <summary>
/// One key of the sky gradient (GroundAndSky.colorSegments*): from this altitude up the sky blends
/// towards the next segment's bottom/top colours and gradient scale.
/// </summary>
[Serializable]
public class ColorSegment
{
	public float altitude;
	public Color botColor;
	public Color topColor;
	public float gradientScale;
}
