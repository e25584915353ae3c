// The accessors of the translator's error messages in Resources.resx.
namespace OSIsoft.PB.MDB2AFPath.Properties
{
	using System.Globalization;
	using System.Resources;

	internal class Resources
	{
		static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("OSIsoft.PB.MDB2AFPath.Properties.Resources", typeof(Resources).Assembly));

		internal static CultureInfo Culture { get; set; }

		/// <summary>The migration data of the PI server's module database could not be read.</summary>
		internal static string IDS_MIGRATIONDATANOTFOUND => ResourceManager.GetString("IDS_MIGRATIONDATANOTFOUND", Culture);

		/// <summary>The PI server's module database has no migration data module.</summary>
		internal static string IDS_MIGRATIONMODULENOTFOUND => ResourceManager.GetString("IDS_MIGRATIONMODULENOTFOUND", Culture);

		/// <summary>A module or property name is longer than 259 characters.</summary>
		internal static string IDS_MODULENAMETOOLONG => ResourceManager.GetString("IDS_MODULENAMETOOLONG", Culture);

		/// <summary>The PI server's module database has no OSI module.</summary>
		internal static string IDS_OSIMODULENOTFOUND => ResourceManager.GetString("IDS_OSIMODULENOTFOUND", Culture);

		/// <summary>The path does not start with a PI server name (\\server\module).</summary>
		internal static string IDS_PARSESERVERFAILED => ResourceManager.GetString("IDS_PARSESERVERFAILED", Culture);

		/// <summary>The PI server has no module database.</summary>
		internal static string IDS_PIMODULEDBNOTFOUND => ResourceManager.GetString("IDS_PIMODULEDBNOTFOUND", Culture);

		/// <summary>The PI server could not be used for the translation before.</summary>
		internal static string IDS_SERVERBAD => ResourceManager.GetString("IDS_SERVERBAD", Culture);

		/// <summary>The PI server is not known.</summary>
		internal static string IDS_SERVERNOTFOUND => ResourceManager.GetString("IDS_SERVERNOTFOUND", Culture);
	}
}
