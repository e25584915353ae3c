// The interfaces the host calls on add-ins: a dataset's data provider (Datasets.Add) and a context
// handler's resolver (ContextHandlers.Add). Their members are those the add-ins implement.
using PISDK;
using PITimeServer;
using System.Runtime.InteropServices;

namespace PBObjLib
{
	/// <summary>
	/// InterfaceIsIUnknown with ComImport makes declaration order the vtable order, so these
	/// methods must stay in this sequence; adding, removing or reordering one shifts every later
	/// slot that an add-in implements.
	/// </summary>
	[ComImport, Guid("E86F2787-3318-4D36-B8B1-A62680D9552C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDataProvider3
	{
		void Initialize(Dataset Dataset);
		void Terminate();
		void Refresh();
		bool IsColumnValid(DataPoint DataPoint);
		/// <summary>
		/// Attributes is passed by ref, so the provider may replace the collection reference
		/// itself, not only fill it, and the caller then holds whatever reference comes back.
		/// </summary>
		void GetColumnAttributes(ref PBNamedValues Attributes, DataPoint DataPoint);
		/// <summary>
		/// The window is given as two integer UTC times, and MaxValues caps how many values come
		/// back; values is by ref so the provider can return a different PIValues collection.
		/// </summary>
		void GetData(ref PIValues values, DataPoint DataPoint, int UTCStartTime, int UTCEndTime, int MaxValues);
		void GetProviderTime(DataPoint DataPoint, ref IClockSource ClockSource);
		bool HasColumnConfiguration();
		string GetMenuItem();
		bool ShowColumnConfiguration(ref Columns Columns, DataPoint DataPoint);
		bool HasConfiguration();
		void ShowConfiguration();
		bool HasPlaceholderConfiguration();
		void ShowPlaceholderConfiguration(DataPoint DataPoint);
	}

	/// <summary>
	/// The later provider calls: data retrieval that may re-enter, and column configuration for a
	/// multiple selection.
	/// </summary>
	[ComImport, Guid("6BCE67E4-D92A-5F3A-AFB2-D8E971E3BB01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDataProvider4_v3_7
	{
		void GetData2(ref PIValues values, DataPoint DataPoint, int UTCStartTime, int UTCEndTime, int MaxValues, bool AllowReentrancy);
		bool ShowColumnConfiguration(ref Columns Columns, DataPoint DataPoint, bool MultiSelect);
	}

	/// <summary>
	/// Adds data retrieval into arrays, the form Dataset.RefreshDatapoint takes.
	/// </summary>
	[ComImport, Guid("C93BC006-BF09-4234-A6AF-965888DBA4AF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDataProvider4 : IDataProvider4_v3_7
	{
		/// <summary>
		/// A ComImport interface does not take its base's vtable slots in .NET, so these two are
		/// declared again with new to fill the first slots, which puts GetDataAsArrays third.
		/// </summary>
		new void GetData2(ref PIValues values, DataPoint DataPoint, int UTCStartTime, int UTCEndTime, int MaxValues, bool AllowReentrancy);
		new bool ShowColumnConfiguration(ref Columns Columns, DataPoint DataPoint, bool MultiSelect);
		/// <summary>
		/// The three out arrays let the provider return values, timestamps and flags as separate
		/// arrays instead of a PIValues collection; it is the same set of arrays that
		/// RefreshDatapoint accepts.
		/// </summary>
		void GetDataAsArrays(out object[] values, out double[] timestamps, out int[] flags, DataPoint DataPoint, int UTCStartTime, int UTCEndTime, int MaxValues, bool AllowReentrancy);
	}

	[ComImport, Guid("02A2D767-9924-D93A-B618-06AC4A69ED73"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IContextDataResolver
	{
		void Initialize(ContextHandler ThisContextHandler);
		void Terminate();
		string MenuItem();
		bool HasConfiguration();
		bool ShowConfiguration(ref Columns Columns);
		bool NameValid(Display Display, string ContextName);
		string Resolve(Display Display, string ContextName, double StartTime, double EndTime);
		void GetContextData(Display Display, PBNamedValues NamedValues);
		void SetContextData(Display Display, PBNamedValues NamedValues);
		void CustomDataCopy(Display FromDisplay, Display ToDisplay);
		void CustomDataRemove(Display Display);
		/// <summary>
		/// The current context for each display is an indexed property written as explicit accessor
		/// methods: Display picks the entry, and in the setter retval is the value to store.
		/// </summary>
		string get_CurrentContext(Display Display);
		void set_CurrentContext(Display Display, string retval);
	}
}
