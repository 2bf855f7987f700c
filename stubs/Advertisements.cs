// A stand-in for Unity's ads service, not the service itself: an ad is always ready, and showing
// one only logs it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
			Debug.Log("An ad was shown.");
		}
	}
}
