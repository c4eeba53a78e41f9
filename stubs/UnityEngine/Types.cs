// Stand-in for the Unity engine: the values, renderers, animator, audio and input that the game's scripts use.
// Nothing is drawn or played: each component only keeps what it was told.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public record struct Vector2(float x, float y)
	{
		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color white
		{
			get
			{
				return new Color(1f, 1f, 1f, 1f);
			}
		}
	}

	// Placeholder art: a sprite is its name.
	public class Sprite
	{
		public Sprite(string name)
		{
			this.name = name;
		}

		public string name;
	}

	// The stand-in keeps one colour, the "_Color" that the scripts set.
	public class Material
	{
		public Material(string name)
		{
			this.name = name;
		}

		public void SetColor(string propertyName, Color value)
		{
			this.color = value;
		}

		public string name;

		public Color color = Color.white;
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;

		public Material material = new Material("Sprites-Default");

		public Color color = Color.white;
	}

	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value)
		{
			this.parameters[name] = value;
		}

		public void SetInteger(string name, int value)
		{
			this.parameters[name] = value;
		}

		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			this.isPlaying = true;
		}

		public void Stop()
		{
			this.isPlaying = false;
		}

		public bool isPlaying { get; private set; }
	}

	public class BoxCollider2D : Behaviour
	{
	}

	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public sealed class ExecuteInEditMode : Attribute
	{
	}

	// The host sets the pointer.
	public static class Input
	{
		public static Vector3 mousePosition;
	}

	// The screen is the world plane: a point comes back unchanged.
	public class Camera
	{
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}

		public static Camera main { get; } = new Camera();
	}
}
