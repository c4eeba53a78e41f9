namespace GoogleMobileAds.Api
{
	// Token: 0x0200000F RID: 15
	public interface IInAppPurchaseResult
	{
		// Token: 0x0600006D RID: 109
		void FinishPurchase();

		// Token: 0x17000001 RID: 1
		// (get) Token: 0x0600006E RID: 110
		string ProductId { get; }
	}
}
