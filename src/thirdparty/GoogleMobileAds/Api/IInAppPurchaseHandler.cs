namespace GoogleMobileAds.Api
{
	// Token: 0x02000010 RID: 16
	public interface IInAppPurchaseHandler
	{
		// Token: 0x0600006F RID: 111
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		// Token: 0x06000070 RID: 112
		bool IsValidPurchase(string sku);

		// Token: 0x17000002 RID: 2
		// (get) Token: 0x06000071 RID: 113
		string AndroidPublicKey { get; }
	}
}
