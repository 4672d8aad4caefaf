// A plain stand-in for the Unity engine: the transform hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's transform hierarchy; Space has only World here, unlike Unity, which also
	/// has Self.
	/// </summary>
	public enum Space { World }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		internal Quaternion localRotation = Quaternion.identity;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				Quaternion turn = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
				rotation = turn;
			}
		}

		Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
			set
			{
				if (parent == null) { localPosition = value; return; }
				Vector3 local = Quaternion.Inverse(parent.rotation) * (value - parent.position), scale = parent.lossyScale;
				localPosition = new Vector3(Divide(local.x, scale.x), Divide(local.y, scale.y), Divide(local.z, scale.z));
			}
		}

		static float Divide(float a, float b) => b == 0 ? 0 : a / b;

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 localEulerAngles { set => localRotation = Quaternion.Euler(value); }

		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Translate(Vector3 translation, Space relativeTo) => position += translation;

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);

		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public void LookAt(Transform target)
		{
			Vector3 d = (target.position - position).normalized;
			rotation = Quaternion.Euler(new Vector3(-Mathf.Asin(d.y) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0));
		}

		public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();
	}

	/// <summary>
	/// Adds nothing to Transform here, unlike Unity's RectTransform, which has anchors, a pivot and
	/// a size.
	/// </summary>
	public class RectTransform : Transform { }
}
