/*
 * Exercises the utility classes through their public calls: AppSettings saving, reloading and
 * recovering a per-name settings file, INI reading one key across several files and the registry,
 * time evaluation by SDKTimeEval and the relative-time combo box, and the add-in message channel
 * between AddInsAdapter and AddInsAdaptee. The settings and INI tests build their names from a new
 * GUID and remove the file, folder or registry key they made in a finally block, so one run never
 * reads another's leftovers.
 */
using System;
using System.IO;
using Microsoft.Win32;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.AddInCom;
using OSIsoft.PB.Utilities.Controls;
using Xunit;

namespace Tests.Utilities
{
    public class AppSettingsTests
    {
        [Fact]
        public void ValuesAndListsSurviveASaveAndACorruptFileIsReplaced()
        {
            // A GUID in the name gives each run its own settings file, so the reload below can
            // only see values written here.
            string name = "Tests." + Guid.NewGuid().ToString("N") + ".dll";
            var settings = new AppSettings(name);
            try
            {
                // With an empty section, a second write to the same key replaces the first, as the
                // check for "140" shows; with an empty key under "History", each write adds a list
                // entry and keeps their order.
                settings.SetSettingValue("", "DockedWidth", "120");
                settings.SetSettingValue("", "DockedWidth", "140");
                settings.SetSettingValue("History", "", "a.pdi");
                settings.SetSettingValue("History", "", "b.pdi");
                Assert.True(settings.Save());

                // A new instance with the same name reads the saved file from disk, so these
                // checks prove the values survived Save.
                var reloaded = new AppSettings(name);
                // The lowercase key still finds "DockedWidth", so key lookup ignores case; "0"
                // would come back only if the key were missing.
                Assert.Equal("140", reloaded.GetSetting("dockedwidth", "0"));
                Assert.Equal(new object[] { "a.pdi", "b.pdi" }, reloaded.GetSettings("History").ToArray());
                reloaded.DeleteSettingsTree("History");
                Assert.Empty(reloaded.GetSettings("History"));

                // Truncated XML: a new instance must not throw on it and GetSetting falls back to
                // the given default.
                File.WriteAllText(settings.FilePath, "<configuration><appSettings>");
                Assert.Equal("none", new AppSettings(name).GetSetting("DockedWidth", "none"));
            }
            finally
            {
                // FilePath of the first instance serves for all of them, because they share the
                // same name.
                File.Delete(settings.FilePath);
            }
        }
    }

    public class INITests
    {
        [Fact]
        public void TheRegistryOverridesTheFilesWhichAreReadInOrder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string user = Path.Combine(dir, "user.ini"), shared = Path.Combine(dir, "shared.ini");
            string section = "Test" + Guid.NewGuid().ToString("N");
            // The value under this machine key, named after the test's section, is read by
            // ReadINIFiles for that section; creating it needs write access to HKEY_LOCAL_MACHINE.
            string key = @"Software\PISystem\PI - ProcessBook\Security\" + section;
            try
            {
                File.WriteAllText(shared, "[" + section + "]\r\nStart Time=*-2h\r\nEnd Time=*\r\nLocked=off\r\n");
                Assert.True(INI.SetINIString(section, "Start Time", "*-4h", user));
                // User file first: its "*-4h" wins over the shared "*-2h", "End Time" exists only
                // in the shared file so the search falls through to it, and "Missing" gives the
                // default "x".
                string[] files = { user, shared };
                Assert.Equal("*-4h", INI.ReadINIFiles(section, "Start Time", "x", files));
                Assert.Equal("*", INI.ReadINIFiles(section, "End Time", "x", files));
                Assert.Equal("x", INI.ReadINIFiles(section, "Missing", "x", files));

                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                    k.SetValue("Locked", "on");
                // The shared file says "off", but the registry value "on" takes precedence over
                // both files.
                Assert.Equal("on", INI.ReadINIFiles(section, "Locked", "x", files));
            }
            finally
            {
                // With false, no exception is thrown when the key was never created because the
                // test failed earlier.
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
                Directory.Delete(dir, true);
            }
        }
    }

    public class TimeEntryTests
    {
        [Fact]
        public void APairOfPITimesIsEvaluatedAndABadEntryRefused()
        {
            var eval = new SDKTimeEval();
            // The cast picks the overload that takes an IClockSource.
            eval.Initialize((PITimeServer.IClockSource)null);
            Assert.True(eval.EvalBeginAndEndTimes("*-8h", "*", out double start, out double end, null));
            // Results are in seconds: eight hours is 28800, compared to three decimal places.
            Assert.Equal(8 * 3600, end - start, 3);

            using (var box = new PiRelativeTimeComboBox())
            {
                TimeSpan span = TimeSpan.Zero;
                box.Text = "*-1h";
                // "*-1h" gives a positive span of about sixty minutes; the range allows a small
                // drift.
                Assert.True(box.GetValue(ref span));
                Assert.InRange(span.TotalMinutes, 59.9, 60.1);
                box.Text = "not a time";
                Assert.False(box.IsValid());
            }
        }
    }

    public class AddInComTests
    {
        [Fact]
        public void ARequestReachesTheRegisteredHandlerUntilItIsRemoved()
        {
            object reply = null;
            var adaptee = new AddInsAdaptee();
            adaptee.RegisterMessageProc(AddInsAdapter.DETAIL_STATICTIC_UPDATE, r => reply = r);
            // A fresh adapter still reaches the handler registered on a separate adaptee instance.
            new AddInsAdapter().Request(AddInsAdapter.DETAIL_STATICTIC_UPDATE, "1");
            Assert.Equal("1", reply);

            adaptee.RemoveMessageProc(AddInsAdapter.DETAIL_STATICTIC_UPDATE);
            reply = null;
            // After removal the request finds no handler, throws nothing, and reply stays null.
            new AddInsAdapter().Request(AddInsAdapter.DETAIL_STATICTIC_UPDATE, "0");
            Assert.Null(reply);
        }
    }
}
