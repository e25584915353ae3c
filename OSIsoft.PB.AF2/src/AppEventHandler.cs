/*
 * Receives the host application's EApplication events through a COM connection point and passes
 * the few that matter to the dataset. The constructor subscribes through EstablishEvents, and
 * Dispose unsubscribes through ReleaseEvents; m_icp and m_cookie hold the subscription in between.
 * AfterModeChange and OpenDisplay return early while Connect.IgnoreEvents is set, which Connect
 * does during teardown. A mode change removes or refreshes data, an opened display is handed to
 * the dataset, and closing the last display unregisters the dataset's data pipe. Most other
 * handlers only release the COM objects they receive.
 */
using System;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using OSIsoft.AF;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.AF2.Properties;

using PBAPP = PBObjLib;
using PBDSP = PBObjLib;
using PBPB = PBObjLib;
using PBPBT = PBObjLib;

namespace OSIsoft.PB.AF2
{
	internal class AppEventHandler : IDisposable, PBObjLib.EApplication
	{
		#region Fields

		Connect mConnect;
		private readonly bool mShowEventDebug=false;
		bool disposed;

		/// <summary>
		/// Connection point and Advise cookie of the current subscription; they are null and -1
		/// while not subscribed.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_icp = null;
		int m_cookie = -1;

		#endregion

		#region Constructors

		public AppEventHandler(Connect connect)
		{
			try
			{
				mConnect = connect;
				EstablishEvents();
			}
			catch (Exception /* e */)
			{

			}
		}
		#endregion

		#region Destructors

		~AppEventHandler()
		{
			if (!disposed)
			{
				Dispose();
			}
		}
		#endregion

		#region Public Methods

		public void Dispose()
		{
			if (disposed) return;

			ReleaseEvents();
			mConnect = null;

			disposed = true;
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Private Methods

		private void EstablishEvents()
		{
			try
			{
				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer cpc = this.mConnect.PBApp as System.Runtime.InteropServices.ComTypes.IConnectionPointContainer;
				// The m_icp check keeps a repeated call from subscribing a second time.
				if (cpc != null && m_icp == null)
				{
					Guid guid = typeof(PBObjLib.EApplication).GUID;
					cpc.FindConnectionPoint(ref guid, out m_icp);
					if (m_icp != null)
					{
						// This object is passed as the sink, so the host calls the EApplication
						// methods below.
						m_icp.Advise(this, out m_cookie);
					}
				}
			}
			catch (Exception /* e */)
			{
			}
		}

		private void ReleaseEvents()
		{
			try
			{
				if (m_icp != null)
				{
					// Unadvise needs the cookie that Advise returned. Resetting the fields makes a
					// repeated ReleaseEvents do nothing.
					m_icp.Unadvise(m_cookie);
					OSIsoft.PB.Utilities.Interop.ReleaseCOM(m_icp);
					m_icp = null;
					m_cookie = -1;
				}
			}
			catch (Exception /* e */)
			{
			}
		}
		#endregion

		#region EApplication Members

		public void AfterModeChange(bool bRunMode)
		{
			if (mConnect.IgnoreEvents) return;

			try
			{
				ApplicationSettings appSettings = mConnect.AppSet;
				AFDataSet dataset = mConnect.Dataset;

				// This acts only when run-mode-only collection is on: leaving run mode (bRunMode
				// false) drops all data, and entering it refreshes all data.
				if (appSettings.CollectDataInRunModeOnly)
				{
                    if (!bRunMode)
						dataset.RemoveAllData();
					else
						dataset.RefreshAllData();
				}            
			}
			catch (Exception /* e */)
			{ }
		}

        public void BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
		{
		}
	
		/// <summary>
		/// Handlers that don't use their COM arguments still pass them straight to ReleaseCOM.
		/// </summary>
		public void BeforeConvert(PBObjLib.ConvertOption pOption, PBObjLib.Display aDisplay)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(pOption);
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
		}
	
		public void BeforeModeChange(ref bool bCancel)
		{
		}
	
		public void BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
		{
		}
	
		public void ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref PBObjLib.pbConnectEnum Retry, ref object MyDataset)
		{
		}
	
		public void DisplayActivate(PBDSP.Display aDisplay)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
		}
	
		public void DisplayDeactivate(PBDSP.Display aDisplay)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
			GC.Collect();
		}
	
		public void NewDisplay(PBDSP.Display aNewDisplay)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(aNewDisplay);
		}
	
		public void NewProcbook(PBPBT.ProcBook aNewProcbook)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(aNewProcbook);
		}
	
		public void OnIdle()
		{
		}
	
		public void OpenDisplay(PBDSP.Display aDisplay)
		{
			if (aDisplay == null) return;
			if (mConnect.IgnoreEvents) return;

			// Errors are shown in a message box rather than thrown back to the host, and the
			// display is released in finally either way.
			try
			{
				if (mConnect.Dataset != null)
				{
					mConnect.Dataset.OpenDisplay(aDisplay);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.ToString(), Resources.TITLE_AF_DATASET_ADDIN);
			}
			finally
			{
				OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
			}
		}
	
		public void OpenProcbook(PBPBT.ProcBook aProcbook)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(aProcbook);
		}
	
		public void ProcbookActivate(PBPBT.ProcBook aProcbook)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(aProcbook);
		}
	
		public void ProcbookDeactivate(PBPBT.ProcBook aProcbook)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(aProcbook);
		}
	
		public void TabWindowToolTipText(ref string ToolTip, PBObjLib.PBTabWindow TabWindow, int TabIndex)
		{
			OSIsoft.PB.Utilities.Interop.ReleaseCOM(TabWindow);
		}
	
		public void TerminateDisplay(PBDSP.Display aDisplay)
		{
			if (aDisplay == null) {	return; }

			string DisplayPath = aDisplay.Path;
			// Counts the displays in the application and in every ProcBook, keeping the path of
			// the first display of the last non-empty collection. Example: a single standalone
			// display A with no ProcBook displays gives count 1 and DisplayPath2 = A's path, so
			// closing A unregisters the pipe. Any second open display makes count 2, and nothing
			// happens.
			int count = mConnect.PBApp.Displays.Count;
			string DisplayPath2 = String.Empty;
			if (count>0)
				DisplayPath2 = mConnect.PBApp.Displays.Item(1).Path;

			foreach (PBObjLib.ProcBook pb in mConnect.PBApp.ProcBooks)
			{
				count+=pb.Displays.Count;
				if (pb.Displays.Count>0)
					DisplayPath2 = pb.Displays.Item(1).Path;
			}
			if (count == 1 && aDisplay.Path.Equals(DisplayPath2))
			{
				mConnect.Dataset.UnregisterAFDataPipe();
			}

		}
		#endregion
	}
}
