using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.Utilities
{
    public class Interop
    {
         /// <summary>
        /// This method must be called to release the COM automation object reference and decrement the reference count by one (and perform only one release). Do not assume the internal reference count has been decreased to zero, which will cause the CLRRuntime to free the COM automation object.
        /// </summary>
        /// <param name="aObject"></param>
        public static void ReleaseCOM(object aObject)
        {
            if (aObject != null)
            {
                try
                {
                    if (Marshal.IsComObject(aObject))
                    {
                        Marshal.ReleaseComObject(aObject);
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Null gives an empty string. Otherwise the result is the source and error code, then the
        /// message on a second line.
        /// </summary>
        public static string GetComError(COMException ex)
        {
            string sError = string.Empty;
            if (ex != null)
            {
                sError = string.Format(CultureInfo.CurrentCulture, Resources.IDS_ERROR_COM, ex.Source, ex.ErrorCode);
                sError += Environment.NewLine + string.Format(CultureInfo.CurrentCulture, Resources.IDS_ERROR_COM_ORIGINAL, ex.Message);
            }
            return sError;
        }

    }
}
