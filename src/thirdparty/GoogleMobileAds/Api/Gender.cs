namespace GoogleMobileAds.Api
{
	// Token: 0x0200000B RID: 11
	public enum Gender
	{
		// Token: 0x04000022 RID: 34
		Unknown,
		// Token: 0x04000023 RID: 35
		Male,
		// Token: 0x04000024 RID: 36
		Female
	}
}
