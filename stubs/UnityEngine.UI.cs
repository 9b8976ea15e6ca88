// Stand-in for Unity's UI components (UnityEngine.UI): what they show, not how it is drawn.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public float fillAmount = 1f;
	}
}
