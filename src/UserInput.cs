/*
 * Turns single-finger swipes into one of four direction flags on the shared fighting controller,
 * and counts taps. Update reads the one active touch each frame. A Began phase starts a swipe in
 * TouchBegan. A Moved phase away from the screen edges goes to TouchMoved. TouchMoved waits until
 * the finger passes a DPI-scaled dead zone, then sets one flag and ends the swipe, so each touch
 * fires at most once. Start must run first, since it sets the edge margins and the enabled flag.
 */
using UnityEngine;
using System;

public class UserInput : MonoBehaviour
{
	public static UserInput Instance;
	
	/// <summary>
	/// Expected in 0..1; higher values shrink the dead zone in TouchMoved.
	/// </summary>
	public static float Sensitivity=0.5f;//0-1
	public static bool ScreenTouched=false;

	bool enabled=false;
	bool IsSwiping=false;
	int tapCount=0;
	float ignoreTapTimeout=0f;
	float doubleTapTimeout=1f;
	Vector2 LastSwipePoint=Vector2.zero;
	Vector3 LowPassValue=Vector3.zero;
	public float AccelerometerUpdateInterval=1.0f/60.0f;
	public float LowPassKernelWidthInSeconds=0.1f;
	float height,width,widthMax,heightMax;
	float heightBound=100f;
	float widthBound=50f;

	void Start()
	{
		Instance = this;
		enabled = true;
		height = Screen.height;
		width = Screen.width;
		widthMax = width - widthBound;
		heightMax = height - heightBound;
		ScreenTouched = false;
	}

	void Update()
	{
		
		if (Input.touches.Length == 1){
			Touch touch = Input.touches[0];
			float touchPosX = touch.position.x;
			float touchPosY = touch.position.y;
			if (touch.phase == TouchPhase.Began){
				TouchBegan(Input.touches[0].position);
			}
			if (touch.phase == TouchPhase.Moved){
				// Moves within widthBound of the side edges or heightBound of the top and bottom
				// end the swipe instead of being read.
				if (touchPosX > widthBound  && touchPosX < widthMax && touchPosY > heightBound && touchPosY < heightMax)
					TouchMoved(Input.touches[0].position);
				else IsSwiping = false;
			}
		}

		// The tap count resets once the timer, started at the first tap and counted down by
		// smoothed frame time, runs out.
		if (doubleTapTimeout>0){doubleTapTimeout -= Time.smoothDeltaTime;}
		if (doubleTapTimeout <= 0){tapCount = 0;doubleTapTimeout=0;}
		
		if (ignoreTapTimeout >0){ignoreTapTimeout -= Time.smoothDeltaTime;}
	}
	
	public void TouchBegan(Vector2 touchPoint)
	{
		IsSwiping = true;
		LastSwipePoint = touchPoint;
		
		// A touch within a second of the last counted tap is not counted, though the swipe still
		// starts.
		if (ignoreTapTimeout <= 0)
		{
			if (tapCount == 0)
			{
				doubleTapTimeout = 1f;
			}
			tapCount++;
			if (tapCount == 2)
			{
				DoubleTap();
				tapCount = 0;
			}
			ignoreTapTimeout = 1f;
		}
	}
	
	public void TouchMoved(Vector2 touchPoint)
	{
		if (!enabled) return;
		if (!IsSwiping)return;
		
		// Sensitivity 0.5 gives 1.375; at 300 dpi that is halved to 0.6875, for a dead zone of
		// about 22.7 pixels. A dpi of 0 skips the scaling.
		float sensitivity=(1-Sensitivity)*1.25f+0.75f;
		if(Screen.dpi!=0)sensitivity/=Screen.dpi/150;
		float deadZone=33*sensitivity;
		
		float distance = Vector2.Distance(touchPoint,LastSwipePoint);
		if (distance < deadZone) return;
		
		Vector2 touchDelta = touchPoint - LastSwipePoint;
		touchDelta.Normalize();
		
		// Measured clockwise from straight up: up 0, right 90, down 180, left 270, with negatives
		// wrapped into 0..360.
		float angle = (Mathf.Atan2(1,0)-Mathf.Atan2(touchDelta.y,touchDelta.x)) * Mathf.Rad2Deg;
		
		if (angle < 0)
			angle += 360;
		
		// Shifts every sector boundary by twice the filtered y acceleration, in degrees; a y of
		// 0.5 moves them by 1 degree.
		float factor = GetAccelerometerForceX()*-2;
		if ((angle > 315 + factor) || (angle <= 45 + factor))
		{
			IsSwiping = false;
			tapCount = 0;
			SeltavexKumarFightingController.SharedInstance.touchUp=true;
		}
		else if ((angle > 135 + factor) && (angle <= 225+factor))
		{
			IsSwiping = false;
			tapCount = 0;
			SeltavexKumarFightingController.SharedInstance.touchDown=true;
		}
		else if ((angle > 45 + factor) && (angle <= 135+factor))
		{
			IsSwiping = false;
			tapCount = 0;
			SeltavexKumarFightingController.SharedInstance.touchRight=true;
		}
		else if ((angle > 225 + factor) && (angle <= 315+factor))
		{
			IsSwiping = false;
			tapCount = 0;
			SeltavexKumarFightingController.SharedInstance.touchLeft=true;
		}
	}
	
	void DoubleTap()
	{
		if (IsSwiping) return;
	}
	
	public float GetAccelerometerForceX() {
		// With the defaults this is (1/60)/0.1, about 0.167, so each call moves the filtered value
		// a sixth of the way to the reading. The filter only advances when this method is called.
		float filterConstant =AccelerometerUpdateInterval/ LowPassKernelWidthInSeconds;
		LowPassValue = Vector3.Lerp(LowPassValue, Input.acceleration, filterConstant);
		return -LowPassValue.y;
	}

	public Vector2 GetTouchPosition()
	{
		Vector2 touchPosition = Vector2.zero;
		// Returns zero when nothing touches the screen, the same as a touch at the origin.
		if(Input.touchCount>0) touchPosition = Input.touches[0].position;
		return touchPosition;
	}
}
