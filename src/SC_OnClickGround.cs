/*
 * On each left click, casts a ray from the main camera through the mouse at the "Ground" mesh
 * collider, up to 9999 units. It then sends the hit to callbackName on callbackReceiver.
 */
using UnityEngine;

public class SC_OnClickGround : MonoBehaviour
{

	[Header("Prefabs")]
	public GameObject callbackReceiver;

	[Header("Config")]
	public string callbackName;

	private MeshCollider groundCollider;

	void Awake ()
	{
		groundCollider = GameObject.FindWithTag("Ground").GetComponent<MeshCollider>();
	}

	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();

			if (groundCollider.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 9999f))
			{
				SendMessage (hit);
			}
		}
	}

	void SendMessage (RaycastHit target)
	{
		callbackReceiver.SendMessage(callbackName, target);
	}

}
