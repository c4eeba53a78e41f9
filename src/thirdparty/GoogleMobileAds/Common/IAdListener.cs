namespace GoogleMobileAds.Common
{
	// Token: 0x0200000D RID: 13
	internal interface IAdListener
	{
		// Token: 0x06000060 RID: 96
		void FireAdLoaded();

		// Token: 0x06000061 RID: 97
		void FireAdFailedToLoad(string message);

		// Token: 0x06000062 RID: 98
		void FireAdOpened();

		// Token: 0x06000063 RID: 99
		void FireAdClosing();

		// Token: 0x06000064 RID: 100
		void FireAdClosed();

		// Token: 0x06000065 RID: 101
		void FireAdLeftApplication();
	}
}
