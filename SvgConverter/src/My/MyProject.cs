using System.IO;

namespace SvgConverter.My
{
    /// <summary>The parts of VB's My namespace the converter reads: the folder of its assembly.</summary>
    internal static class MyProject
    {
        internal static class Application
        {
            internal static class Info
            {
                internal static string DirectoryPath => Path.GetDirectoryName(typeof(MyProject).Assembly.Location);
            }
        }
    }
}
