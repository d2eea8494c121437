/*
 * Checks the running game: how many enemies spawn and where, how a runner and a fighter behave,
 * how swipes are read, and how a level is won or lost. Each test either loads a level alone or
 * enters it through the menus, then advances frames with commands and reads live objects, the
 * player's state, drawn textures or printed lines. Enemies are found by their clone names, so one
 * query covers every enemy kind.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The game: InGameController, RunningEnemy, EnemyFightingController1, UserInput and the player.
public class RunnerTests : Play
{
	/// <summary>
	/// Matches any live clone whose name ends in "Enemy(Clone)", whichever enemy kind it is.
	/// </summary>
	static IEnumerable<GameObject> Enemies {
		get { return Engine.Objects.Where (go => go.name.EndsWith ("Enemy(Clone)")); }
	}

	[Theory]
	[InlineData (1, 20, 100)]
	[InlineData (3, 25, 80)]
	public void TheQuotaComesAheadOfThePlayerAndNeverPastTheEndPoint (int level, int quota, int ahead)
	{
		LoadLevel (level);
		// Thirty spawn calls exceed both quotas, so the count shows the cap, not the number of
		// calls.
		for (int i = 0; i < 30; i++)
			InGameController.SharedInstance.instatiateTheEnemy ();
		Assert.Equal (quota, Enemies.Count ());
		// Every spawn lands between ahead and ahead + 9 units past the player on z, e.g. 100 to
		// 109 on level 1.
		Assert.All (Enemies, e => Assert.InRange (e.transform.position.z - Player.transform.position.z, ahead, ahead + 9));
		// With the end point moved to the spawn distance and enemycount reset to 0, the quota no
		// longer blocks a spawn, so an unchanged count shows the end point stopped it.
		CameraFolllow.SharedInstance.EndPoint.transform.position = Player.transform.position + new Vector3 (0f, 0f, ahead);
		InGameController.SharedInstance.enemycount = 0;
		InGameController.SharedInstance.instatiateTheEnemy ();
		Assert.Equal (quota, Enemies.Count ());
	}

	[Fact]
	public void RunningEnemySidestepsPunchesOnceAndIsRemovedBehind ()
	{
		LoadLevel (1);
		RunningEnemy first = (RunningEnemy)Object.FindObjectOfType (typeof (RunningEnemy));
		float farthestX = 0f, z = 0f;
		int punches = 0;
		// The loop ends once the first runner is destroyed, since a destroyed Unity object tests
		// false.
		for (int i = 0; i < 600 && first; i++) {
			ENEMY_STATES before = first.currentState;
			z = first.transform.position.z;
			Run ("frames 1");
			if (first) {
				farthestX = System.Math.Max (farthestX, first.transform.position.x);
				// Only a change into PUNCH_1 counts, so a punch held across frames counts once.
				punches += first.currentState == ENEMY_STATES.PUNCH_1 && before != ENEMY_STATES.PUNCH_1 ? 1 : 0;
			}
		}
		Assert.False (first);
		Assert.Equal (2f, farthestX, 3);
		Assert.Equal (1, punches);
		// z is from the frame before removal and was already more than 10 units behind the player.
		Assert.True (z - Player.transform.position.z < -10f);
		// After the second text is used, the one remaining enemy wears enemy2Texture.
		while (Player.lastTextUsed < 2)
			Run ("frames 1");
		Assert.Same (Player.enemy2Texture, Enemies.Single ().transform.GetChild (1).GetChild (0).GetComponent<Renderer> ().material.mainTexture);
	}

	[Fact]
	public void FightingEnemyRunsInHurtsThePlayerAndDiesUnderItsPunches ()
	{
		LoadLevel (3);
		EnemyFightingController1 enemy = (EnemyFightingController1)Object.FindObjectOfType (typeof (EnemyFightingController1));
		Run ("frames 60");
		Assert.Equal (ENEMY_STATES.IDLE, enemy.currentState);
		// Steps one frame at a time until the first hit takes the player below 5 health.
		for (int i = 0; i < 600 && Player.health == 5; i++)
			Run ("frames 1");
		Assert.Equal (AKSHAYSTATES.HURTHEAD, Player.currentState);
		Assert.Contains (Engine.Objects, go => go.name.EndsWith ("Effect(Clone)"));
		// An up swipe about every 15 frames, at most 40 times, until the enemy dies.
		for (int i = 0; i < 40 && !enemy.isEnemyDead; i++)
			Run ("swipe up", "frames 14");
		Assert.True (enemy.isEnemyDead);
		Assert.Equal (1, Printed ("sound BODYHIT"));
		Run ("frames 60");
		Assert.Equal (AKSHAYSTATES.RUNNING, Player.currentState);
		Assert.Equal (1, GameManager.SharedInstance.score);
		Run ("frames 240");
		// Unity's equality makes a destroyed object compare equal to null.
		Assert.True (enemy == null);
	}

	[Theory]
	[InlineData (ENEMY_STATES.HURT, 7)]
	[InlineData (ENEMY_STATES.HURTSTOMACH, 1)]
	public void TheBarEmptiesInSevenHitsOrOneStomachHitAndDeathPlaysAtItsOwnSpeed (ENEMY_STATES hit, int hits)
	{
		LoadLevel (3);
		Run ("frames 1");
		EnemyFightingController1 enemy = (EnemyFightingController1)Object.FindObjectOfType (typeof (EnemyFightingController1));
		for (int i = 1; i < hits; i++)
			enemy.setCurrentStateTo (hit);
		// The bar starts at 118 and loses 118/7 per hit: HURT with 7 hits leaves 118 - 6 × 118/7 ≈
		// 16.857 before the last hit, while HURTSTOMACH with 1 hit leaves it at 118.
		Assert.Equal (118f - (hits - 1) * 118f / 7f, enemy.barlength, 3);
		Assert.False (enemy.isEnemyDead);
		enemy.setCurrentStateTo (hit);
		Assert.Equal (0f, enemy.barlength);
		Assert.Equal (ENEMY_STATES.DEATH, enemy.currentState);
		Assert.Equal (1.5f, enemy.currentplayer_animation["death"].speed);
	}

	[Theory]
	[InlineData ("up")]
	[InlineData ("down")]
	[InlineData ("left")]
	[InlineData ("right")]
	public void ASwipeTellsThePlayerItsDirection (string direction)
	{
		LoadLevel (1);
		GameManager.SharedInstance.isGamePaused = true;
		// With the game paused, the swipe still sets the four direction flags, compared here as
		// one array.
		Run ("swipe " + direction);
		Assert.Equal (new[] { direction == "up", direction == "down", direction == "left", direction == "right" },
			new[] { Player.touchUp, Player.touchDown, Player.touchLeft, Player.touchRight });
	}

	[Fact]
	public void ShortMovesMovesAtTheEdgeAndTiltShapeTheSwipes ()
	{
		LoadLevel (1);
		GameManager.SharedInstance.isGamePaused = true;
		UserInput input = UserInput.Instance;
		Vector2 centre = new Vector2 (480f, 320f);
		input.TouchBegan (centre);
		input.TouchMoved (centre + new Vector2 (0f, 40f));
		// A real touch near the screen edge during a frame, between the two moves of the same
		// swipe.
		Engine.Touch (new Vector2 (480f, 560f), TouchPhase.Moved);
		Run ("frames 1");
		input.TouchMoved (centre + new Vector2 (0f, 60f));
		Assert.False (Player.touchUp);
		// 46 degrees clockwise from straight up is right when level, and up when tilted.
		Vector2 slant = new Vector2 ((float)System.Math.Sin (46f * Mathf.Deg2Rad), (float)System.Math.Cos (46f * Mathf.Deg2Rad)) * 60f;
		input.TouchBegan (centre);
		input.TouchMoved (centre + slant);
		Assert.True (Player.touchRight);
		// Sixty reads of a full tilt come before the same slanted swipe is read as up.
		Input.acceleration = new Vector3 (0f, 1f, 0f);
		for (int i = 0; i < 60; i++)
			input.GetAccelerometerForceX ();
		input.TouchBegan (centre);
		input.TouchMoved (centre + slant);
		Assert.True (Player.touchUp);
	}

	[Fact]
	public void LaneStepsStopAtTheOuterLanesAndJumpsAndSlidesEnd ()
	{
		LoadLevel (1);
		// Two left steps from the centre reach x = -2.
		Run ("swipe left", "frames 20", "swipe left", "frames 20");
		Assert.Equal (-2f, Player.transform.position.x, 3);
		// Three right steps from -2 still end at 2, so the last one stops at the outer lane.
		Run ("swipe right", "frames 20", "swipe right", "frames 20", "swipe right", "frames 20");
		Assert.Equal (2f, Player.transform.position.x, 3);
		Run ("swipe up");
		Assert.Equal (AKSHAYSTATES.JUMP, Player.currentState);
		Run ("frames 50", "swipe down");
		Assert.Equal (AKSHAYSTATES.SLIDING, Player.currentState);
		Run ("frames 50");
		Assert.Equal (AKSHAYSTATES.RUNNING, Player.currentState);
	}

	[Fact]
	public void PlayerWinsLevel1AtTheEndPointAfterItsTwentyEnemies ()
	{
		EnterLevel (1);
		Run ("key Escape");
		for (int i = 0; i < 6000 && State == GAME_STATE.INGAME; i++)
			Run ("frames 1");
		Assert.NotNull (Drawn ("TEXT_YOUWIN"));
		// Twenty texts used matches the level's twenty enemies.
		Assert.Equal (20, Player.lastTextUsed);
		Run ("frames 70", "tap 480 400", "frames 121", "frames 90", "tap 700 400", "frames 60");
		// Back at the level selection after the win, two levels still show a lock.
		Assert.Equal (2, GUI.drawn.Count (d => d.texture == "TEXTURES/TEXT_LOCK"));
	}

	[Fact]
	public void PlayerLosesWithNoHealthLeftAndRetries ()
	{
		EnterLevel (3);
		Run ("key Escape");
		for (int i = 0; i < 3000 && State == GAME_STATE.INGAME; i++)
			Run ("frames 1");
		Assert.Equal (0, Player.health);
		Assert.NotNull (Drawn ("TEXT_YOULOSE"));
		// The tap on the lose screen reloads Level3, and the player's health is back at 5.
		Run ("frames 70", "tap 480 465", "frames 1");
		Assert.Equal (GAME_STATE.LOADING, State);
		Assert.Equal ("Level3", Application.loadedLevelName);
		Assert.Equal (5, Player.health);
	}
}
