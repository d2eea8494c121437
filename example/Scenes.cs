// The scenes that the game's scripts expect, built the way the Unity editor would have saved them:
// objects, their components and the fields that the inspector sets. Art and sound are placeholders.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder runs from Engine.Load while a scene is loading, so Awake of the components added
/// here waits until the whole scene stands, and fields set right after AddComponent are in place by
/// then.
/// </summary>
static class Scenes
{
	public static void Register ()
	{
		Engine.scenes["MainMenu"] = MainMenu;
		for (int level = 1; level <= 4; level++) {
			// A fresh copy for each lambda: capturing level itself would share one variable, and
			// every scene would be built with 5, its value after the loop.
			int n = level;
			Engine.scenes["Level" + n] = () => Level (n);
		}
	}

	static void MainMenu ()
	{
		GameObject manager = new GameObject ("GameManager");
		// A prefab holds myTransform, so a second copy can remove itself in Awake.
		manager.AddComponent<GameManager> ().myTransform = manager.transform;
		manager.AddComponent<LeanTweenManager> ();
		// Enum.GetNames lists names in order of their values, so with values counting up from 0
		// each clip sits at the index MySound.playSound reads for it.
		manager.AddComponent<MySound> ().clips = Enum.GetNames (typeof (SOUND_CLIP)).Select (Clip).ToArray ();
		manager.AddComponent<IronSourceIntegration> ();
		manager.AddComponent<AudioSource> ();
		GameObject music = Make ("BGSound", Vector3.zero, manager.transform);
		// BGSound.PlayBgSound plays the AudioSource on its own object, so the looping clip goes on
		// this child rather than on the manager.
		music.AddComponent<BGSound> ();
		AudioSource bg = music.AddComponent<AudioSource> ();
		bg.clip = Clip ("BG1");
		bg.loop = true;
		GameObject background = Make ("Background", Vector3.zero);
		background.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (new Texture2D (960, 640), new Rect (0f, 0f, 960f, 640f), new Vector2 (0.5f, 0.5f), 100f);
		background.AddComponent<SpriteStretch> ();
		Make ("Main Camera", new Vector3 (0f, 0f, -10f)).AddComponent<Camera> ();
	}

	// Level1 and Level2 send running enemies, Level3 and Level4 fighting ones.
	static void Level (int level)
	{
		bool isFighting = level >= 3;
		GameObject player = Make ("GarbeDex", Vector3.zero);
		SeltavexKumarFightingController controller = player.AddComponent<SeltavexKumarFightingController> ();
		// These names must match the ones setCurrentStateTo plays; for an unknown name
		// playerAnimation[clipName] is null and the rewind there throws.
		controller.playerAnimation = Animate (player, "idle 1 loop", "running 0.8 loop", "jump 0.8", "sliding 0.8", "punch 0.3", "block 0.5", "hurthead 0.5", "hurtback 0.5", "death 1");
		player.AddComponent<CharacterController> ();
		controller.laneLeft = Make ("LaneLeft", new Vector3 (-2f, 0f, 0f));
		controller.middleLane = Make ("MiddleLane", Vector3.zero);
		controller.laneRight = Make ("LaneRight", new Vector3 (2f, 0f, 0f));
		controller.enemy2Texture = new Texture2D (1, 1) { name = "enemy2" };
		GameObject camera = Make ("Main Camera", new Vector3 (0f, 3f, -6f));
		camera.AddComponent<Camera> ();
		// run ends the level when the player's z reaches this point: at 0.5 units a frame, 2100
		// takes 4200 frames of running and 2500 takes 5000.
		camera.AddComponent<CameraFolllow> ().EndPoint = Make ("EndPoint", new Vector3 (0f, 0f, isFighting ? 2500f : 2100f));
		GameObject game = Make ("InGameController", Vector3.zero);
		game.AddComponent<InGameController> ().enemy = isFighting ? FightingEnemy () : RunningEnemy ();
		game.AddComponent<UserInput> ();
		SpecialEffects effects = Make ("SpecialEffects", Vector3.zero).AddComponent<SpecialEffects> ();
		effects.punchEffect = Prefab (Make ("PunchEffect", Vector3.zero));
		effects.kickEffect = Prefab (Make ("KickEffect", Vector3.zero));
		Make ("Obstacle", new Vector3 (0f, 0f, 60f)).AddComponent<BoxCollider> ();
	}

	static GameObject RunningEnemy ()
	{
		GameObject enemy = Make ("RunningEnemy", Vector3.zero);
		// Turned 180 degrees about y, so its transform.forward is (0, 0, -1), toward a player
		// running along +z.
		enemy.transform.rotation = Quaternion.Euler (0f, 180f, 0f);
		enemy.AddComponent<RunningEnemy> ().enemyAnimations = Animate (enemy, "running 0.8 loop", "punch 0.5", "sliding 0.8", "fallfront 1");
		enemy.AddComponent<BoxCollider> ();
		Make ("Root", Vector3.zero, enemy.transform);
		Make ("Mesh", Vector3.zero, Make ("Body", Vector3.zero, enemy.transform).transform).AddComponent<Renderer> ();
		// Prefab takes the enemy and its children out of the scene, so only clones get callbacks.
		return Prefab (enemy);
	}

	static GameObject FightingEnemy ()
	{
		GameObject enemy = Make ("FightingEnemy", Vector3.zero);
		EnemyFightingController1 fighter = enemy.AddComponent<EnemyFightingController1> ();
		fighter.currentplayer_animation = Animate (enemy, "idle 1 loop", "running 0.8 loop", "walk 1 loop", "punch 0.8", "doublepunch 1", "kick 1", "roundkick 1", "hurthead 0.5", "hurttross 0.5", "death 1");
		enemy.AddComponent<CharacterController> ();
		enemy.AddComponent<AudioSource> ();
		fighter.hitsound = Clip ("BODYHIT");
		// Make takes world positions; these are offsets from the enemy only because it stands at
		// the origin, and clones keep them since a child follows its parent's position.
		fighter.LH_punch = Make ("LH_punch", new Vector3 (-0.3f, 1.4f, 0.4f), enemy.transform).transform;
		fighter.RH_punch = Make ("RH_punch", new Vector3 (0.3f, 1.4f, 0.4f), enemy.transform).transform;
		fighter.LH_kick = Make ("LH_kick", new Vector3 (-0.2f, 0.5f, 0.4f), enemy.transform).transform;
		fighter.RH_kick = Make ("RH_kick", new Vector3 (0.2f, 0.5f, 0.4f), enemy.transform).transform;
		return Prefab (enemy);
	}

	static GameObject Make (string name, Vector3 position, Transform parent = null)
	{
		GameObject go = new GameObject (name);
		// The parent is set first, so position is taken in world space: under a parent at (0, 0,
		// 5), position (1, 0, 0) leaves a local offset of (1, 0, -5).
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	static GameObject Prefab (GameObject go)
	{
		Engine.Prefab (go);
		return go;
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	// Each clip is "name length", and "loop" after them for a looping one.
	static Animation Animate (GameObject go, params string[] clips)
	{
		// "punch 0.3" gives a one-shot clip of 0.3 seconds and "idle 1 loop" a looping one; any
		// third word makes it loop, and the invariant culture reads "0.8" the same everywhere.
		Animation animation = go.AddComponent<Animation> ();
		foreach (string[] clip in clips.Select (c => c.Split (' ')))
			animation.AddClip (new AnimationClip { name = clip[0], length = float.Parse (clip[1], CultureInfo.InvariantCulture), wrapMode = clip.Length > 2 ? WrapMode.Loop : WrapMode.Once }, clip[0]);
		return animation;
	}
}
