namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Declares a user's gender.
	/// </summary>
	public enum Gender
	{
		Unknown,
		Male,
		Female
	}
}
