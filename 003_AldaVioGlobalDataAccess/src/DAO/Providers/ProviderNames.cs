namespace DAO.Providers
{
	/// <summary>
	/// Names the program gives its EntitySpaces connections. VISTADB and SQL_PROVIDER_EXTERNAL /
	/// PROVIDERNAMEPERM are also the provider map keys the metadata classes register ("VISTADB",
	/// "esDefault").
	/// </summary>
	public static class ProviderNames
	{
		public const string GLOBAL_PROVIDER_PRECONNECT = "GlobalEquipment";
		public const string VISTADB = "VISTADB";
		public const string SQL_PROVIDER_EXTERNAL = "esDefault";
		public const string COMMUNITY_SQL_PROVIDER_EXTERNAL = "esDefault";
		public const string PROVIDERNAMEPERM = "esDefault";
		public const string DATABASE_VERSION_GLOBAL = "2005";
		public const string DATABASE_VERSION_COMMUNITY = "2005";
	}
}
