using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.Utilities.AddInCom
{
  #region AddInsAdapter
  /// <summary>
  /// AddInsAdapter provides adaptive interface to UI, normally it is the Caller
  /// </summary>
  public class AddInsAdapter
  {
    //The common name for  UI and UI communicate
    private static string _PipeName = "";

    [DllImport("Kernel32.dll")]
    internal static extern bool QueryPerformanceCounter(out long lpPerformanceCount);


    /// <summary>
    /// Builds the name once per process from the performance counter, or a random number if that
    /// fails. For example, a counter of 12345 gives "_12345". All keys share this suffix.
    /// </summary>
    public static string GetName()
    {
      if (_PipeName == "") //Avoid to be initialized in instance construct.
      {
        long tmp;
        if (!QueryPerformanceCounter(out tmp))
        {
          tmp = new Random().Next();//if failse to call QueryPerformanceCounter,call Ramdom class 
        }
        _PipeName = "_" + tmp.ToString();
      }
      return _PipeName;
    }

    /// <summary>
    /// Request a function call to UI class
    /// </summary>
    public void Request(string pipeName, object replyO)
    {
      // This key is built but never used. Matching below is by substring, so any registered key
      // that contains pipeName is called, for example "Details" matches
      // "Details.Update_STATISTIC_123".
      string serverPipeName = pipeName + AddInsAdapter.GetName();
      if (AddInsAdaptee.RequestTable != null)
      {
        foreach (DictionaryEntry dictionary in AddInsAdaptee.RequestTable)
        {
          if (dictionary.Key.ToString().Contains(pipeName))
          {
            DelegateMessage DelMessage = null;
            DelMessage = (DelegateMessage)dictionary.Value;
            if (DelMessage != null)
              DelMessage(replyO);
          }
        }
      }
    }

    public static string DETAIL_STATICTIC_UPDATE = "Details.Update_STATISTIC";

  };
  #endregion

  #region AddInsAdaptee
  public class AddInsAdaptee
  {
    /// <summary>
    /// This is a static table shared by every instance. Keys are pipeName plus the process suffix,
    /// and values are DelegateMessage.
    /// </summary>
    public static Hashtable RequestTable;
    string PipeSerName;

    /// <summary>
    /// Delegater class Registry used by global class
    /// </summary>
    public void RegisterMessageProc(string pipeName, DelegateMessage MessageProc)
    {

      try
      {
        string ServerPipeName = pipeName + AddInsAdapter.GetName();
        if (RequestTable == null)
        {
          RequestTable = new Hashtable();
        }
        // Registering a duplicate key throws, and the catch swallows it, so the first handler
        // stays.
        RequestTable.Add(ServerPipeName, MessageProc);
      }
      catch (Exception e)
      {
      }
    }

    public void RemoveMessageProc(string pipeName)
    {
      string ServerPipeName = pipeName + AddInsAdapter.GetName();
      // This throws if nothing has been registered yet, because the table is still null.
      RequestTable.Remove(ServerPipeName);
    }

  }
  #endregion
}
