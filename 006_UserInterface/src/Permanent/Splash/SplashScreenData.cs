/*
 * A path with a width and height; the default value has a null path and zero size.
 */
namespace UserInterface.Permanent.Splash
{
	internal partial struct SplashScreenData
	{
		public string path;
		public int width;
		public int height;
	}
}
