public static class STATCONSTANTS
{
	// 2 = bought with gold (coins)
	public static int[] gunPurchasePriceType = { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
}
