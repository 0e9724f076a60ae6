// Stand-in for Unity's UI (UnityEngine.UI): Button, ColorBlock, Image and Text with the members the
// scripts and the host use. The engine stand-in calls a Button's onClick when its object is tapped.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public struct ColorBlock {
		public Color normalColor;
	}

	public class Button : Behaviour {
		public ColorBlock colors = new ColorBlock { normalColor = Color.white };
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {
			readonly List<Action> calls = new List<Action>();
			public void AddListener(Action call) { calls.Add(call); }
			public void Invoke() { foreach (Action call in calls) call(); }
		}
	}

	public class Image : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Behaviour {
		public string text;
		public Color color = Color.white;
	}
}
