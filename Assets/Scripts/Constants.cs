/// <summary>
/// Holds shared string labels for event categories and actions as static fields, so any code can
/// read them through the class name without an instance.
/// </summary>
public class Constants {
	/// <summary>
	/// Category labels. Code that reads a field gets its text at run time, so editing a value here
	/// changes it everywhere it is read.
	/// </summary>
	public static string GA_CATEGORY_TYPE_GAMEPLAY = "Game Play";
	public static string GA_CATEGORY_TYPE_ENGAGEMENT = "Engagement";
	public static string GA_CATEGORY_TYPE_MONETIZATION = "Monetization";
	public static string GA_CATEGORY_TYPE_CROSSPROMO = "Cross Promotion";
	public static string GA_CATEGORY_TYPE_NETWORKING = "Networking";
	public static string GA_CATEGORY_TYPE_INAPP = "IAP";
	public static string GA_CATEGORY_TYPE_LEVELPROGRESSION = "Level Progress";
	
	public static string GA_ACTION_TYPE_INAPP = "InApps Purchase";
	
	/// <summary>
	/// Action labels for purchase steps: store, purchase dialog and successful purchase.
	/// </summary>
	public static string GA_ACTION_TYPE_IAP_STORE = "Store";
	public static string GA_ACTION_TYPE_IAP_PURCHASE = "Purchase Dialog";
	public static string GA_ACTION_TYPE_IAP_SUCCESS = "Purchase Successful";
	
	public static string GA_ACTION_TYPE_SHARE = "Share";
	
	/// <summary>
	/// Action labels for ads, listed as requested, show call, failed, served and clicked.
	/// </summary>
	public static string GA_ACTION_TYPE_AD_REQUESTED = "Ad Requested";
	public static string GA_ACTION_TYPE_AD_SHOWCALL = "Ad Show Call";
	public static string GA_ACTION_TYPE_AD_FAILED = "Ad Failed";
	public static string GA_ACTION_TYPE_AD_SERVED = "Ad Served";
	public static string GA_ACTION_TYPE_AD_CLICKED = "Ad Clicked";
	
	public static string GA_ACTION_TYPE_BUTTON = "Button";
}
