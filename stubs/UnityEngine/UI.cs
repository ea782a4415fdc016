// Stand-in for UnityEngine.UI and UnityEngine.SceneManagement: images, texts and sliders that
// hold their values without drawing, and scene loads at the end of the frame.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Every object not kept by DontDestroyOnLoad is destroyed at the end of the frame and the
		// scene registered under the name is built.
		public static void LoadScene (string sceneName)
		{
			Player.loading = sceneName;
		}
	}
}
