#!/usr/bin/env bash
# Starts the program against the DTU stand-in (stubs/dtu) on a pseudo-terminal pair made by
# socat, and stops the pair and the device when the program exits.
#   DTU_PORT  the program's end of the pair (default /dev/ttyUSB9, a name the port list shows)
#   DTU_RUN   the working folder (default ./run), also the program's home: its settings files,
#             device.log and image.bin, the firmware the stand-in received
set -e
cd "$(dirname "$0")"
here=$PWD
port=${DTU_PORT:-/dev/ttyUSB9}
run=${DTU_RUN:-$here/run}
exe=src/bin/Debug/net48/DTU_win7_debugger.exe
dtu=stubs/dtu/bin/Debug/net48/dtu.exe
if [ ! -f $exe ] || [ ! -f $dtu ] || [ -n "$(find src stubs -newer $exe -type f -not -path '*/bin/*' -not -path '*/obj/*' -not -name '*.so' | head -1)" ]; then
    dotnet build src/DTU_win7_debugger.csproj -v q -nologo
    dotnet build stubs/dtu/dtu.csproj -v q -nologo
fi
[ -f stubs/ptyline/ptyline.so ] || gcc -shared -fPIC -O2 -o stubs/ptyline/ptyline.so stubs/ptyline/ptyline.c -ldl
mkdir -p "$run"
rm -f "$run/device-end"
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$run/device-end" 2>"$run/socat.log" &
pids=$!
trap 'kill $pids 2>/dev/null' EXIT
for i in $(seq 50); do [ -e "$run/device-end" ] && break; sleep 0.1; done
mono $dtu "$run/device-end" stubs/dtu/device.at "$run/image.bin" > "$run/device.log" 2>&1 &
pids="$pids $!"
cd "$run"
# Mono's file dialogs open in $HOME/Desktop and refuse to save where it is missing.
mkdir -p "$run/Desktop"
prog=(env HOME="$run" LD_PRELOAD="$here/stubs/ptyline/ptyline.so" mono "$here/$exe")
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 1280x1024x24" "${prog[@]}"
else
    "${prog[@]}"
fi
