namespace Extensibility {
    /// <summary>
    ///Represents values that indicate how an add-in was loaded, and whether it should display any
    ///respective user interface.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Tlbimp", "17.0.1404.1")]
    [System.Runtime.InteropServices.GuidAttribute("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
    public enum ext_ConnectMode {
        
        /// <summary>Add-in was completely and successfully loaded.</summary>
        ext_cm_AfterStartup = 0,
        
        /// <summary>Add-in was loaded at startup.</summary>
        ext_cm_Startup = 1,
        
        /// <summary>Add-in was loaded when the host application requested it directly.</summary>
        ext_cm_External = 2,
        
        ext_cm_CommandLine = 3,
        
        /// <summary>Add-in was loaded by way of a .sln file and therefore should not display any user interface.</summary>
        ext_cm_Solution = 4,
        
        /// <summary>Add-in was loaded from the Add-Ins dialog and therefore should display any user interface.</summary>
        ext_cm_UISetup = 5,
    }
}
