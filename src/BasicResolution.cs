/*
 * Fixed reference width and height of 960 by 640.
 */
using UnityEngine;

public static class BasicResolution{
	public const float customWidth= 960f;
	public const float customHeight= 640f;
}
