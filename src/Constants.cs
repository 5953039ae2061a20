/// <summary>
/// Category and action names of the analytics hits.
/// </summary>
public static class Constants
{
	public const string GA_CATEGORY_TYPE_GAMEPLAY = "Gameplay";
	public const string GA_CATEGORY_TYPE_MONETIZATION = "Monetization";
	public const string GA_ACTION_TYPE_BUTTON = "Button";
	public const string GA_ACTION_TYPE_AD_SHOWCALL = "Ad Show Call";
}
