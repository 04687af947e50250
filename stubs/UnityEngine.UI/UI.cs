// Stand-in for the Unity engine's UI widgets (UnityEngine.UI), not the engine: they hold the values
// the scripts set, with the engine's ranges. Nothing is drawn.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	/// <summary>value stays within minValue..maxValue.</summary>
	public class Slider : Behaviour
	{
		float current, max = 1;
		public float minValue;

		public float maxValue {
			get => max;
			set {
				max = value;
				this.value = current;
			}
		}

		public float value {
			get => current;
			set => current = Math.Max (minValue, Math.Min (max, value));
		}
	}

	/// <summary>value stays within 0..1.</summary>
	public class Scrollbar : Behaviour
	{
		float current;

		public float value {
			get => current;
			set => current = Math.Max (0, Math.Min (1, value));
		}
	}
}
