// Stand-in for the Unity engine: the UI components that the scripts use; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events {
	public class UnityEvent {
		readonly List<Action> listeners = new List<Action>();

		public void AddListener(Action call) {
			listeners.Add(call);
		}

		public void Invoke() {
			foreach (Action call in listeners.ToList()) {
				call();
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Component {
		public readonly UnityEvent onClick = new UnityEvent();
	}

	// Setting a new value calls onValueChanged, as Unity's slider does.
	public class Slider : Component {
		float current;
		public readonly UnityEvent onValueChanged = new UnityEvent();

		public float value {
			get => current;
			set {
				if (value != current) {
					current = value;
					onValueChanged.Invoke();
				}
			}
		}
	}

	public class Text : Component {
		public string text = "";
	}
}
