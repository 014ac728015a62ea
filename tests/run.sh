#!/usr/bin/env bash
# The README's test command: builds the stand-ins' pty shim and the solution, then runs every test
# under Xvfb and ends with the plain line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -O2 -o stubs/PtyShim/libptyshim.so stubs/PtyShim/ptyshim.c -ldl || exit 1
dotnet build A5.slnx -v q -nologo || exit 1
export LD_PRELOAD="$PWD/stubs/PtyShim/libptyshim.so"
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test A5.slnx --no-build -nologo 2>&1 | tee /tmp/a5-test.log
rc=${PIPESTATUS[0]}
passed=$(grep -oE 'Passed: +[0-9]+' /tmp/a5-test.log | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: +[0-9]+' /tmp/a5-test.log | awk '{s+=$2} END {print s+0}')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$rc" -eq 0 ] && [ "${failed:-0}" -eq 0 ] && [ "${passed:-0}" -gt 0 ]
