/*
 * Add-in entry point that the host loads through IDTExtensibility2, and the hub other classes use
 * to reach the host application, settings, dataset and AF systems. OnConnection initializes only
 * if a PISystems collection can be created. InitializeAddin then checks the host version and the
 * timeout, loads settings, creates and registers the dataset, and subscribes to host events, in
 * that order. OnDisconnection reverses this: it saves settings, ignores events, disposes the event
 * handler and the dataset controller, disconnects the AF systems and releases the host object.
 * Most members throw ObjectDisposedException after Dispose.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using OSIsoft.AF;
using OSIsoft.AF.Time;
using OSIsoft.PB.AF2.Properties;

using Extensibility;
using PBAPP = PBObjLib;
using PBDSP = PBObjLib;
using PBPB = PBObjLib;
using PBPBT = PBObjLib;

namespace OSIsoft.PB.AF2
{		
	[ComVisible(true)]
	[GuidAttribute("9F1087E3-2000-492B-AF4C-442855E5FAFF")]
	[ProgId("OSIsoft.PB.AF2.Connect")]
	public class Connect : Extensibility.IDTExtensibility2, IDisposable, IAFConnect
	{
		#region Declarations

		/// <summary>
		/// Severity names that WriteMessageLog formats into the message log text.
		/// </summary>
		internal enum enmSeverity
		{
			Unknown,
			Message,
			Warning,
			Error
		}
		/// <summary>
		/// Lowest host major version that CheckVersion accepts.
		/// </summary>
		private const int MIN_MAJOR_PB_VERSION = 3;
		#endregion

		#region Fields

		PBObjLib.Application mPBApp;
		AppEventHandler mPBAppEventHandler;
		
		OSIsoft.AF.PISystems mAFSystems;
		AFDatasetController datasetController;
		ApplicationSettings appSet;
		OSIsoft.AF.PISystem mLastSystem;
		OSIsoft.AF.AFDatabase mLastDatabase;

		private bool mShowDebug=false;
		/// <summary>
		/// Read by AppEventHandler to skip handlers; OnDisconnection sets it during teardown and
		/// then restores the earlier value.
		/// </summary>
		bool mIgnoreEvents;
		bool mIgnoreUpdates;
		internal bool mIgnoreAsserts;

		bool disposed;
		PISDK.PISDK pisdk;
		#endregion

		#region Static Methods

		private static string GetVersionString()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		private static void CheckTimeOut()
		{
			// Reads AssemblyTimeOutDateAttribute from the calling assembly. With no attribute the
			// check passes; otherwise a local time past TimeOutDate throws, which aborts
			// InitializeAddin.
			AssemblyTimeOutDateAttribute asmTimeOut = Attribute.GetCustomAttribute(Assembly.GetCallingAssembly(), typeof(AssemblyTimeOutDateAttribute)) as AssemblyTimeOutDateAttribute;
			if (asmTimeOut != null)
			{
				if (DateTime.Now > asmTimeOut.TimeOutDate)
				{
					throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ERR_TIMEOUT, Connect.GetVersionString()));
				}
			}
		}

		private static void CheckVersion(PBObjLib.Application application, bool msgBox)
		{
			string version = application.Version;
			// The major version is the text before the first '.': "3.2.100" gives 3 and passes,
			// while "2.31" gives 2 and throws. A version without a '.' makes IndexOf return -1,
			// and Substring throws.
			int majorVersion = System.Convert.ToInt32(version.Substring(0, version.IndexOf('.')));
			if (majorVersion < Connect.MIN_MAJOR_PB_VERSION)
			{
				if (msgBox) MessageBox.Show(Resources.BAD_PB_VERSION, Resources.BAD_PB_VERSION_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				throw new InvalidOperationException(Resources.BAD_PB_VERSION);
			}
		}
		#endregion

		#region Constructors

		public Connect()
		{
		}
		#endregion

		#region Destructors

		~Connect()
		{
			if (!disposed)
			{
				Dispose();
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Only releases the host application object. OnDisconnection tears down the other members
		/// before it calls Dispose.
		/// </summary>
		public void Dispose()
		{
			if (disposed) return;

			if (mPBApp != null)
			{
				OSIsoft.PB.Utilities.Interop.ReleaseCOM(mPBApp);
				mPBApp = null;
			}

			disposed = true;
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Utilities Methods

		/// <summary>
		/// Touching PISystems creates the AF collection. An exception or a null collection reports
		/// false, and OnConnection then skips initialization.
		/// </summary>
		bool CheckForAFSDK()
		{
			bool bReturn = false;
			try
			{
				if (PISystems != null)
					bReturn = true;
			}
			catch (System.Exception /*e*/)
			{}
			return bReturn;
		}

		private void InitializeAddin(object application)
		{
			// The wait cursor stays until OnConnection's finally resets it.
			Cursor.Current = Cursors.WaitCursor;

			mPBApp = (PBObjLib.Application)application;
			CheckVersion(mPBApp, true);
			CheckTimeOut();

			// Settings must exist before the controller, because CreateDatasets reads
			// AppSet.RefreshInterval.
			appSet = new ApplicationSettings(this);

			try
			{
				// A dataset failure is reported to the user, but the event handler below is still
				// created.
				datasetController = new AFDatasetController(this);
				datasetController.CreateDatasets();
			}
			catch (System.Exception e)
			{
				MessageBox.Show(string.Format(Resources.ERR_UNABLE_TO_LOAD, e.Message), Resources.TITLE_AF_DATASET_ADDIN);
			}

			if (mPBAppEventHandler == null)
			{ mPBAppEventHandler = new AppEventHandler(this); }

		}
		#endregion

		#region IDTExtensibility2 Members

		public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
		{
			System.GC.Collect();  // this ensures that the com objects are properly disposed.

			try
			{
				if (CheckForAFSDK())
				{
					InitializeAddin(application);
				}
			}
			catch (System.Exception /* e */)
			{
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
		{
			// The current IgnoreEvents value is saved so it can be restored after teardown. This
			// must happen before Dispose, because SetIgnoreEvents throws once disposed.
			bool IngoringEvents = IgnoreEvents;
			try
			{
				// Only InitializeAddin assigns appSet, so a connection that never initialized
				// skips all teardown.
				if (appSet != null)
				{
					AppSet.SaveSettings(false);
					GC.Collect();  // this ensures that the com objects are properly disposed.
					
					SetIgnoreEvents(true);
					GC.Collect();  // this ensures that the com objects are properly disposed.

					// The event subscription ends before the dataset controller unregisters and
					// disposes the dataset.
					if (mPBAppEventHandler != null)
					{
						mPBAppEventHandler.Dispose();
						mPBAppEventHandler = null;
					}

					if (datasetController != null)
					{
						datasetController.Dispose();
						datasetController = null;
					}

					if (mAFSystems != null)
					{
						// The cached database is dropped and the systems are disconnected;
						// mLastSystem is left as it is.
						mLastDatabase = null;
						mAFSystems.DisconnectAll();
						mAFSystems = null;
					}
					GC.Collect();

					SetIgnoreEvents(IngoringEvents);
					Dispose();
					GC.Collect();  // this ensures that the com objects are properly disposed.
				}
			}
			catch (System.Exception /* e */)
			{
			}
		}

		public void OnAddInsUpdate(ref System.Array custom)
		{
		}

		public void OnStartupComplete(ref System.Array custom)
		{
		}

		public void OnBeginShutdown(ref System.Array custom)
		{
		}
		#endregion

		#region Internal Properties

		internal PBDSP.Display ActiveDisplay
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				try
				{
					// Returns null when no display is open or when the host call throws.
					if (mPBApp != null && mPBApp.Displays.Count>0)
						return mPBApp.ActiveDisplay;
				}
				catch
				{
					return null;
				}
				return null;
			}
		}

		internal PBDSP.Displays Displays
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				return mPBApp.Displays;
			}
		}

		internal bool RunMode
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				return mPBApp.RunMode;
			}
		}

		internal bool KeepSnapshots
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				return mPBApp.KeepSnapshots;
			}
		}

		internal bool Redraw
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				return mPBApp.Redraw;
			}
			set
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				mPBApp.Redraw = value;
			}
		}

		internal void Refresh()
		{
			if (disposed) throw new ObjectDisposedException(ToString());

			mPBApp.Refresh();
		}

		public OSIsoft.AF.PISystems PISystems
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				try
				{
					// Created on first access. If construction throws, null is returned and the
					// next access tries again.
					if (mAFSystems == null)
						mAFSystems = new PISystems();
				}
				catch (System.Exception /*e*/)
				{
				}

				return mAFSystems;
			}
		}

		internal OSIsoft.AF.PISystem LastPISystem
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				// Resolved once from the saved name; DefaultPISystem is used when the lookup
				// returns null.
				if (mLastSystem == null)
				{
					string systemName = AppSet.LastPISystem;
					mLastSystem = PISystems[systemName];
					if (mLastSystem == null)
					{
						mLastSystem = PISystems.DefaultPISystem;
					}
				}

				return mLastSystem;
			}
			set
			{
				if (disposed) throw new ObjectDisposedException(ToString());
				// Null and unchanged values are ignored, and settings are marked changed only when
				// the name differs.
				if (mLastSystem != value && value != null)
				{
					mLastSystem = value;
					if (AppSet.LastPISystem != mLastSystem.Name)
						AppSet.LastPISystem = mLastSystem.Name;
				}
			}
		}

		internal OSIsoft.AF.AFDatabase LastDatabase
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				// Looked up in LastPISystem by the saved name, falling back to that system's
				// default database. A lookup exception is logged as a warning and leaves null, so
				// the next read tries again.
				if (mLastDatabase==null)
				{
					PISystem pisys = LastPISystem;
					if (pisys != null)
					{
						string databaseName = AppSet.LastDatabase;
						try
						{
							mLastDatabase = pisys.Databases[databaseName];
							if (mLastDatabase == null)
							{
								mLastDatabase = pisys.Databases.DefaultDatabase;
							}
						}
						catch (System.Exception e)
						{
							WriteMessageLog(Connect.enmSeverity.Warning, e.Message);
						}
					}
				}

				return mLastDatabase;
			}
			set
			{
				if (disposed) throw new ObjectDisposedException(ToString());
				if (mLastDatabase != value && value != null)
				{
					mLastDatabase = value;
					if (AppSet.LastDatabase != mLastDatabase.Name)
						AppSet.LastDatabase = mLastDatabase.Name;
					// Choosing a database also selects its PI system, so both saved names match.
					LastPISystem = mLastDatabase.PISystem;
				}
			}
		}

		internal ApplicationSettings AppSet
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());
				return appSet;
			}
		}

		internal AFDataSet Dataset
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				if (datasetController != null)
				{
					return datasetController.Dataset;
				}
				return null;
			}
		}

		internal bool IgnoreEvents
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				return mIgnoreEvents;
			}
		}

		internal void SetIgnoreEvents(bool bIgnoreEvents)
		{
			if (disposed) throw new ObjectDisposedException(ToString());

			mIgnoreEvents = bIgnoreEvents;
		}

		internal bool IgnoreUpdates
		{
			get
			{
				return mIgnoreUpdates;
			}
			set
			{
				mIgnoreUpdates = value;
			}
		}

		internal bool IgnoreAsserts
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());
				return mIgnoreAsserts;
			}
			set
			{
				if (disposed) throw new ObjectDisposedException(ToString());
				mIgnoreAsserts = value;
			}
		}

		internal PBObjLib.Application PBApp
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());
				return mPBApp;
			}
		}
		#endregion

		#region Internal Methods

		internal void WriteMessageLog(enmSeverity oSeverity, string sMessage)
		{
			// The PISDK instance is created on the first log write and reused after that.
			if (pisdk == null)
				pisdk = new PISDK.PISDKClass();
			pisdk.MessageLog.PutString(string.Format(Resources.MSG_MESSAGE_LOG, oSeverity, sMessage));
			GC.KeepAlive(pisdk);
		}
		#endregion
	}
}
