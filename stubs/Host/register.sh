#!/bin/sh
# Registers the messenger and analytics stand-ins in Mono's registry, as their installers do on Windows, so that the
# notifications add-in makes its panes:
#   HKCU\Software\IM Providers\Communicator   UpAndRunning = 2 (the messenger runs; another value: it does not)
#   HKLM\SOFTWARE\PISystem\Analytics          CurrentInstallationPath = the folder of Host.exe, where the analytics
#                                             stand-in OSIsoft.PIAnalytics.SDK.dll lies
# Usage: sh register.sh [folder of Host.exe, default: the current folder] [UpAndRunning, default: 2]
dir=$(cd "${1:-.}" && pwd)/
exec csharp -e "
var im = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\IM Providers\Communicator\");
im.SetValue(\"UpAndRunning\", ${2:-2});
im.Close();
var an = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\PISystem\Analytics\");
an.SetValue(\"CurrentInstallationPath\", \"$dir\");
an.Close();"
