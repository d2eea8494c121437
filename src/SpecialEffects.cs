using UnityEngine;

/// <summary>
/// Hit effects: each call shows its effect where the hand or foot is, for one second.
/// </summary>
public class SpecialEffects : MonoBehaviour {

	public GameObject punchEffect;
	public GameObject kickEffect;
	private static SpecialEffects _instance = null;
	public static SpecialEffects SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(SpecialEffects)) as SpecialEffects;
			}
			return _instance;
		}
	}
	public void PunchspecialEffectsEnemy (Transform hand) {
		Destroy(Instantiate(punchEffect, hand.position, hand.rotation), 1f);
	}
	public void KickspecialEffectsEnemy (Transform foot) {
		Destroy(Instantiate(kickEffect, foot.position, foot.rotation), 1f);
	}
}
