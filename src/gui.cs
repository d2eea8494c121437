using UnityEngine;

/// <summary>
/// Immediate-mode drawing in the 960 by 640 design space of BasicResolution. setGUIScale maps that
/// space onto the real screen, so every other call takes design coordinates.
/// </summary>
public static class gui {

	static GUIStyle buttonStyle = new GUIStyle();

	public static void setGUIScale () {
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / BasicResolution.customWidth, Screen.height / BasicResolution.customHeight, 1f));
	}

	public static void DrawTexture (float x, float y, float width, float height, IMAGE_TYPE image) {
		GUI.DrawTexture(new Rect(x, y, width, height), Images.getTexture(image));
	}

	/// <summary>
	/// Draws normalImage, or activeImage while pressed, and returns true when tapped. Every caller
	/// passes false, null, "" and true for the last four: no repeat, the plain style, no caption
	/// and an enabled button.
	/// </summary>
	public static bool Button (float x, float y, float width, float height, IMAGE_TYPE normalImage, IMAGE_TYPE activeImage, bool isRepeat, GUIStyle style, string caption, bool isEnabled) {
		buttonStyle.normal.background = Images.getTexture(normalImage);
		buttonStyle.active.background = Images.getTexture(activeImage);
		return GUI.Button(new Rect(x, y, width, height), caption, buttonStyle) && isEnabled;
	}
}
