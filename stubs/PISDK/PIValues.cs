// Part of the PI data stand-in (stands in for the PI SDK's COM library, which no registry serves).
namespace PISDK
{
    using System.Collections;

    /// <summary>A list of archived or snapshot values.</summary>
    public interface PIValues : IEnumerable
    {
    }

    /// <summary>A value with its time stamp.</summary>
    public interface PIValue
    {
    }
}
