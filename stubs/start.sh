#!/usr/bin/env bash
# Starts SelroLor with a pump stand-in on its cable: a socat pty pair stands for the cable, the
# stand-in answers on one end, and FTD2XX_PORTS hands the other end to the program. PUMP holds the
# stand-in's options (--fw VERSION, --calsafen, --error N); the arguments go to SelroLor. The
# helpers end when the window closes.
cd "$(dirname "$0")/.." || exit 1
dir=$(mktemp -d)
export LD_PRELOAD=$PWD/stubs/ptyshim/libptyshim.so
socat pty,raw,echo=0,link="$dir/pump" pty,raw,echo=0,link="$dir/cable" &
socat_pid=$!
while [ ! -e "$dir/pump" ] || [ ! -e "$dir/cable" ]; do sleep 0.1; done
# shellcheck disable=SC2086
mono stubs/PumpStandIn/bin/Debug/net48/PumpStandIn.exe "$dir/pump" $PUMP &
pump_pid=$!
trap 'kill $pump_pid $socat_pid 2>/dev/null; rm -rf "$dir"' EXIT
FTD2XX_PORTS=$dir/cable mono src/SelroLor/bin/Debug/net48/SelroLor.exe "$@"
