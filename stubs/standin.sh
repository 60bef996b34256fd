#!/bin/bash
# Runs the instrument stand-in (stubs/InstrumentStandIn) behind a pseudo-terminal, so the program
# can open it as the serial port ${STANDIN_PORT:-/dev/ttyUSB0}. All arguments go to the stand-in.
# Runs in the foreground until stopped. Example:
#   bash stubs/standin.sh --protocol 0 --unit 1 --unit 2 --state /tmp/standin
set -e
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/InstrumentStandIn/bin/Debug/net48/InstrumentStandIn.exe"
if [ ! -f "$exe" ]; then
    dotnet build "$here/InstrumentStandIn/InstrumentStandIn.csproj" -c Debug
fi
# socat treats ':' and ',' in the EXEC command as separators, so they are escaped.
args=""
for a in "$@"; do
    a="${a//\\/\\\\}"
    a="${a//:/\\:}"
    a="${a//,/\\,}"
    args="$args $a"
done
exec socat PTY,link="${STANDIN_PORT:-/dev/ttyUSB0}",raw,echo=0 EXEC:"mono $exe$args"
