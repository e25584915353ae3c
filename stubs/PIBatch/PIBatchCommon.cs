// Stand-in for the batch view's common type library (a COM server of the host's maker): only the names the project uses.
namespace OSIsoft.PIBatchCommon
{
    /// <summary>Which result items an export takes.</summary>
    public enum pibvResultItemExportContent
    {
        pibrExportSubset_Visible,
    }

    /// <summary>The form of a result list export.</summary>
    public enum pibvResultsExportType
    {
        pibrExportTypeAll,
    }
}
