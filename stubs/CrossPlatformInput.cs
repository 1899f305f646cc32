/*
 * Stand-in for the Standard Assets' cross-platform input (UnityStandardAssets.CrossPlatformInput);
 * it is not that package. With no touch controls here, an axis answers as the keyboard's does.
 */
namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name)
		{
			return UnityEngine.Input.GetAxis(name);
		}
	}
}
