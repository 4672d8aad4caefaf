using UnityEngine;
using UnityEngine.UI;

public class SC_SpawnSpellLocationGround : MonoBehaviour {

	[Header("Prefabs")]
	public GameObject spellPrefab;

	public void  SpawnSpell (RaycastHit hit)
	{

		// Calculate location where there will be something spawned
		Vector3 spawnSpot = new Vector3(hit.point.x, spellPrefab.transform.position.y, hit.point.z);

		// Spawn the spell spawner
		GameObject spell = Instantiate(spellPrefab);
		spell.transform.position = spawnSpot;

		// Attach spell to this object
		spell.transform.parent = transform;
	}

}
