namespace GoogleMobileAds.Api
{
	// Token: 0x02000006 RID: 6
	public enum AdPosition
	{
		// Token: 0x04000009 RID: 9
		Top,
		// Token: 0x0400000A RID: 10
		Bottom,
		// Token: 0x0400000B RID: 11
		TopLeft,
		// Token: 0x0400000C RID: 12
		TopRight,
		// Token: 0x0400000D RID: 13
		BottomLeft,
		// Token: 0x0400000E RID: 14
		BottomRight
	}
}
