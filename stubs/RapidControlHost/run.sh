#!/usr/bin/env bash
# Starts the RapidControl host stand-in (Program.cs) with the A5 stand-in (stubs/A5Device) on PORT:
# builds both and the pty shim, starts the A5 stand-in, waits for it, runs the host (its standard
# input stays this script's: one host action a line), and stops the A5 stand-in when the host ends.
# usage: stubs/RapidControlHost/run.sh [--port /tmp/a5port] [host options: --not-revx, --config DIR]
set -uo pipefail
cd "$(dirname "$0")/../.."
port=/tmp/a5port
args=()
while [ $# -gt 0 ]; do
  if [ "$1" = "--port" ] && [ $# -gt 1 ]; then port=$2; shift 2; else args+=("$1"); shift; fi
done
gcc -shared -fPIC -O2 -o stubs/PtyShim/libptyshim.so stubs/PtyShim/ptyshim.c -ldl || exit 1
for p in stubs/A5Device/A5Device.csproj stubs/RapidControlHost/RapidControlHost.csproj; do
  dotnet build "$p" -v q -nologo >/tmp/rapidcontrolhost-build.log 2>&1 || { grep -E "error" /tmp/rapidcontrolhost-build.log; exit 1; }
done

log=$(mktemp /tmp/a5device-XXXX.log)
fifo=$(mktemp -u /tmp/a5device-XXXX.in); mkfifo "$fifo"
# The A5 stand-in ends at the end of its input: this script holds that open until the host is done.
mono stubs/A5Device/bin/Debug/net48/A5Device.exe --port "$port" --agilent-port 0 <"$fifo" >"$log" 2>&1 &
device=$!
exec 3>"$fifo"
for _ in $(seq 100); do grep -q "^A5 stand-in on " "$log" && break; sleep 0.2; done
grep -q "^A5 stand-in on " "$log" || { cat "$log"; exec 3>&-; rm -f "$fifo"; exit 1; }
grep "^A5 stand-in on " "$log"

LD_PRELOAD="$PWD/stubs/PtyShim/libptyshim.so" mono stubs/RapidControlHost/bin/Debug/net48/RapidControlHost.exe --port "$port" "${args[@]}"
rc=$?
echo quit >&3; exec 3>&-
wait "$device" 2>/dev/null
rm -f "$fifo"
exit $rc
