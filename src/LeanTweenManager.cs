/*
 * Holds one shared array of LeanTween rectangles for menu and HUD elements and starts the entry
 * animations for a named screen state. LeanTweens rebuilds every rectangle at its starting
 * coordinates on each call. The switch on the state string then tweens the indices that state uses
 * toward fixed targets, each with its own duration, easing and delay. Other code reaches btnRect
 * through SharedInstance, so it should read the array after calling LeanTweens, and many indices
 * are shared by several states.
 */
using UnityEngine;

public class LeanTweenManager : MonoBehaviour {

	/// <summary>
	/// This is the cached instance: the getter finds one in the scene on first use, and the setter
	/// lets other code replace it.
	/// </summary>
	private static LeanTweenManager _instance = null;
	/// <summary>
	/// The field is hidden in the Inspector and replaced on every LeanTweens call, so a reference
	/// taken before a later call still points at the previous array, not the new one.
	/// </summary>
	[HideInInspector]
	public LTRect[] btnRect;
	public static LeanTweenManager SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(LeanTweenManager)) as LeanTweenManager;
			}			
			return _instance;
		}
		set{
			_instance = value;
		}
	}
	private int setCurrentPosition;

	/// <summary>
	/// Takes a state name such as MAINMENU. LOADING and any unlisted name still reset all
	/// rectangles but start no tween.
	/// </summary>
	public void LeanTweens (string currentState) {
		// The array has fifty slots, but only indices 0 to 41 are filled, so slots 42 to 49 stay
		// null.
		btnRect = new LTRect[50];
		// Each LTRect takes x, y, width and height. Because the array is rebuilt here, every state
		// starts from these coordinates rather than from where an earlier state left an element:
		// calling MAINMENU twice slides btnRect[0] from (584,700) to (592,371) both times.
		btnRect[0]=new LTRect(584,700,364,79);
		btnRect[1]=new LTRect(584,700,364,79);
		btnRect[2]=new LTRect(584,700,364,79);
		btnRect[3]=new LTRect(584,700,364,79);
		btnRect[4]=new LTRect(1000,50,424,124);
		btnRect[5]=new LTRect(-1000,50,408,640);
		btnRect[6]=new LTRect(1000,190,563,63);
		btnRect[7]=new LTRect(365,800,225,392);
		btnRect[8]=new LTRect(1000,189,225,392);
		btnRect[9]=new LTRect(-1000,189,225,392);
		btnRect[10]=new LTRect(247,-100,474,57);
		btnRect[11]=new LTRect(294,-500,192,346);
		btnRect[12]=new LTRect(480,1000,192,346);
		btnRect[13]=new LTRect(106,-500,192,346);
		btnRect[14]=new LTRect(665,1000,192,346);
		btnRect[15]=new LTRect(247,-74,474,57);
		btnRect[16]=new LTRect(257,-74,424,124);
		btnRect[17]=new LTRect(10,800,920,63);
		btnRect[18]=new LTRect(1000,292,246,86);
		btnRect[19]=new LTRect(-1000,392,246,86);
		btnRect[20]=new LTRect(1000,50,424,124);
		btnRect[21]=new LTRect(555,640,119,75);
		btnRect[22]=new LTRect(-500,0,463,640);
		btnRect[23]=new LTRect(480,560,75,75);
		btnRect[24]=new LTRect(-500,544,150,96);
		btnRect[25]=new LTRect(1000,582,267,54);
		btnRect[26]=new LTRect(1000,582,267,54);
		btnRect[27]=new LTRect(1000,582,267,54);
		btnRect[28]=new LTRect(246,-500,246,66);
		btnRect[29]=new LTRect(1000,206,367,59);
		btnRect[30]=new LTRect(-600,268,367,54);
		btnRect[31]=new LTRect(-600,391,367,54);
		btnRect[32]=new LTRect(1000,328,367,59);
		btnRect[33]=new LTRect(248,-500,474,57);
		btnRect[34]=new LTRect(-500,385,152,59);
		btnRect[35]=new LTRect(1000,385,152,59);
		btnRect[36]=new LTRect(226,800,503,337);
		btnRect[37]=new LTRect(362,800,242,59);
		btnRect[38]=new LTRect(362,800,242,59);
		btnRect[39]=new LTRect(25,-300,903,255);
		btnRect[40]=new LTRect(25,-300,903,255);
		btnRect[41]=new LTRect(1100,118,260,381);

		// Each case moves only its own indices. Index 24 appears in seven cases and always sets
		// out from (-500,544).
		switch (currentState) {
		case "GAMEDECISION":
			// btnRect[37] waits 0.3 s and then rises from (362,800) to (362,372) over 0.7 s. Index
			// 38 follows 0.1 s later to y 436, so the pair end up stacked 64 apart.
			LeanTween.move(btnRect[37],new Vector2(362,372),0.7f).setEase(LeanTweenType.easeInOutBack).setDelay(0.3f);
			LeanTween.move(btnRect[38],new Vector2(362,436),0.7f).setEase(LeanTweenType.easeInOutBack).setDelay(0.4f);
			// Indices 39 and 40 share start, target and timing, so they move as one.
			LeanTween.move(btnRect[39],new Vector2(25,132),0.7f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[40],new Vector2(25,132),0.7f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[24],new Vector2(802,544),0.5f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[41],new Vector2(692,99),0.5f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			break;
		case "LOGO":
			// Only index 22 moves here, to the origin, with no delay.
			LeanTween.move(btnRect[22],new Vector2(0,0),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0.0f);
			break;
		case "MAINMENU":
			// Indices 0 to 3 share one start point and are released at 0.5, 0.6, 0.8 and 1.0 s.
			// They land with x alternating between 592 and 549, which staggers the column.
			LeanTween.move(btnRect[0],new Vector2(592,371),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.5f);
			LeanTween.move(btnRect[1],new Vector2(549,431),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.6f);
			LeanTween.move(btnRect[2],new Vector2(592,493),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.8f);
			LeanTween.move(btnRect[3],new Vector2(549,554),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(1.0f);
			LeanTween.move(btnRect[4],new Vector2(0,350),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.2f);
			LeanTween.move(btnRect[5],new Vector2(0,0),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[6],new Vector2(226,0),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0.4f);
			break;
		case "HELP":
			LeanTween.move(btnRect[10],new Vector2(247,70),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[27],new Vector2(13,582),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.5f);
			LeanTween.move(btnRect[36],new Vector2(226,151),0.2f).setEase(LeanTweenType.easeInOutBack).setDelay(0.3f);
			LeanTween.move(btnRect[24],new Vector2(802,544),0.5f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			break;
		case "LOADING":
			break;
		case "LEVELSELECTION":
			// Indices 11 to 14 all end at y 142. Indices 11 and 13 start above (y -500) and 12 and
			// 14 start below (y 1000), with the first pair released at 0.2 s and the second at 0.4
			// s.
			LeanTween.move(btnRect[11],new Vector2(294,142),0.5f).setEase(LeanTweenType.easeInOutCubic).setDelay(0.2f);
			LeanTween.move(btnRect[12],new Vector2(480,142),0.5f).setEase(LeanTweenType.easeInOutCubic).setDelay(0.2f);
			LeanTween.move(btnRect[13],new Vector2(106,142),0.5f).setEase(LeanTweenType.easeInOutCubic).setDelay(0.4f);
			LeanTween.move(btnRect[14],new Vector2(665,142),0.5f).setEase(LeanTweenType.easeInOutCubic).setDelay(0.4f);
			LeanTween.move(btnRect[15],new Vector2(247,69),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[24],new Vector2(802,544),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.1f);
			LeanTween.move(btnRect[25],new Vector2(13,582),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.1f);
			break;
		case "SETTINGS":
			// Indices 16 to 19 enter at 0.2 s intervals from 0.1 s. Indices 18 and 19 come from
			// opposite sides to the same x of 380.
			LeanTween.move(btnRect[16],new Vector2(257,49),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[17],new Vector2(10,188),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.3f);
			LeanTween.move(btnRect[18],new Vector2(380,252),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.5f);
			LeanTween.move(btnRect[19],new Vector2(380,365),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.7f);
			LeanTween.move(btnRect[26],new Vector2(13,582),0.5f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[24],new Vector2(802,544),0.5f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[28],new Vector2(246,66),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			break;
		case "INGAME":
			// On each rectangle the scale and move tweens share the 0.7 s duration and the 1.2 s
			// delay, so both run together. These tweens reuse indices 11 to 15 from level
			// selection with new targets.
			LeanTween.scale(btnRect[11],new Vector2(63,64),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.move(btnRect[11],new Vector2(888,8),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.scale(btnRect[12],new Vector2(295,64),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.move(btnRect[12],new Vector2(2,568),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.scale(btnRect[13],new Vector2(295,64),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.move(btnRect[13],new Vector2(660,568),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.scale(btnRect[14],new Vector2(205,118),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.move(btnRect[14],new Vector2(378,517),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.scale(btnRect[15],new Vector2(63,64),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			LeanTween.move(btnRect[15],new Vector2(2,3),0.7f).setEase(LeanTweenType.easeOutElastic).setDelay(1.2f);
			break;
		// ARCADE and TRAINING run the same single tween, with no delay.
		case "ARCADE":
			LeanTween.move(btnRect[11],new Vector2(35,535),0.8f).setEase(LeanTweenType.easeOutExpo);
			break;
		case "TRAINING":
			LeanTween.move(btnRect[11],new Vector2(35,535),0.8f).setEase(LeanTweenType.easeOutExpo);
			break;
		case "PLAYERWIN":
			// Index 15 moves at once. Indices 19, 20 and 21 wait 2.5, 2.6 and 2.7 s, so they
			// arrive one after another well after it.
			LeanTween.move(btnRect[15],new Vector2(75,45),0.5f).setEase(LeanTweenType.easeSpring);
			
			LeanTween.move(btnRect[19],new Vector2(286,507),1.0f).setEase(LeanTweenType.easeOutElastic).setDelay(2.5f);
			LeanTween.move(btnRect[20],new Vector2(423,507),1.0f).setEase(LeanTweenType.easeOutElastic).setDelay(2.6f);
			LeanTween.move(btnRect[21],new Vector2(555,507),1.0f).setEase(LeanTweenType.easeOutElastic).setDelay(2.7f);
			break;
		case "SHOW_GRENADE":
			// Indices 22, 23 and 24 have no delay and begin from the rebuilt positions, so each
			// show starts from (-500,0), (480,560) and (-500,544).
			LeanTween.move(btnRect[22],new Vector2(405,510),0.2f).setEase(LeanTweenType.easeOutCirc);
			LeanTween.move(btnRect[23],new Vector2(480,470),0.2f).setEase(LeanTweenType.easeOutCirc);
			LeanTween.move(btnRect[24],new Vector2(555,510),0.2f).setEase(LeanTweenType.easeOutCirc);
			break;
		case "HIDE_GRENADE":
			// Only 22 and 23 are sent to (480,560). Index 24 stays at (-500,544), where the
			// rebuild put it.
			LeanTween.move(btnRect[22],new Vector2(480,560),0.2f).setEase(LeanTweenType.easeInCirc);
			LeanTween.move(btnRect[23],new Vector2(480,560),0.2f).setEase(LeanTweenType.easeInCirc);
			break;
		case "CREDITS":
			LeanTween.move(btnRect[27],new Vector2(13,582),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.3f);
			LeanTween.move(btnRect[24],new Vector2(802,544),0.5f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			break;
		case "EXIT":
			LeanTween.move(btnRect[33],new Vector2(248,69),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			// Indices 34 and 35 start from opposite sides and arrive together at y 385 after the
			// same 0.4 s delay.
			LeanTween.move(btnRect[34],new Vector2(264,385),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.4f);
			LeanTween.move(btnRect[35],new Vector2(547,385),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.4f);
			break;
		case "PAUSEMENU":
			// Index 24 stops at y 420.82 here instead of the 544 used in the other states that
			// move it.
			LeanTween.move(btnRect[24],new Vector2(802,420.82f),0.2f).setEase(LeanTweenType.easeInCirc).setDelay(0.1f);
			LeanTween.move(btnRect[28],new Vector2(246,66),0.2f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[29],new Vector2(327,206),0.5f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[30],new Vector2(287,268),0.5f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[31],new Vector2(287,391),0.5f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);
			LeanTween.move(btnRect[32],new Vector2(327,328),0.5f).setEase(LeanTweenType.easeInOutBack).setDelay(0.1f);
			break;
		default:
			break;
		}
	}

}
