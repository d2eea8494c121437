using UnityEngine;

/// <summary>
/// Keeps the camera at its starting offset from the player, and holds the level's EndPoint.
/// </summary>
public class CameraFolllow : MonoBehaviour {

	public GameObject EndPoint;
	Vector3 offset;
	private static CameraFolllow _instance = null;
	public static CameraFolllow SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(CameraFolllow)) as CameraFolllow;
			}
			return _instance;
		}
	}
	void Start () {
		offset = transform.position - SeltavexKumarFightingController.SharedInstance.myTransform.position;
	}
	void LateUpdate () {
		transform.position = SeltavexKumarFightingController.SharedInstance.myTransform.position + offset;
	}
}
