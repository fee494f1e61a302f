#!/usr/bin/env bash
# Builds the whole solution, then runs the xunit tests under Mono and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build CalneLia.sln -nologo -v:q -clp:NoSummary -m > build.log 2>&1
rc=$?
grep -E " error |: error " build.log | sort -u | head -50
[ $rc -eq 0 ] || { echo "build failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rm -f tests/results.xml
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -xml tests/results.xml > tests/run.log 2>&1
rc=$?
tail -30 tests/run.log
python3 - <<'PY'
import xml.etree.ElementTree as ET, sys
try:
    a = ET.parse("tests/results.xml").getroot().find("assembly")
    print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
except Exception as e:
    print("0 passed, 1 failed"); sys.exit(1)
PY
[ $rc -eq 0 ]
