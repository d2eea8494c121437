/*
 * Runs one enemy fighter as a state machine built on a delegate. setCurrentStateTo picks the
 * per-frame method, the animation clip and its speed, and applies damage for hurt states. Update
 * calls the picked method once per unpaused frame. Idle chases the player or starts an attack.
 * Attack states time a single hit on the shared player controller by how far their clip has
 * played, and hurt states return to idle once their clip ends. Damage that empties health goes to
 * DEATH, which destroys the object five seconds later.
 */
#region
using System.Collections;
using UnityEngine;

#endregion

public class EnemyFightingController1 : MonoBehaviour
{
  public delegate void CurrentState();

  public bool isHittingEnemy;

  #region PUBLIC_MEMBER_VARIABLES

  public Transform myTransform;
  public Animation currentplayer_animation;
  public CurrentState _currentState;

  public ENEMY_STATES currentState;

  public ENEMY_STATES previousState;

  public CharacterController characterController;

  public float health;
  public float maxhealth;
  public Transform head;
  public Transform LH_punch;
  public Transform RH_punch;
  public Transform LH_kick;
  public Transform RH_kick;

  public Transform globalRoot;
  public Transform Root;

  #endregion

  #region PRIVATE_MEMBER_VARIABLES

  string clipName = string.Empty;
  float attackDistance = 8f;
  float attackWaitTime = 0.1f;
  public bool isReadyToAttack = false;
  float attackStartTime = 0f;
  public int agressiveStrength = 2;
  public bool isActivated = false;
  public bool isAttackToHit = false;
  int hitCount = 0;
  int runSpeed = 40;
  float viewDistance = 45;
  public float totalhealth = 7;
  public float currentHealth = 7;
  public float barlength = 118;
  public float totalbarlengh = 118;

  public bool isEnemyDead = false;

  public AudioClip hitsound;

  #endregion

  void Start()
  {
    myTransform = transform;

    health = 1f;
    attackStartTime = Time.time;
    characterController = myTransform.GetComponent<CharacterController>();

    setCurrentStateTo(ENEMY_STATES.IDLE);
  }


  void Update()
  {
    if (_currentState != null && Time.timeScale != 0)
    {
      _currentState();

      if (!isEnemyDead)
      {
        // Keeps only the yaw, so LookAt toward a player at another height cannot tilt the enemy.
        myTransform.eulerAngles = new Vector3(0, myTransform.eulerAngles.y, 0);

        // Pins x and y to zero each frame, so the enemy only moves along the z axis even after
        // CharacterController.Move pushes it sideways.
        myTransform.position = new Vector3(0, 0f, myTransform.position.z);
      }
    }
  }

  void OnGUI()
  {
  }

  public void setCurrentStateTo(ENEMY_STATES state)
  {
    // hitCount is reset on every transition, so each attack or hurt state can land its hit or
    // knockback once. isReadyToAttack stays false unless the new state is IDLE.
    previousState = currentState;
    hitCount = 0;
    currentState = state;
    isReadyToAttack = false;
    float speed = 1.0f;

    switch (currentState)
    {
      case ENEMY_STATES.IDLE:
        _currentState = idle;
        clipName = "idle";
        speed = 1.2f;
        isReadyToAttack = true;
        // Facing is set once on entry. run and walk then move along this fixed forward direction
        // until the player comes within hit range.
        myTransform.LookAt(SeltavexKumarFightingController.SharedInstance.myTransform.position);
        break;

      case ENEMY_STATES.RUN:
        _currentState = run;
        clipName = "running";
        myTransform.LookAt(SeltavexKumarFightingController.SharedInstance.myTransform.position);
        break;

      case ENEMY_STATES.WALK:
        _currentState = walk;
        clipName = "walk";
        myTransform.LookAt(SeltavexKumarFightingController.SharedInstance.myTransform.position);
        break;

      case ENEMY_STATES.HURT:
        _currentState = hurt;
        clipName = "hurthead";
        currentHealth -= 1;
        // Each hit takes totalbarlengh/totalhealth off the bar, 118/7 ≈ 16.86 with the defaults,
        // so seven hits from full empty both the bar and health.
        barlength = barlength - (totalbarlengh / totalhealth);
        if (currentHealth <= 0 || barlength <= 0)
        {
          currentHealth = 0;
          barlength = 0;
          // The DEATH case plays its own clip, so this one plays none.
          setCurrentStateTo(ENEMY_STATES.DEATH);
          // Returning skips the shared health and clip code at the end, which the nested DEATH
          // call has already run.
          return;
        }
        speed = 2.5f;
        break;

      case ENEMY_STATES.HURTFROMKICK:
        _currentState = hurtkick;
        clipName = "hurttross";
        speed = 1.0f;
        currentHealth -= 1;
        barlength = barlength - (totalbarlengh / totalhealth);
        if (currentHealth <= 0 || barlength <= 0)
        {
          currentHealth = 0;
          barlength = 0;
          setCurrentStateTo(ENEMY_STATES.DEATH);
          return;
        }
        break;

      case ENEMY_STATES.HURTFROMKICK1:
        _currentState = hurtkick1;
        clipName = "hurttross";
        speed = 1.0f;
        currentHealth -= 1;
        barlength = barlength - (totalbarlengh / totalhealth);
        if (currentHealth <= 0 || barlength <= 0)
        {
          currentHealth = 0;
          barlength = 0;
          setCurrentStateTo(ENEMY_STATES.DEATH);
          return;
        }
        break;

      case ENEMY_STATES.PUNCH_1:
        _currentState = punch1;
        clipName = "punch";
        speed = 1.0f;
        break;

      case ENEMY_STATES.PUNCH_2:
        _currentState = doublepunch;
        clipName = "doublepunch";
        speed = 1.0f;
        break;

      case ENEMY_STATES.KICK:
        _currentState = Kick;
        clipName = "kick";
        speed = 1.0f;
        break;

      case ENEMY_STATES.ROUNDKICK:
        _currentState = roundkick;
        clipName = "roundkick";
        speed = 0.8f;
        break;

      case ENEMY_STATES.HURTSTOMACH:
        _currentState = hurtStomach;
        clipName = "hurttross";
        // Takes seven points at once, so with the default total of 7 a single stomach hit from
        // full health goes straight to DEATH.
        currentHealth -= 7;
        barlength = barlength - 7 * (totalbarlengh / totalhealth);
        if (currentHealth <= 0 || barlength <= 0)
        {
          currentHealth = 0;
          barlength = 0;
          setCurrentStateTo(ENEMY_STATES.DEATH);
          return;
        }
        speed = 1.0f;
        break;

      case ENEMY_STATES.DEATH:
        _currentState = Death;
        // Needs an AudioSource on the same object, or GetComponent returns null here.
        this.GetComponent<AudioSource>().PlayOneShot(hitsound);
        StartCoroutine(destroyafterfewseconds());
        clipName = "death";
        isEnemyDead = true;
        speed = 1.5f;
        break;
    }

    // Start sets health to 1, but the IDLE transition that Start then makes overwrites it here
    // with currentHealth.
    health = currentHealth;
    // Rewinds the clip so re-entering the same state, such as a second hurt, replays it from the
    // start.
    currentplayer_animation[clipName].normalizedTime = 0.0f;
    currentplayer_animation[clipName].speed = speed;
    currentplayer_animation.Play(clipName);
  }

  void idle()
  {
    // The enemy runs while the player is seen but out of reach. Within attackDistance it attacks
    // at most once per attackWaitTime (0.1 s), and only while still in IDLE.
    if (isPlayerInViewRange() && !isPlayerInHitRange())
    {
      setCurrentStateTo(ENEMY_STATES.RUN);
    }
    else if (isPlayerInHitRange() && isReadyToAttack && Time.time - attackStartTime >= attackWaitTime)
    {
      attack();
      attackStartTime = Time.time;
    }
  }

  /// <summary>
  /// Decides whether an attack lands and, if so, starts it. With agressiveStrength 2, a roll below
  /// 10 gives a 10% hit chance. A player in IDLE is always hit. When no hit is chosen, the state is
  /// left unchanged and idle tries again after the wait.
  /// </summary>
  public void attack()
  {
    int randomNumber = Random.Range(0, 100);
    isAttackToHit = false;


    if (randomNumber < 5 * agressiveStrength)
    {
      isAttackToHit = true;
    }

    if (isHittingEnemy)
    {
      setCurrentStateTo(ENEMY_STATES.BLOCK_COMBO);
      isAttackToHit = true;
      return;
    }

    if (SeltavexKumarFightingController.SharedInstance.currentState == AKSHAYSTATES.IDLE)
    {
      isAttackToHit = true;
    }
    if (isAttackToHit)
    {
      // Rolls of 0–29 and 60–99 both pick PUNCH_1 and 30–59 picks ROUNDKICK, so punches come about
      // 70% of the time.
      int i = Random.Range(0, 100);
      if (i < 30)
      {
        setCurrentStateTo(ENEMY_STATES.PUNCH_1);
      }
      else if (i < 60)
      {
        setCurrentStateTo(ENEMY_STATES.ROUNDKICK);
      }
      else if (i < 100)
      {
        setCurrentStateTo(ENEMY_STATES.PUNCH_1);
      }
    }
  }

  void run()
  {
    // Moves at runSpeed (40) units per second along the facing set on entry, stopping in IDLE once
    // within attackDistance.
    characterController.Move(myTransform.forward * Time.deltaTime * runSpeed);
    if (isPlayerInHitRange())
    {
      setCurrentStateTo(ENEMY_STATES.IDLE);
    }
  }

  void walk()
  {
    characterController.Move(myTransform.forward * Time.deltaTime * 10f);
    if (isPlayerInHitRange())
    {
      setCurrentStateTo(ENEMY_STATES.IDLE);
    }
  }

  void hurt()
  {
    if (!currentplayer_animation.IsPlaying(clipName))
    {
      setCurrentStateTo(ENEMY_STATES.IDLE);
    }
  }

  void hurtkick()
  {
    // hitCount makes the 4-unit pushback happen only on the first frame of the state, not every
    // frame.
    if (hitCount == 0)
    {
      hitCount = 1;
      characterController.Move(myTransform.forward * -4f);
    }
    if (!currentplayer_animation.IsPlaying(clipName))
    {
      setCurrentStateTo(ENEMY_STATES.IDLE);
    }
  }

  void hurtkick1()
  {
    if (hitCount == 0)
    {
      hitCount = 1;
    }
    if (!currentplayer_animation.IsPlaying(clipName))
    {
      setCurrentStateTo(ENEMY_STATES.IDLE);
    }
  }

  void hurtStomach()
  {
    if (!currentplayer_animation.IsPlaying(clipName))
    {
      setCurrentStateTo(ENEMY_STATES.IDLE);
    }
  }

  void punch1()
  {
    float finished = getHowMuchAnimTimefinished(clipName);
    // The hit lands once, when the punch clip passes 40.1% of its length and the player is still
    // in range.
    if (finished >= 0.401f &&
        isPlayerInHitRange() &&
        hitCount == 0)
    {
      hitCount++;
      // The effect plays if the hit was meant to land or the player is blocking. The player is
      // hurt only if it was meant to land and they are not blocking.
      if (isAttackToHit || SeltavexKumarFightingController.SharedInstance.currentState == AKSHAYSTATES.BLOCK)
      {
        SpecialEffects.SharedInstance.PunchspecialEffectsEnemy(LH_punch);
      }
      if (isAttackToHit && (SeltavexKumarFightingController.SharedInstance.currentState != AKSHAYSTATES.BLOCK))
      {
        SeltavexKumarFightingController.SharedInstance.setCurrentStateTo(AKSHAYSTATES.HURTHEAD);
      }
    }

    if (!currentplayer_animation.IsPlaying(clipName))
    {
      setCurrentStateTo(ENEMY_STATES.IDLE);
    }
  }

  IEnumerator destroyafterfewseconds()
  {
    // Starts when DEATH is entered, so the object is removed five seconds later whatever the death
    // clip is doing.
    yield return new WaitForSeconds(5f);
    Destroy(gameObject);
  }

  void Kick()
  {
    if (!currentplayer_animation.IsPlaying(clipName))
    {
    }
  }

  void roundkick()
  {
    float finished = getHowMuchAnimTimefinished(clipName);
    // The round kick connects at half its clip, under the same once-per-state and range rules as
    // punch1.
    if (finished >= 0.5f &&
        isPlayerInHitRange() &&
        hitCount == 0)
    {
      hitCount++;
      if (isAttackToHit || SeltavexKumarFightingController.SharedInstance.currentState == AKSHAYSTATES.BLOCK)
      {
        SpecialEffects.SharedInstance.KickspecialEffectsEnemy(RH_kick);
      }
      if (isAttackToHit && (SeltavexKumarFightingController.SharedInstance.currentState != AKSHAYSTATES.BLOCK))
      {
        // Random.Range with ints excludes the upper bound, giving 1, 2 or 3. Only 2 sends the
        // player to HURTBACK, so one hit in three.
        int options = Random.Range(1, 4);
        if (options == 2)
        {
          SeltavexKumarFightingController.SharedInstance.setCurrentStateTo(AKSHAYSTATES.HURTBACK);
        }
        else
        {
          SeltavexKumarFightingController.SharedInstance.setCurrentStateTo(AKSHAYSTATES.HURTHEAD);
        }
      }
    }

    if (!currentplayer_animation.IsPlaying(clipName))
    {
      setCurrentStateTo(ENEMY_STATES.IDLE);
    }

    if (!currentplayer_animation.IsPlaying(clipName))
    {
    }
  }

  void doublepunch()
  {
    if (!currentplayer_animation.IsPlaying(clipName))
    {
    }
  }

  void Death()
  {
    if (!currentplayer_animation.IsPlaying(clipName))
    {
      // Once the death clip ends, the controller is disabled, so the body stops moving and
      // colliding for the rest of its five seconds.
      characterController.enabled = false;
    }
  }


  bool isPlayerInHitRange()
  {
    return Vector3.Distance(myTransform.position,
      SeltavexKumarFightingController.SharedInstance.myTransform.position) <= attackDistance;
  }

  bool isPlayerInViewRange()
  {
    // Once the player has been seen, isActivated stays true, and the enemy keeps chasing from any
    // distance.
    if (isActivated)
      return true;
    float distance = Vector3.Distance(myTransform.position,
      SeltavexKumarFightingController.SharedInstance.myTransform.position);
    // Activation needs the player between attackDistance (8) and viewDistance (45). A player
    // already inside 8 units does not activate it here.
    if ((distance <= viewDistance) && (distance >= attackDistance))
    {
      isActivated = true;
      return true;
    }
    return false;
  }

  public float getHowMuchAnimTimefinished(string animationName)
  {
    // Gives the clip's normalized play position, 0 at the start and 1 at the end of one pass,
    // which the attack states compare against.
    return currentplayer_animation[animationName].normalizedTime;
  }
}
