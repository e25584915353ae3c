// Stand-in for the batch search library (a COM server of the host's maker): only the names the project uses.
namespace OSIsoft.PIBatchSearch
{
    public interface SearchCriteria
    {
    }
}
