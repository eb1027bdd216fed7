#!/bin/bash
# Builds, then checks the three jobs under Xvfb (-noreset: relaunches reconnect).
[ "$XVFB" ] || XVFB=1 exec xvfb-run -a -s "-ac -noreset" bash "$0"
cd "$(dirname "$0")/.." && dotnet build -v q >/dev/null || exit 1
passed=0 failed=0
check() { if "$@" >/dev/null; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "failed: $*"; fi; }
mono bin/Debug/net48/Program.exe & pid=$!
check timeout 20 xdotool search --sync --name "^TuningWin11 GUI$"
kill $pid
copy=$(mktemp -d) && chmod 755 "$copy" && cp bin/Debug/net48/* "$copy"
set -m
timeout 20 setpriv --reuid=nobody --regid=nogroup --clear-groups mono "$copy/Program.exe" & group=$!
check wait $group
check pgrep -g $group -f "$copy/Program.exe"
kill -9 -- -$group
log=${TMPDIR:-/tmp}/startup-error.log
rm -f "$log"
DISPLAY= timeout 20 mono bin/Debug/net48/Program.exe 2>/dev/null
check grep -q "Could not open display" "$log"
rm -rf "$copy"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
