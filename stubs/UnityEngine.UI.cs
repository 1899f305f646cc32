/*
 * Stand-in for Unity's UI (UnityEngine.UI); it is not Unity. Nothing is drawn: each element keeps
 * its value, and a click on a Button is its onClick.Invoke().
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Slider : Component
	{
		public float value;
	}

	public class Button : Component
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			List<Action> listeners = new List<Action>();

			public void AddListener(Action call)
			{
				listeners.Add(call);
			}

			public void Invoke()
			{
				foreach (Action call in listeners.ToArray())
				{
					call();
				}
			}
		}
	}
}
