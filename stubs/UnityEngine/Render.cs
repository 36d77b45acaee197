// Stand-in for the Unity engine (renderers, materials, placeholder textures, cameras, audio): state only, nothing is drawn or heard.
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class AudioClip : Object
	{
		/// <summary>A placeholder clip is a silent second.</summary>
		public float length = 1;

		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		public void SetColor(string property, Color value)
		{
			if (property == "_Color")
			{
				color = value;
			}
		}

		public void SetTextureOffset(string property, Vector2 offset)
		{
			if (property == "_MainTex")
			{
				mainTextureOffset = offset;
			}
		}

		public void SetTextureScale(string property, Vector2 scale)
		{
			if (property == "_MainTex")
			{
				mainTextureScale = scale;
			}
		}

		internal Material Copy()
		{
			return (Material)MemberwiseClone();
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = material.Copy();
			return copy;
		}
	}

	public class Camera : Behaviour
	{
		public float fov = 60;
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera mainCamera
		{
			get { return Engine.objects.Where(o => o.active && o.tag == "MainCamera").Select(o => o.camera).FirstOrDefault(c => c != null && c.enabled); }
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		float started = float.NaN;

		/// <summary>A source that does not loop stops when its clip has run out.</summary>
		public bool isPlaying
		{
			get { return clip != null && (loop ? !float.IsNaN(started) : Time.time - started < clip.length); }
		}

		public void Play()
		{
			started = Time.time;
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}
}
