#!/usr/bin/env bash
# Installs what is missing (Debian's Mono, libgdiplus, Xvfb, and MariaDB with its ODBC driver),
# starts the database server with the sample data source, builds every part and runs the tests
# under Mono inside Xvfb. Ends with the line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
need=""
sudo=""; [ "$(id -u)" = 0 ] || sudo="sudo"
for p in mono-complete libgdiplus xvfb xauth mariadb-server odbc-mariadb unixodbc; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $need >/dev/null
fi
# The ODBC data source "svgsample" of the converter's sample display: the MariaDB database
# svgsample with the table readings, read by the user svguser (password svgpass).
if ! $sudo mysqladmin ping >/dev/null 2>&1; then
  $sudo service mariadb start >/dev/null 2>&1 || ($sudo mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 30); do $sudo mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
$sudo mysql -e "CREATE DATABASE IF NOT EXISTS svgsample;
  CREATE TABLE IF NOT EXISTS svgsample.readings (ts DATETIME, flow DOUBLE, unit VARCHAR(20));
  INSERT INTO svgsample.readings SELECT NOW(), 12.5, 'R1' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM svgsample.readings);
  CREATE USER IF NOT EXISTS 'svguser'@'localhost' IDENTIFIED BY 'svgpass';
  GRANT SELECT ON svgsample.* TO 'svguser'@'localhost';"
grep -q '^\[svgsample\]' /etc/odbc.ini 2>/dev/null || printf '[svgsample]\nDriver=MariaDB Unicode\nServer=localhost\nDatabase=svgsample\nUser=svguser\n' | $sudo tee -a /etc/odbc.ini >/dev/null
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
