// A stand-in for Unity's UI, not Unity itself: only the members that the scripts call.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
		public Color color;
	}
}
