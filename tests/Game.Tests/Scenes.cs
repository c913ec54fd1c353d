// Scene parts that several tests build: a dinosaur as its prefab stands (a root with its Animator and
// scripts, the hit boxes and the children its scripts look up) and a gun aimed down the z axis.
using System;
using UnityEngine;

static class Scenes
{
	/// <summary>A dinosaur whose root at `at` carries an Animator and the scripts T and U; its BODY and
	/// HEAD colliders (tagged Target) sit at the root and 2 m above it.</summary>
	internal static GameObject Dino<T>(Vector3 at, Action<T> setup = null, string name = "dino", string body = "BODY", string head = "HEAD", string tag = "Target") where T : Component =>
		Dino(at, new[] { typeof(T) }, root => setup?.Invoke(root.GetComponent<T>()), name, body, head, tag);

	/// <summary>The same with any scripts; each script's Animator fields point at the root's Animator.</summary>
	internal static GameObject Dino(Vector3 at, Type[] scripts, Action<GameObject> setup = null, string name = "dino", string body = "BODY", string head = "HEAD", string tag = "Target")
	{
		GameObject root = null;
		Engine.BuildScene(() =>
		{
			root = new GameObject(name);
			root.transform.position = at;
			Animator animator = root.AddComponent<Animator>();
			root.AddComponent<AudioSource>();
			Box(body, root.transform, Vector3.zero, tag);
			Box(head, root.transform, new Vector3(0, 2, 0), tag);
			// These are the child names the scripts look up. If a name changes, the lookup finds
			// no child.
			foreach (string child in new[] { "target_BODY", "target_HEAD", "shadow_5vertex", "TARGET_REX_stego_BELLY" })
				new GameObject(child).transform.parent = root.transform;
			foreach (Type t in scripts)
			{
				Component script = root.AddComponent(t);
				// Type.GetFields() without flags lists only public fields, so a non-public
				// Animator field is left unset.
				foreach (var field in t.GetFields())
					if (field.FieldType == typeof(Animator)) field.SetValue(script, animator);
				Engine.Wire(script, 3);
			}
			setup?.Invoke(root);
		});
		return root;
	}

	internal static GameObject Box(string name, Transform parent, Vector3 offset, string tag = "Untagged", float size = 2f)
	{
		var box = new GameObject(name) { tag = tag };
		box.transform.parent = parent;
		box.transform.localPosition = offset;
		box.transform.localScale = new Vector3(size, size, size);
		box.AddComponent<Collider>();
		return box;
	}

	/// <summary>A gun script T with its engine parts wired, an Animator and an AudioSource on it, the
	/// effects carrying their particle systems, and its crosshair at the origin looking down +z.</summary>
	internal static T Gun<T>(Action<T> setup = null, int count = 41) where T : Component
	{
		T gun = null;
		Engine.BuildScene(() =>
		{
			gun = new GameObject(typeof(T).Name).AddComponent<T>();
			gun.gameObject.AddComponent<AudioSource>();
			Engine.Wire(gun, count);
			foreach (string fx in new[] { "muzzle_impact", "blood_impact", "headtrike", "M1_impact" })
			{
				var field = typeof(T).GetField(fx);
				if (field?.GetValue(gun) is GameObject g) g.AddComponent<ParticleSystem>();
			}
			// Any GameObject field whose name contains "impact", "text" or "blood" starts
			// inactive. For example, "blood_impact" matches twice, and "muzzle_impact" gets its
			// particle system before it is switched off.
			foreach (var field in typeof(T).GetFields())
				if (field.FieldType == typeof(GameObject) && field.GetValue(gun) is GameObject g && (field.Name.Contains("impact") || field.Name.Contains("text") || field.Name.Contains("blood")))
					g.SetActive(false);
			setup?.Invoke(gun);
		});
		return gun;
	}
}
