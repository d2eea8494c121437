/*
 * Keeps a list of objects that setallobjactive turns back on, and finds its one instance in the
 * scene on first use.
 */
using UnityEngine;

public class MovingManager : MonoBehaviour {

	public GameObject[] objects;
	private static MovingManager _instance = null;
	public static MovingManager SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(MovingManager)) as MovingManager;
			}
			return _instance;
		}
	}
	public void setallobjactive () {
		foreach (GameObject obj in objects) {
			obj.SetActive(true);
		}
	}
}
