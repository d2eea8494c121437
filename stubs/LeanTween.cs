// Stand-in for the LeanTween tweening library: a small working replacement with only what the game
// calls. LeanTween.move and LeanTween.scale tween an LTRect's place or size from where it is when the
// delay ends to the target, along the named ease, advanced each frame by the game time.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTRect
{
	public Rect rect;

	public LTRect (float x, float y, float width, float height)
	{
		rect = new Rect (x, y, width, height);
	}
}

public enum LeanTweenType
{
	easeInCirc,
	easeOutCirc,
	easeInOutCubic,
	easeOutBack,
	easeInOutBack,
	easeOutElastic,
	easeOutExpo,
	easeSpring
}

public class LTDescr
{
	internal LTRect target;
	internal bool isScale;
	internal Vector2 from, to;
	internal float time, delay, passed;
	bool started;
	LeanTweenType? ease;

	public LTDescr setEase (LeanTweenType easeType)
	{
		ease = easeType;
		return this;
	}

	public LTDescr setDelay (float delay)
	{
		this.delay = delay;
		return this;
	}

	// Returns true once the tween has reached its target.
	internal bool Advance (float deltaTime)
	{
		passed += deltaTime;
		if (passed < delay)
			return false;
		if (!started) {
			started = true;
			from = isScale ? new Vector2 (target.rect.width, target.rect.height) : new Vector2 (target.rect.x, target.rect.y);
		}
		float t = Math.Min (1f, (passed - delay) / time);
		Vector2 v = t >= 1f ? to : from + (to - from) * Ease (t);
		Rect r = target.rect;
		target.rect = isScale ? new Rect (r.x, r.y, v.x, v.y) : new Rect (v.x, v.y, r.width, r.height);
		return t >= 1f;
	}

	float Ease (float t)
	{
		const float back = 1.70158f, inOutBack = back * 1.525f;
		switch (ease) {
		case LeanTweenType.easeInCirc:
			return 1f - (float)Math.Sqrt (1f - t * t);
		case LeanTweenType.easeOutCirc:
			return (float)Math.Sqrt (1f - (t - 1f) * (t - 1f));
		case LeanTweenType.easeInOutCubic:
			return t < 0.5f ? 4f * t * t * t : 1f - (float)Math.Pow (2f - 2f * t, 3) / 2f;
		case LeanTweenType.easeOutBack:
			return 1f + (back + 1f) * (t - 1f) * (t - 1f) * (t - 1f) + back * (t - 1f) * (t - 1f);
		case LeanTweenType.easeInOutBack:
			return t < 0.5f ? 2f * t * 2f * t * ((inOutBack + 1f) * 2f * t - inOutBack) / 2f
				: ((2f * t - 2f) * (2f * t - 2f) * ((inOutBack + 1f) * (2f * t - 2f) + inOutBack) + 2f) / 2f;
		case LeanTweenType.easeOutElastic:
			return (float)(Math.Pow (2, -10 * t) * Math.Sin ((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		case LeanTweenType.easeOutExpo:
			return 1f - (float)Math.Pow (2, -10 * t);
		case LeanTweenType.easeSpring:
			return (float)((Math.Sin (t * Math.PI * (0.2 + 2.5 * t * t * t)) * Math.Pow (1 - t, 2.2) + t) * (1 + 1.2 * (1 - t)));
		default:
			return t;
		}
	}
}

public static class LeanTween
{
	static LeanTweenRunner runner;

	public static LTDescr move (LTRect ltRect, Vector2 to, float time)
	{
		return Add (new LTDescr { target = ltRect, to = to, time = time });
	}

	public static LTDescr scale (LTRect ltRect, Vector2 to, float time)
	{
		return Add (new LTDescr { target = ltRect, to = to, time = time, isScale = true });
	}

	static LTDescr Add (LTDescr tween)
	{
		if (runner == null) {
			GameObject go = new GameObject ("~LeanTween");
			UnityEngine.Object.DontDestroyOnLoad (go);
			runner = go.AddComponent<LeanTweenRunner> ();
		}
		runner.tweens.Add (tween);
		return tween;
	}
}

// The object that advances the tweens each frame, kept across scenes.
public class LeanTweenRunner : MonoBehaviour
{
	internal List<LTDescr> tweens = new List<LTDescr> ();

	void Update ()
	{
		tweens.RemoveAll (t => t.Advance (Time.deltaTime));
	}
}
