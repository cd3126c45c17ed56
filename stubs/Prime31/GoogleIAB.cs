// Stand-in for Prime31's Google in-app billing plug-in.
namespace Prime31
{
	public static class GoogleIAB
	{
		public static bool areSubscriptionsSupported() { return false; }
		public static void purchaseProduct(string sku, string developerPayload) { }
	}
}
