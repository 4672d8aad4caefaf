// A plain stand-in for the Unity engine: the built-in components. Nothing is drawn, heard or
// simulated: each keeps the state that the scripts and the host set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RigidbodyConstraints2D { FreezeRotation, FreezeAll }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public RigidbodyConstraints2D constraints;
	}

	public class Collider2D : Behaviour { }

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) => mask.value;

		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public static class Physics2D
	{
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			Host.Live().Where(g => (layerMask & 1 << g.layer) != 0 && ((Vector3)point - (Vector3)(Vector2)g.transform.position).magnitude <= radius)
				.Select(g => g.GetComponent<Collider2D>()).FirstOrDefault(c => c != null && c.enabled);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public float speed = 1;

		/// <summary>The state that Play last started, for the host.</summary>
		public string state;

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

		public void Play(string stateName, int layer, float normalizedTime) => state = stateName;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>Set by Play and PlayOneShot, cleared by Stop, for the host.</summary>
		public bool isPlaying;

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip, float volumeScale) => isPlaying = true;
	}

	public class ParticleSystem : Component
	{
		public Color startColor;
	}

	public class Mesh : Object
	{
		readonly List<int[]> subMeshes = new List<int[]>();

		public Vector3[] normals = new Vector3[0];

		public int subMeshCount => subMeshes.Count;

		public int[] GetTriangles(int submesh) => (int[])subMeshes[submesh].Clone();

		public void SetTriangles(int[] triangles, int submesh)
		{
			while (subMeshes.Count <= submesh) subMeshes.Add(new int[0]);
			subMeshes[submesh] = (int[])triangles.Clone();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public struct Ray
	{
		internal Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public class MeshCollider : Component
	{
		public Mesh sharedMesh;

		/// <summary>Hits the plane through this object's position that faces its up.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 normal = transform.rotation * Vector3.up;
			float facing = Vector3.Dot(ray.direction, normal);
			if (facing == 0) return false;
			float distance = Vector3.Dot(transform.position - ray.origin, normal) / facing;
			if (distance < 0 || distance > maxDistance) return false;
			hitInfo.point = ray.origin + ray.direction * distance;
			return true;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main =>
			Host.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		/// <summary>A ray from the camera through a pixel of the screen, with a 60 degree vertical field of view.</summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float tan = (float)Math.Tan(30 * Mathf.Deg2Rad);
			var local = new Vector3((2 * pos.x / Screen.width - 1) * tan * Screen.width / Screen.height, (2 * pos.y / Screen.height - 1) * tan, 1);
			return new Ray { origin = transform.position, direction = (transform.rotation * local).normalized };
		}
	}
}
