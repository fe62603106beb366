public enum AdTypes
{
	Video,
	Interstitial
}
