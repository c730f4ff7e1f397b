// Stand-in for Unity's UI (UnityEngine.UI): the fields the scripts set; nothing is drawn.
namespace UnityEngine.UI {
	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text = "";
		public int fontSize = 48;
		public FontStyle fontStyle;
	}

	public class Image : Graphic {
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class InputField : Behaviour {
		public string text = "";
		public Graphic placeholder;
	}

	public class ScrollRect : Behaviour {
		public float verticalNormalizedPosition = 1f;
	}
}
