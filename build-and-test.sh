#!/usr/bin/env bash
# Builds the whole solution, then runs the xunit tests under Mono and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build CalneLia.sln -nologo -v:q -clp:NoSummary -m > build.log 2>&1
rc=$?
grep -E " error |: error " build.log | sort -u | head -50
[ $rc -eq 0 ] || { echo "build failed"; exit 1; }
# Stand-in MongoDB server for the contacts module (CalneLia.Service.MongoDB), on 127.0.0.1:27017 while the tests run.
mono stubs/MongoServer/bin/Debug/net48/MongoServer.exe 27017 > stubs/MongoServer/bin/mongoserver.log 2>&1 &
mongo_pid=$!
# Azurite, the blob server of the shared-accounting tests (installed by .ci/run), on 127.0.0.1:10000.
az_pid=
if [ -x /opt/azurite/node_modules/.bin/azurite-blob ]; then
  mkdir -p /tmp/azurite-data
  /opt/azurite/node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --location /tmp/azurite-data \
    --skipApiVersionCheck --loose --disableTelemetry > tests/azurite.log 2>&1 &
  az_pid=$!
fi
trap 'kill $mongo_pid $az_pid 2>/dev/null' EXIT
for i in $(seq 50); do grep -q listening stubs/MongoServer/bin/mongoserver.log 2>/dev/null && break; sleep 0.2; done
for i in $(seq 50); do [ -z "$az_pid" ] && break; (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null && break; sleep 0.2; done
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rm -f tests/results.xml
# Bounded, so that a test left waiting on a window nobody answers ends the run, naming that test.
xvfb-run -a timeout 2700 mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -verbose -xml tests/results.xml > tests/run.log 2>&1
rc=$?
grep -vE "\[(STARTING|FINISHED)\]" tests/run.log | tail -30
[ $rc -eq 124 ] && echo "timed out in: $(grep -oP '^\s+\K.*(?= \[STARTING\])' tests/run.log | tail -1)"
python3 - <<'PY'
import xml.etree.ElementTree as ET, sys
try:
    a = ET.parse("tests/results.xml").getroot().find("assembly")
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
except Exception as e:
    print("0 passed, 1 failed"); sys.exit(1)
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
# The results file decides (Mono may crash on exit after the runner has written it; rc=$rc).
