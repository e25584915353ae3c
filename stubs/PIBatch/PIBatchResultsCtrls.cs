// Stand-in for the batch results control library (a COM server of the host's maker): only the names the project uses.
namespace OSIsoft.PIBatchResultsCtrls
{
    public interface ResultItem
    {
    }

    public interface ResultItems
    {
    }

    public interface Column
    {
    }

    public interface Columns
    {
    }

    public enum pibvResultsSelectionType
    {
    }

    public enum pibvChangedResultItemElement
    {
    }

    public enum pibvChangedColumnElement
    {
    }
}
