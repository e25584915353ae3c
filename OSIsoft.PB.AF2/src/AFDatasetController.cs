/*
 * Owns the add-in's single AFDataSet. CreateDatasets builds the dataset and registers it in the
 * host application's Datasets collection under DataSetName, using the refresh interval from
 * settings. Dispose removes that registration and then disposes the dataset. Connect creates the
 * controller, calls CreateDatasets once, reads Dataset while running and disposes the controller
 * on disconnection. After disposal, CreateDatasets and Dataset throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.AF2
{
	[Guid("59618F5A-2000-4C2B-AE8A-2288A4E80D37")]
	public class AFDatasetController : IDisposable
	{
		#region Fields

		private bool disposed;
		private AFDataSet AFDS;
		private Connect mConnect;
		internal const string DataSetName = "AF2";
		
		#endregion

		#region Constructors

		public AFDatasetController(Connect connect)
		{
			mConnect = connect;
		}
		#endregion

		#region Destructors

		~AFDatasetController()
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


			// The host's registration is removed by name before AFDS is disposed, and each COM
			// wrapper fetched here is released after use.
			PBObjLib.Datasets pbds = mConnect.PBApp.Datasets;
			if (pbds != null)
			{
				PBObjLib.Dataset pbd = pbds.Item(DataSetName);
				if (pbd != null)
				{
					pbds.Remove(DataSetName);
					OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbd);
				}
				OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbds);
			}

			// If CreateDatasets failed before assigning AFDS, there is no dataset to dispose.
			if (AFDS != null) AFDS.Dispose();
			AFDS = null;

			disposed = true;
			GC.SuppressFinalize(this);
		}

		public void CreateDatasets()
		{
			if (disposed) throw new ObjectDisposedException(ToString());

			try
			{
				// Any failure below is swallowed, so AFDS may end up null, or set but not
				// registered with the host.
				AFDS = new AFDataSet(mConnect, DataSetName);

				int refreshInterval = mConnect.AppSet.RefreshInterval;
				PBObjLib.Datasets pbds = mConnect.PBApp.Datasets;
				OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbds.Add(DataSetName, AFDS, false, refreshInterval, true, 3));
				OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbds);
			}
			catch (Exception /* e */)
			{

			}
		}
		#endregion

		#region Internal Properties

		internal AFDataSet Dataset
		{
			get
			{
				if (disposed) throw new ObjectDisposedException(ToString());

				return AFDS;
			}
		}
		#endregion
	}
}
