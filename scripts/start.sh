#!/usr/bin/env bash
# Starts the program under Mono against the shop's database (made by setup.sh on first use and
# kept). The working folder, which holds settings.ini and defaults.xml, is NORTATRA_HOME
# (default ~/nortatra). Without a display it runs on a virtual one (Xvfb).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
bash "$here/setup.sh"
home=${NORTATRA_HOME:-$HOME/nortatra}
mkdir -p "$home"
cd "$home"
export MONO_IOMAP=all
exe="$here/../nortatra.frontend/bin/Debug/nortatra.frontend.exe"
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$exe"
else
  exec xvfb-run -a -s "-screen 0 1366x768x24" mono "$exe"
fi
