using System;
using System.Windows.Forms;

namespace OSIsoft.PB.Utilities.Controls
{
    /// 
    /// This class implement a wait cursor object that sets the 
    /// current cursor to an HourGlass while it lives and freed 
    /// to the previous cursor when disposed.
    ///

    public class WaitCursor : IDisposable
    {
        private Cursor previousCursor ;
        private bool disposed ;

        public WaitCursor()
        {
            previousCursor = Cursor.Current ;
            Cursor.Current = Cursors.WaitCursor ;
        }
        /// <summary>
        /// If Dispose was never called, the finalizer sets the cursor from the finalizer thread.
        /// </summary>
        ~WaitCursor()
        {
            if( disposed == false ) 
            {
                Dispose() ;
            }
        }


        #region IDisposable Members
        
        public void Dispose()
        {
            disposed = true ;
            Cursor.Current = previousCursor ;
        }
        #endregion
    }
}
