// A plain stand-in for the game engine: the UI components that the scripts use.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Image : MonoBehaviour
	{
	}

	public class Slider : MonoBehaviour
	{
	}
}
