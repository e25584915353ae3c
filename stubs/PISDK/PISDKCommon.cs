// Part of the PI data stand-in: the PI SDK's common library, as far as the project names it.
namespace PISDKCommon
{
    public interface PIGlobalRestorer
    {
    }
}
