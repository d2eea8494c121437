/*
 * Two banner placements, numbered from 1 rather than 0.
 */
using UnityEngine;

public enum IronSourceBannerPosition{
	TOP=1,
	BOTTOM=2,
}
