#!/usr/bin/env bash
# Runs the program against the stand-in sensor (see the README's "Stand-ins" section); build first
# (dotnet build of src/ and stubs/).
# socat makes a pty pair: the program's end is /dev/ttyUSB0 (listed by Mono's SerialPort.GetPortNames),
# the sensor (stubs/Sensor) sits on the other end. The program runs through stubs/SerialEvents with
# stubs/bin/ptyshim.so preloaded. Env: SENSOR=0 = pty only, no sensor process; extra args go to the
# program. Needs a display (e.g. run under xvfb-run).
set -u
root=$(cd "$(dirname "$0")/.." && pwd)   # the program runs in the caller's folder (its settings and dumps go there)
PORT=/dev/ttyUSB0
FAR=$(mktemp -u /tmp/sensorpty.XXXXXX)
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null' EXIT
socat pty,raw,echo=0,link=$PORT pty,raw,echo=0,link=$FAR & pids+=($!)
for i in $(seq 50); do [ -e $PORT ] && [ -e $FAR ] && break; sleep 0.1; done
[ -e $PORT ] && [ -e $FAR ] || { echo "start.sh: socat made no pty pair" >&2; exit 1; }
if [ "${SENSOR:-1}" != 0 ]; then
  mono $root/stubs/Sensor/bin/Debug/net48/Sensor.exe $FAR $root/stubs/Sensor/profile.csv $root/stubs/Sensor/memory.txt & pids+=($!)
fi
LD_PRELOAD=$root/stubs/bin/ptyshim.so mono $root/stubs/SerialEvents/bin/Debug/net48/SerialEvents.exe $root/src/bin/Debug/net48/ElmeRel.exe "$@"
