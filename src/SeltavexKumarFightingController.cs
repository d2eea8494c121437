/*
 * Runs the player as a state machine: setCurrentStateTo stores a per-frame method in _currentState
 * and restarts the state's clip, and Update calls that method once a frame unless the game is
 * paused. The running states go through run, which requests an enemy every 100 units, ends the
 * level at the camera's EndPoint and stops at a live fighter within 8 units. In IDLE the player
 * punches or blocks until that fighter is dead; hits take health until DEATH, and level end and
 * death both hand over to GameStates' GAMEDECISION screen.
 */
#region
using UnityEngine;

#endregion

/// <summary>
/// The player, "GarbeDex". It runs forward in three lanes, jumps, slides, and stops to fight a
/// fighting enemy that it meets. Swipes come in through the touch flags that UserInput sets.
/// </summary>
public class SeltavexKumarFightingController : MonoBehaviour
{
  /// <summary>
  /// Each flag lasts one frame: Update clears all four after the state method, used or not, but not
  /// while paused, so a swipe made during a pause waits.
  /// </summary>
  public bool touchUp;
  public bool touchDown;
  public bool touchLeft;
  public bool touchRight;

  #region PUBLIC_MEMBER_VARIABLES

  public Transform myTransform;
  public Animation playerAnimation;
  public CurrentState _currentState;

  public AKSHAYSTATES currentState;

  public AKSHAYSTATES previousState;

  public GameObject laneLeft;
  public GameObject middleLane;
  public GameObject laneRight;

  // Running enemies spawned so far; every second one wears enemy2Texture.
  public int lastTextUsed;
  public Texture2D enemy2Texture;

  public int health = 5;

  #endregion

  #region PRIVATE_MEMBER_VARIABLES

  string clipName = string.Empty;
  /// <summary>
  /// Units a second, which is 0.5 units a frame at 60 frames a second.
  /// </summary>
  float runSpeed = 30f;
  float laneSpeed = 12f;
  // 0 is laneLeft, 1 middleLane and 2 laneRight.
  int currentLane = 1;
  /// <summary>
  /// Starts at the player's own z, so the first enemy is requested on the first running frame.
  /// </summary>
  float nextEnemyZ;
  bool isPunchLanded;
  CharacterController characterController;
  EnemyFightingController1 enemy;

  #endregion

  private static SeltavexKumarFightingController _instance = null;
  public static SeltavexKumarFightingController SharedInstance
  {
    get
    {
      if (_instance == null)
      {
        _instance = FindObjectOfType(typeof(SeltavexKumarFightingController)) as SeltavexKumarFightingController;
      }
      return _instance;
    }
  }

  void Awake()
  {
    myTransform = transform;
  }

  void Start()
  {
    characterController = GetComponent<CharacterController>();
    nextEnemyZ = myTransform.position.z;
    // The swipe hints show on Level1 until the tutorial has been done once.
    GameManager.SharedInstance.tutorialNo = Application.loadedLevelName == "Level1" && !GameManager.SharedInstance.istutorialDone ? 1 : 0;
    setCurrentStateTo(AKSHAYSTATES.RUNNING);
  }

  void Update()
  {
    if (GameManager.SharedInstance.isGamePaused)
    {
      return;
    }
    if (_currentState != null)
    {
      _currentState();
    }
    touchUp = touchDown = touchLeft = touchRight = false;
  }

  public void setCurrentStateTo(AKSHAYSTATES state)
  {
    // Hits that come after the last one change nothing.
    if (health <= 0 && (state == AKSHAYSTATES.HURTHEAD || state == AKSHAYSTATES.HURTBACK))
    {
      return;
    }
    previousState = currentState;
    currentState = state;
    // The enemy turns its own attack into a block while the player punches.
    if (enemy)
    {
      // Set before the switch, so every state but PUNCH, a hurt or DEATH too, clears it again.
      enemy.isHittingEnemy = state == AKSHAYSTATES.PUNCH;
    }

    switch (currentState)
    {
      case AKSHAYSTATES.RUNNING:
        _currentState = running;
        clipName = "running";
        break;

      case AKSHAYSTATES.MOVELEFT:
        if (GameManager.SharedInstance.tutorialNo == 1)
        {
          GameManager.SharedInstance.tutorialNo = 2;
        }
        _currentState = changeLane;
        clipName = "running";
        break;

      case AKSHAYSTATES.MOVERIGHT:
        _currentState = changeLane;
        clipName = "running";
        break;

      case AKSHAYSTATES.JUMP:
        if (GameManager.SharedInstance.tutorialNo == 2)
        {
          GameManager.SharedInstance.tutorialNo = 3;
        }
        _currentState = runUntilClipEnds;
        clipName = "jump";
        break;

      case AKSHAYSTATES.SLIDING:
        if (GameManager.SharedInstance.tutorialNo == 3)
        {
          GameManager.SharedInstance.tutorialNo = 0;
          GameManager.SharedInstance.istutorialDone = true;
        }
        _currentState = runUntilClipEnds;
        clipName = "sliding";
        break;

      case AKSHAYSTATES.IDLE:
        _currentState = idle;
        clipName = "idle";
        break;

      case AKSHAYSTATES.PUNCH:
        _currentState = punch;
        clipName = "punch";
        isPunchLanded = false;
        break;

      case AKSHAYSTATES.BLOCK:
        _currentState = idleWhenClipEnds;
        clipName = "block";
        break;

      case AKSHAYSTATES.HURTHEAD:
      case AKSHAYSTATES.HURTBACK:
        health -= 1;
        if (health <= 0)
        {
          // With health 1, a HURTHEAD makes it 0 and this call switches to DEATH; the return keeps
          // the outer call from playing a hurt clip over the death clip.
          setCurrentStateTo(AKSHAYSTATES.DEATH);
          return;
        }
        _currentState = idleWhenClipEnds;
        clipName = state == AKSHAYSTATES.HURTHEAD ? "hurthead" : "hurtback";
        break;

      case AKSHAYSTATES.DEATH:
        _currentState = death;
        clipName = "death";
        break;

      case AKSHAYSTATES.LEVEL_END:
        _currentState = null;
        clipName = "idle";
        GameManager.SharedInstance.isYouWin = true;
        // The next level's key, which GameManager.Start reads.
        switch (Application.loadedLevelName)
        {
          case "Level1":
            PlayerPrefs.SetInt("level2unlocked", 1);
            GameManager.SharedInstance.level2unlocked = true;
            break;
          case "Level2":
            PlayerPrefs.SetInt("level3unlocked", 1);
            GameManager.SharedInstance.level3unlocked = true;
            break;
          case "Level3":
            PlayerPrefs.SetInt("level4unlocked", 1);
            GameManager.SharedInstance.level4unlocked = true;
            break;
        }
        GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDECISION);
        break;
    }

    // Rewinds first, so a state that reuses the clip already playing, as MOVELEFT does after
    // RUNNING, still restarts it.
    playerAnimation[clipName].normalizedTime = 0.0f;
    playerAnimation.Play(clipName);
  }

  void running()
  {
    // One swipe a frame, in this order; a left swipe in lane 0 or a right one in lane 2 is
    // ignored, and run still moves the player this frame.
    if (touchLeft && currentLane > 0)
    {
      // The lane changes before the state, so changeLane already steers toward the new one.
      currentLane -= 1;
      setCurrentStateTo(AKSHAYSTATES.MOVELEFT);
    }
    else if (touchRight && currentLane < 2)
    {
      currentLane += 1;
      setCurrentStateTo(AKSHAYSTATES.MOVERIGHT);
    }
    else if (touchUp)
    {
      setCurrentStateTo(AKSHAYSTATES.JUMP);
    }
    else if (touchDown)
    {
      setCurrentStateTo(AKSHAYSTATES.SLIDING);
    }
    run();
  }

  void changeLane()
  {
    GameObject lane = currentLane == 0 ? laneLeft : currentLane == 1 ? middleLane : laneRight;
    float distance = lane.transform.position.x - myTransform.position.x;
    float step = laneSpeed * Time.deltaTime;
    // With step 0.2 and a lane 2 units off, the player moves 0.2 a frame for 10 frames; the clamp
    // keeps the last move from passing the lane, and the check below uses the distance from before
    // it.
    characterController.Move(new Vector3(Mathf.Clamp(distance, -step, step), 0, 0));
    if (Mathf.Abs(distance) <= step)
    {
      setCurrentStateTo(AKSHAYSTATES.RUNNING);
    }
    run();
  }

  void runUntilClipEnds()
  {
    // JUMP and SLIDING last as long as their one-shot clip, 0.8 seconds in the example scenes.
    if (!playerAnimation.IsPlaying(clipName))
    {
      setCurrentStateTo(AKSHAYSTATES.RUNNING);
    }
    run();
  }

  /// <summary>
  /// Runs forward and starts an enemy every 100 units; InGameController decides whether one comes.
  /// The level's end, or a fighting enemy close ahead, stops the run.
  /// </summary>
  void run()
  {
    characterController.Move(Vector3.forward * runSpeed * Time.deltaTime);
    if (myTransform.position.z >= nextEnemyZ)
    {
      // Raised by 100 rather than set from the position, so each 100 units brings one request: at
      // 0.5 units a frame, one every 200 frames.
      nextEnemyZ += 100f;
      InGameController.SharedInstance.instatiateTheEnemy();
    }
    // The end point is tested first, so a fighter near it can't keep the level from ending; either
    // call can replace a state set earlier this frame, such as a JUMP met by an enemy ahead.
    if (myTransform.position.z >= CameraFolllow.SharedInstance.EndPoint.transform.position.z)
    {
      setCurrentStateTo(AKSHAYSTATES.LEVEL_END);
    }
    else if (isEnemyAhead())
    {
      setCurrentStateTo(AKSHAYSTATES.IDLE);
    }
  }

  bool isEnemyAhead()
  {
    foreach (EnemyFightingController1 fighter in FindObjectsOfType(typeof(EnemyFightingController1)))
    {
      // 8 units is where the enemy's own hit range begins.
      if (!fighter.isEnemyDead && Vector3.Distance(fighter.transform.position, myTransform.position) <= 8f)
      {
        enemy = fighter;
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// The fight: up punches, down blocks. With the enemy dead the score rises and the run goes on.
  /// </summary>
  void idle()
  {
    if (!enemy || enemy.isEnemyDead)
    {
      // A destroyed enemy tests false, so only one still in the scene when found dead earns a
      // point.
      if (enemy)
      {
        GameManager.SharedInstance.score += 1;
      }
      enemy = null;
      setCurrentStateTo(AKSHAYSTATES.RUNNING);
    }
    else if (touchUp)
    {
      setCurrentStateTo(AKSHAYSTATES.PUNCH);
    }
    else if (touchDown)
    {
      setCurrentStateTo(AKSHAYSTATES.BLOCK);
    }
  }

  void punch()
  {
    // The punch lands once, halfway through its clip.
    if (!isPunchLanded && playerAnimation[clipName].normalizedTime >= 0.5f)
    {
      isPunchLanded = true;
      enemy.setCurrentStateTo(ENEMY_STATES.HURT);
    }
    idleWhenClipEnds();
  }

  void idleWhenClipEnds()
  {
    if (!playerAnimation.IsPlaying(clipName))
    {
      setCurrentStateTo(AKSHAYSTATES.IDLE);
    }
  }

  void death()
  {
    // The loss is reported only after the death clip has played out; clearing _currentState keeps
    // this from running again.
    if (!playerAnimation.IsPlaying(clipName))
    {
      _currentState = null;
      GameManager.SharedInstance.isYouWin = false;
      GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDECISION);
    }
  }
}
