/*
 * Drives one enemy through a small state machine: setCurrentStateTo stores a per-state method in
 * _currentState and plays that state's clip, and Update calls the stored method once per unpaused
 * frame. Running moves the enemy, sidesteps lanes when a raycast finds something ahead, and
 * switches to a one-time punch near the shared fighting controller. Sliding and Punch return to
 * running once their animation stops, and the enemy destroys itself once it is more than 10 units
 * behind the controller on z.
 */
using UnityEngine;

public class RunningEnemy : MonoBehaviour {

	public Animation enemyAnimations;
	public delegate void CurrentState();
	public CurrentState _currentState;
	public ENEMY_STATES currentState;
	public ENEMY_STATES previousState;
	// clip name of current animation ...
	public string clipName;
	/// <summary>
	/// Set after the first punch and never cleared, so each enemy punches at most once.
	/// </summary>
	bool callonce;

	float animationSpeed;

	public int currentLane;
	float XpositionToMove;
	public float leftrightmovingspeed =0.1f;

	// Use this for initialization
	void Start () {

		
		// The counter is shared by all enemies, so every second spawned enemy gets enemy2Texture;
		// this needs a renderer at child 0 of child 1.
		SeltavexKumarFightingController.SharedInstance.lastTextUsed += 1;
		if(SeltavexKumarFightingController.SharedInstance.lastTextUsed % 2 == 0)
			transform.GetChild(1).GetChild(0).GetComponent<Renderer>().material.mainTexture = SeltavexKumarFightingController.SharedInstance.enemy2Texture;


		leftrightmovingspeed = 0.2f;
		setCurrentStateTo(ENEMY_STATES.RUN);
	}

	// Update is called once per frame
	void Update () {
		if(GameManager.SharedInstance.isGamePaused)
			return;


		// Null until a state with a handler is set; Start sets RUN, so this covers frames before
		// that.
		if(_currentState == null)
			return;

		_currentState();
	}

	public void setCurrentStateTo(ENEMY_STATES state){
				previousState = currentState;
				currentState = state;
				// Reset on every call so a fast clip's speed of 2 does not carry into the next
				// state.
				animationSpeed = 1.0f;

				switch (currentState) {
		case ENEMY_STATES.RUN:
			_currentState = Running;
			clipName = "running";
			break;
		case ENEMY_STATES.SLIDING:
			_currentState = Sliding;
			clipName = "sliding";
			break;
		case ENEMY_STATES.FALLINGFRONT:
			animationSpeed = 1.0f;

			_currentState = FallingFront;
			clipName = "fallfront";
			break;
		case ENEMY_STATES.MOVERIGHT:
			animationSpeed = 2;
			_currentState = MoveRight;
			clipName = "running";
			break;
		case ENEMY_STATES.MOVELEFT:
			animationSpeed = 2;
			_currentState = MoveLeft;
			clipName = "running";
			break;
		
		case ENEMY_STATES.PUNCH_1:
			animationSpeed = 2;
			_currentState = Punch;
			clipName = "punch";
			break;
		// An unmapped state keeps the previous handler and clip, yet the old clip is still
		// replayed below.
		default:
			break;
		}

		enemyAnimations.Play(clipName);
		enemyAnimations[clipName].speed = animationSpeed;
			}

	public void FallingFront()
	{
		if(transform.position.z - SeltavexKumarFightingController.SharedInstance.transform.position.z < -10)
			GameObject.Destroy(gameObject);

	}
	public void Sliding()
	{
		if(!GetComponent<Animation>().isPlaying)
			setCurrentStateTo(ENEMY_STATES.RUN);
	}
	public void Running()
	{
		transform.Translate(-transform.forward*.4f,Space.Self);
		RaycastHit hit;
		// Any hit within 3 units not named "GarbeDex" triggers a sidestep: lane 0 goes to 1, 1 to
		// 2, and 2 back to 1.
		if(Physics.Raycast(transform.position, transform.forward,out hit, 3.0f ))
		{
			if(hit.collider.gameObject.name != "GarbeDex")
			{
				if(currentLane == 0)
				{
					currentLane =1;
					XpositionToMove = SeltavexKumarFightingController.SharedInstance.middleLane.transform.position.x;
					setCurrentStateTo(ENEMY_STATES.MOVERIGHT);
				}
				else if (currentLane == 1)
				{
					currentLane =2;
					XpositionToMove = SeltavexKumarFightingController.SharedInstance.laneRight.transform.position.x;
					setCurrentStateTo(ENEMY_STATES.MOVERIGHT);
				}
				else if (currentLane == 2)
				{
					currentLane =1;
					XpositionToMove = SeltavexKumarFightingController.SharedInstance.middleLane.transform.position.x;
					setCurrentStateTo(ENEMY_STATES.MOVELEFT);
				}
			}
		}
		float distance = Vector3.Distance(transform.position, SeltavexKumarFightingController.SharedInstance.transform.position);
		if(distance < 8.0f && !callonce)
		{
			setCurrentStateTo(ENEMY_STATES.PUNCH_1);
			callonce = true;
		}

		// Compares only z, so the enemy is removed once it is more than 10 units behind the
		// controller.
		if(transform.position.z - SeltavexKumarFightingController.SharedInstance.transform.position.z < -10)
			GameObject.Destroy(gameObject);
	}
	public void Idle()
	{
		float distance = Vector3.Distance(transform.position, SeltavexKumarFightingController.SharedInstance.transform.position);
		
		// Uses 10 units, a wider trigger than the 8 units in Running.
		if(distance < 10.0f && !callonce)
		{
			setCurrentStateTo(ENEMY_STATES.PUNCH_1);
			callonce = true;
		}
	}
	public void Walk()
	{
		transform.Translate(transform.forward*.1f,Space.Self);
		float distance = Vector3.Distance(transform.position, SeltavexKumarFightingController.SharedInstance.transform.position);
		
		if(distance < 10.0f && !callonce)
		{
			setCurrentStateTo(ENEMY_STATES.PUNCH_1);
			callonce = true;
		}
		
	}
	public void Punch()
	{
		if(!enemyAnimations.isPlaying)
			setCurrentStateTo(ENEMY_STATES.RUN);
	}

	public void MoveRight()
	{
		transform.Translate(Vector3.right*leftrightmovingspeed,Space.World);

		// At speed 0.2, moving from x 0 to a lane at x 3 takes 15 frames. Any overshoot is snapped
		// back, because a Lerp with t of 1 returns the target exactly.
		if(transform.position.x >= XpositionToMove)
		{
			transform.position =  Vector3.Lerp(transform.position, new Vector3(XpositionToMove, transform.position.y, transform.position.z),1);
			setCurrentStateTo(ENEMY_STATES.RUN);
		}
	}
	
	public void MoveLeft()
	{
		transform.Translate(-Vector3.right*leftrightmovingspeed,Space.World);

		if(transform.position.x <= XpositionToMove)
		{
			transform.position =  Vector3.Lerp(transform.position, new Vector3(XpositionToMove, transform.position.y, transform.position.z),1);
			setCurrentStateTo(ENEMY_STATES.RUN);
		}

	}

	// returning time of given animation ...
	public float getcurrentTimeOfAnim(string _clipName){
		// normalizedTime is the played fraction of the clip, so 1.0 means one full pass.
		return enemyAnimations [_clipName].normalizedTime;
	}
}
