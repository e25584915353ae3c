// The accessors of the module and property names the translator reads, in NonTranslatableResources.resx.
namespace OSIsoft.PB.MDB2AFPath.Properties
{
	using System.Globalization;
	using System.Resources;

	internal class NonTranslatableResources
	{
		static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("OSIsoft.PB.MDB2AFPath.Properties.NonTranslatableResources", typeof(NonTranslatableResources).Assembly));

		internal static CultureInfo Culture { get; set; }

		/// <summary>Migration Data</summary>
		internal static string MIGRATIONDATAMODULENAME => ResourceManager.GetString("MIGRATIONDATAMODULENAME", Culture);

		/// <summary>OSI</summary>
		internal static string OSIMODULENAME => ResourceManager.GetString("OSIMODULENAME", Culture);

		/// <summary>Database</summary>
		internal static string PROPERTY_DATABASE => ResourceManager.GetString("PROPERTY_DATABASE", Culture);

		/// <summary>PISystem</summary>
		internal static string PROPERTY_PISYSTEM => ResourceManager.GetString("PROPERTY_PISYSTEM", Culture);

		/// <summary>PropertyNameSuffix</summary>
		internal static string PROPERTY_PROPERTYNAMESUFFIX => ResourceManager.GetString("PROPERTY_PROPERTYNAMESUFFIX", Culture);

		/// <summary>RenamedProperties</summary>
		internal static string PROPERTY_RENAMEDPROPERTIES => ResourceManager.GetString("PROPERTY_RENAMEDPROPERTIES", Culture);

		/// <summary>ReplacementChars</summary>
		internal static string PROPERTY_REPLACEMENTCHARS => ResourceManager.GetString("PROPERTY_REPLACEMENTCHARS", Culture);

		/// <summary>RootElement</summary>
		internal static string PROPERTY_ROOTELEMENT => ResourceManager.GetString("PROPERTY_ROOTELEMENT", Culture);
	}
}
