namespace GoogleMobileAds.Api
{
	/// <summary>
	/// The position of a BannerView on the screen.
	/// </summary>
	public enum AdPosition
	{
		Top,
		Bottom
	}
}
