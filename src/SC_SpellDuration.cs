using UnityEngine;
using UnityEngine.UI;

public class SC_SpellDuration : MonoBehaviour {
	
	[Header("Config")]
	public float spellDuration;

	void Start () 
	{
		// After some time the spell will self-destruct
		Destroy (gameObject, spellDuration);
	}

}
