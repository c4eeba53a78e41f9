// Stand-in for Unity's UI: the slider and image that the game's scripts use.
using System;

namespace UnityEngine.UI
{
	// The value stays within [minValue, maxValue], and is clamped again when a bound changes.
	public class Slider : Behaviour
	{
		public float value
		{
			get
			{
				return this.current;
			}
			set
			{
				this.current = Math.Max(this.min, Math.Min(this.max, value));
			}
		}

		public float minValue
		{
			get
			{
				return this.min;
			}
			set
			{
				this.min = value;
				this.value = this.current;
			}
		}

		public float maxValue
		{
			get
			{
				return this.max;
			}
			set
			{
				this.max = value;
				this.value = this.current;
			}
		}

		private float current;

		private float min;

		private float max = 1f;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;

		public Color color = Color.white;
	}
}
