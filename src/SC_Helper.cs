/*
 * Provides static hierarchy searches: the nearest ancestor carrying a tag, or a direct child carrying
 * a tag.
 */
using UnityEngine;

public class SC_Helper : MonoBehaviour
{

	static public GameObject FindParentWithTag(GameObject childObject, string tag)
	{
		// Iterate up through parents until we find tag or null.
		Transform t = childObject.transform;
		while (t.parent != null)
		{
			if (t.parent.tag == tag)
			{
				return t.parent.gameObject;
			}
			t = t.parent.transform;
		}
		return null;
	}


	static public GameObject FindChildWithTag(GameObject currentObject, string tag)
	{
		foreach (Transform child in currentObject.transform)
		{
			// Matches the child's tag against the given string, searching one level deep only.
			if (child.tag == tag)
			{
				return child.gameObject;
			}
		}


		return null;
	}
}
