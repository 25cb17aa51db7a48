// Stand-in for the Unity engine's UI module: the values that the scripts set, no drawing.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Toggle : Behaviour {
		public bool isOn = true;
	}

	public class Image : Behaviour {
		public Color color = new Color(1f, 1f, 1f, 1f);
	}
}
