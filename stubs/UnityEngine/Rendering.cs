// Stand-in for Unity's engine: rendering and animation state (Renderer, Material, Mesh, Camera, Skybox,
// RenderSettings, ParticleSystem, Animation). Nothing is drawn; each keeps the values the game sets and reads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Bounds
	{
		Vector3 c, e;
		public Bounds(Vector3 center, Vector3 size) { c = center; e = size / 2f; }
		public Vector3 center { get { return c; } }
		public Vector3 size { get { return e * 2f; } }
		public Vector3 extents { get { return e; } }

		internal static Bounds Around(IEnumerable<Vector3> points)
		{
			bool any = false;
			Vector3 lo = Vector3.zero, hi = Vector3.zero;
			foreach (var p in points)
			{
				if (!any) { lo = hi = p; any = true; continue; }
				lo = new Vector3(Math.Min(lo.x, p.x), Math.Min(lo.y, p.y), Math.Min(lo.z, p.z));
				hi = new Vector3(Math.Max(hi.x, p.x), Math.Max(hi.y, p.y), Math.Max(hi.z, p.z));
			}
			return new Bounds((lo + hi) / 2f, hi - lo);
		}
	}

	public class Material : Object
	{
		internal Renderer instanceOf;
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

		public Color color = Color.white;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);
		public Vector2 mainTextureOffset = Vector2.zero;

		public Material() { }
		public Material(Material source)
		{
			objName = source.objName;
			color = source.color;
			mainTextureScale = source.mainTextureScale;
			mainTextureOffset = source.mainTextureOffset;
			textures = new Dictionary<string, Texture>(source.textures);
			vectors = new Dictionary<string, Vector4>(source.vectors);
		}

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		internal Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }
		public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;

		public Material sharedMaterial { get { return shared; } set { shared = value; } }

		// as in Unity, reading material gives this renderer its own copy of the shared one
		public Material material
		{
			get
			{
				if (shared == null || shared.instanceOf != this)
				{
					shared = shared == null ? new Material() : new Material(shared) { objName = shared.objName + " (Instance)" };
					shared.instanceOf = this;
				}
				return shared;
			}
			set { shared = value; }
		}

		// the world-space box around the object's mesh
		public Bounds bounds
		{
			get
			{
				var mf = gameObject.GetComponent<MeshFilter>();
				if (mf == null || mf.sharedMesh == null) return new Bounds(transform.position, Vector3.zero);
				Bounds b = mf.sharedMesh.bounds;
				var corners = new List<Vector3>();
				for (int i = 0; i < 8; i++)
					corners.Add(transform.TransformPoint(b.center + Vector3.Scale(b.extents,
						new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1))));
				return Bounds.Around(corners);
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		Vector3[] verts = new Vector3[0], norms = new Vector3[0];
		Vector2[] uvs = new Vector2[0];
		int[] tris = new int[0];
		Bounds box;

		public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = (Vector3[])value.Clone(); box = Bounds.Around(verts); } }
		public Vector3[] normals { get { return (Vector3[])norms.Clone(); } set { norms = (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])uvs.Clone(); } set { uvs = (Vector2[])value.Clone(); } }
		public int[] triangles { get { return (int[])tris.Clone(); } set { tris = (int[])value.Clone(); } }
		public Bounds bounds { get { return box; } }
	}

	public class MeshFilter : Component
	{
		Mesh shared;
		public Mesh sharedMesh { get { return shared; } set { shared = value; } }
		/// <summary>
		/// Reading mesh hands back the shared mesh itself here, so edits reach every filter sharing
		/// it; Unity copies the shared mesh into an instance on the first read.
		/// </summary>
		public Mesh mesh { get { return shared ?? (shared = new Mesh()); } set { shared = value; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f;
		/// <summary>
		/// The ratio always comes from the whole screen in this stub; Unity's aspect follows the
		/// camera's pixel rect and can also be set.
		/// </summary>
		public float aspect { get { return (float)Screen.width / Screen.height; } }
	}

	public class Skybox : Behaviour
	{
		public Material material;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static float fogStartDistance, fogEndDistance = 300f;

		internal static void Reset() { skybox = null; fogStartDistance = 0f; fogEndDistance = 300f; }
	}

	public class ParticleSystem : Component
	{
		internal bool playing = true;
		public bool enableEmission = true;
		/// <summary>
		/// Only this system's flag changes here; Unity's Play and Stop also reach child particle
		/// systems by default.
		/// </summary>
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public sealed class AnimationState
	{
		internal AnimationClip clip;
		public string name;
		public float speed = 1f;
		public float length { get { return clip.length; } }
	}

	// clips are added by name (AddClip, as the inspector would); CrossFade makes one the playing clip
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal string playing;

		internal override void AfterClone()
		{
			var copy = new Dictionary<string, AnimationState>();
			foreach (var s in states) copy[s.Key] = new AnimationState { clip = s.Value.clip, name = s.Value.name, speed = s.Value.speed };
			states = copy;
		}

		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { clip = clip, name = newName }; }

		public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; } }

		/// <summary>
		/// The named state becomes the playing one at once in this stub; Unity blends into it over
		/// 0.3 seconds by default.
		/// </summary>
		public void CrossFade(string animation)
		{
			if (states.ContainsKey(animation)) playing = animation;
			else Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
		}
	}
}
