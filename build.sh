#!/usr/bin/env bash
# Installs what is missing (Debian's Mono, libgdiplus, Xvfb), builds every part and runs the tests
# under Mono inside Xvfb. Ends with the line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-complete libgdiplus xvfb xauth; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  sudo=""; [ "$(id -u)" = 0 ] || sudo="sudo"
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $need >/dev/null
fi
dotnet build All.slnx -c Release -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
export MONO_IOMAP=all
rm -f tests/results.xml
# One test at a time: WinForms under Mono lays out text through a library that is not thread-safe.
timeout 1200 xvfb-run -a mono "$runner" tests/bin/Release/Tests.dll -noshadow -noappdomain -parallel none -xml tests/results.xml || true
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse('tests/results.xml').getroot().find('assembly')
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
except Exception as e:
    print('0 passed, 1 failed'); sys.exit(1)
print(f'{passed} passed, {failed} failed')
sys.exit(1 if failed or not passed else 0)
PY
