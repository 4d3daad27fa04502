#!/usr/bin/env bash
# The test command: installs and builds (setup.sh), makes the template database the tests copy
# before each test, then runs the xunit tests under Mono and Xvfb, one at a time.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
source "$here/setup.sh"
make_db nortatra_test_tpl
cd "$here/../tests"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
status=0
xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" bin/nortatra.Tests.dll -parallel none -noshadow -xml bin/results.xml || status=$?
# The closing line CI reads.
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("bin/results.xml").getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
