using OSIsoft.PB.MDB2AFPath;
using Xunit;

namespace Tests.MDB2AFPath
{
    // Module-database paths translated with the migration data of the PI stand-in's PISRV1.
    public class TranslatorTests
    {
        [Fact]
        public void M1_TranslatesModulePathsAndReportsFailures()
        {
            Translator.ResetServerInfo();
            Assert.True(Translator.Translate(@"\\PISRV1\A\B|p;x", out string path, out string error));
            Assert.Equal(@"\\AFSRV1\Plant\A\B|p,x", path);
            Assert.Equal("", error);

            Assert.False(Translator.Translate(@"\\srv", out path, out error));
            Assert.Contains("does not start with a PI server name", error);

            Assert.False(Translator.Translate(@"\\NOSUCH\A", out path, out error));
            Assert.Equal("The PI server is not known.", error);
            // A server that failed is not asked again.
            Assert.False(Translator.Translate(@"\\NOSUCH\B", out path, out error));
            Assert.Contains("before", error);
        }
    }
}
