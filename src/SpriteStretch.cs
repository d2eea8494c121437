/*
 * Scales the attached sprite so it fills the main orthographic camera's view along the chosen
 * axes. Start caches the transform and renderer, then a coroutine does the scaling once.
 */
using UnityEngine;
using System.Collections;
  
public class SpriteStretch : MonoBehaviour {
 
  private SpriteRenderer sprite;	
  private Transform _thisTransform;
  public Stretch stretchDirection = Stretch.Both;
	public Vector2 offset = new Vector2(0f,0f);
	
  void Start() {
    _thisTransform = this.transform;
    sprite = this.GetComponent<SpriteRenderer>();
    StartCoroutine("stretch");
  }
  
  IEnumerator stretch(){
    // Scaling runs a single time, at the end of the first frame, so later screen or camera changes
    // are not followed.
    yield return new WaitForEndOfFrame();
    scale();
  }
 
  private void scale() {
    float worldScreenHeight = Camera.main.orthographicSize * 2;
    // orthographicSize is half the view height in world units, and width follows the screen
    // aspect: size 5 on 960x640 gives 10 high by 15 wide.
    float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
 
    float xScale = worldScreenWidth / sprite.sprite.bounds.size.x;
    // offset is added to the scale factor itself, not to a size in world units.
    xScale += offset.x;
     
    float yScale = worldScreenHeight / sprite.sprite.bounds.size.y;
    yScale += offset.y;
 
    switch(stretchDirection){
		case Stretch.Horizontal:
			_thisTransform.localScale = new Vector3(xScale, _thisTransform.localScale.y, _thisTransform.localScale.z);
			break;
		
		case Stretch.Vertical:
			_thisTransform.localScale = new Vector3(_thisTransform.localScale.x, yScale, _thisTransform.localScale.z);
			break;
		
		case Stretch.Both:
			_thisTransform.localScale = new Vector3(xScale, yScale, _thisTransform.localScale.z);
			break;
	}
  }
 
  public enum Stretch{
	Horizontal,
	Vertical,
	Both
  }
}
