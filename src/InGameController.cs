/*
 * Sets how many enemies a level may spawn and places each new one a random distance ahead of the
 * fighting player. Start sets the cap to 25 in Level3 and Level4 and to 20 elsewhere, and sets
 * GameManager's power-up total to 5. Each instatiateTheEnemy call made below the cap uses one of
 * that cap.
 */
using UnityEngine;

public class InGameController : MonoBehaviour {

	public GameObject enemy;
	public Texture2D enemyTexture;
	public Texture2D enemyTexture1;
	public int enemycount;
	public int totalenemycount;
	public int remainingcount;
	public int currentEnemyNo;
	private static InGameController _instance = null;
	public static InGameController SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(InGameController)) as InGameController;
			}			
			return _instance;
		}
	}
	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName == "Level3"||Application.loadedLevelName == "Level4") {
			totalenemycount = 25;
		} else {
			totalenemycount = 20;
		}
		GameManager.SharedInstance.totalpowerups = 5;
	}
	public void instatiateTheEnemy(){
		// A spawn skipped past EndPoint still uses a count.
		if(enemycount < totalenemycount){
			enemycount ++;
			int newrand = 0;
			// The cap also serves as the level test. A cap of 25 spawns 80 to 89 units ahead, and
			// any other cap spawns 100 to 109 ahead, because the integer Random.Range excludes its
			// maximum.
			if(totalenemycount ==25){
				newrand = Random.Range(80,90);
			}else{
				newrand = Random.Range(100,110);
			}
			
			Vector3 newpos = new Vector3(0, 0, SeltavexKumarFightingController.SharedInstance.transform.position.z + newrand);
			if(newpos.z < CameraFolllow.SharedInstance.EndPoint.transform.position.z){
				Instantiate(enemy,newpos,enemy.transform.rotation);
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
