namespace qshq3JwMRp6wecyTuqx
{
	internal enum ShadowLevel
	{
		Low = 1
	}
}
