// The accessors of the add-in's strings in Resources.resx.
namespace OSIsoft.PB.AF2.Properties
{
	using System.Globalization;
	using System.Resources;

	internal class Resources
	{
		static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("OSIsoft.PB.AF2.Properties.Resources", typeof(Resources).Assembly));

		internal static CultureInfo Culture { get; set; }

		/// <summary>The AF2 dataset add-in needs version 3 or later of the host program.</summary>
		internal static string BAD_PB_VERSION => ResourceManager.GetString("BAD_PB_VERSION", Culture);

		/// <summary>AF2 Dataset</summary>
		internal static string BAD_PB_VERSION_CAPTION => ResourceManager.GetString("BAD_PB_VERSION_CAPTION", Culture);

		/// <summary>Attribute '{0}' was not found.</summary>
		internal static string ERR_ATTRIBUTE_NOT_FOUND => ResourceManager.GetString("ERR_ATTRIBUTE_NOT_FOUND", Culture);

		/// <summary>The AF2 column '{0}' is not valid: {1}</summary>
		internal static string ERR_INVALID_DATASET_CONFIG => ResourceManager.GetString("ERR_INVALID_DATASET_CONFIG", Culture);

		/// <summary>Select an AF database first.</summary>
		internal static string ERR_NO_DATABASE => ResourceManager.GetString("ERR_NO_DATABASE", Culture);

		/// <summary>This version ({0}) of the AF2 dataset add-in has expired.</summary>
		internal static string ERR_TIMEOUT => ResourceManager.GetString("ERR_TIMEOUT", Culture);

		/// <summary>Unable to load the AF2 dataset: {0}</summary>
		internal static string ERR_UNABLE_TO_LOAD => ResourceManager.GetString("ERR_UNABLE_TO_LOAD", Culture);

		/// <summary>Unit of measure '{0}' was not found.</summary>
		internal static string ERR_UOM_NOT_FOUND => ResourceManager.GetString("ERR_UOM_NOT_FOUND", Culture);

		/// <summary>Collect data in run mode only</summary>
		internal static string LABEL_COLLECT_DATA_IN_RUN_MODE_ONLY => ResourceManager.GetString("LABEL_COLLECT_DATA_IN_RUN_MODE_ONLY", Culture);

		/// <summary>Show full attribute names</summary>
		internal static string LABEL_FULL_NAME => ResourceManager.GetString("LABEL_FULL_NAME", Culture);

		/// <summary>&lt;None&gt;</summary>
		internal static string LABEL_NONE => ResourceManager.GetString("LABEL_NONE", Culture);

		/// <summary>Refresh interval (ms):</summary>
		internal static string LABEL_REFRESH_INTERVAL => ResourceManager.GetString("LABEL_REFRESH_INTERVAL", Culture);

		/// <summary>The PI System '{0}' is not known here. Choose the PI System to use in its place:</summary>
		internal static string LABEL_SUBSTITUTE_NAME => ResourceManager.GetString("LABEL_SUBSTITUTE_NAME", Culture);

		/// <summary>&lt;Unknown&gt;</summary>
		internal static string LABEL_UNKNOWN => ResourceManager.GetString("LABEL_UNKNOWN", Culture);

		/// <summary>AF2 dataset ({0}): {1}</summary>
		internal static string MSG_MESSAGE_LOG => ResourceManager.GetString("MSG_MESSAGE_LOG", Culture);

		/// <summary>AF2 Dataset</summary>
		internal static string TITLE_AF_DATASET_ADDIN => ResourceManager.GetString("TITLE_AF_DATASET_ADDIN", Culture);

		/// <summary>AF2 Clock</summary>
		internal static string TITLE_CLOCK_SOURCE => ResourceManager.GetString("TITLE_CLOCK_SOURCE", Culture);

		/// <summary>AF2 Dataset Settings</summary>
		internal static string TITLE_DATASET_CONFIG => ResourceManager.GetString("TITLE_DATASET_CONFIG", Culture);

		/// <summary>Substitute PI System</summary>
		internal static string TITLE_SUBSTITUTE_NAME => ResourceManager.GetString("TITLE_SUBSTITUTE_NAME", Culture);
	}
}
