namespace UserInterface.Permanent.Splash
{
	internal partial struct SplashScreenData
	{
		/// <summary>The image file the splash loads: its path.</summary>
		public string file { get { return path; } }

		/// <summary>How long the logo fades in, in milliseconds.</summary>
		public int fadeInTime;

		/// <summary>The aspect ratio the image was fitted to.</summary>
		public float resultAspectRatio;
	}
}
