#!/usr/bin/env bash
# Builds everything and runs the tests: the real program under Xvfb, its port open on the DTU
# stand-in (stubs/dtu) on a pseudo-terminal pair. Exits non-zero on a failed build or test.
set -e
cd "$(dirname "$0")"
here=$PWD
for p in src/DTU_win7_debugger.csproj stubs/dtu/dtu.csproj tests/DTU.Tests/DTU.Tests.csproj; do
    dotnet build $p -nologo -v q
done
gcc -shared -fPIC -O2 -o stubs/ptyline/ptyline.so stubs/ptyline/ptyline.c -ldl
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner=$(ls "$packages"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
run=$(mktemp -d)
export DTU_PORT=${DTU_TEST_PORT:-/dev/ttyUSB8} DTU_IMAGE=$run/image.bin DTU_RUN=$run
socat pty,raw,echo=0,link="$DTU_PORT" pty,raw,echo=0,link="$run/device-end" 2>"$run/socat.log" &
pids=$!
trap 'kill $pids 2>/dev/null; cp "$run/device.log" /tmp/dtu-test-device.log 2>/dev/null; rm -rf "$run"' EXIT
for i in $(seq 50); do [ -e "$run/device-end" ] && break; sleep 0.1; done
mono stubs/dtu/bin/Debug/net48/dtu.exe "$run/device-end" stubs/dtu/device.at "$DTU_IMAGE" > "$run/device.log" 2>&1 &
pids="$pids $!"
cd "$run"
set +e
# Mono's file dialogs open in $HOME/Desktop: a fresh home for the run.
mkdir -p "$run/Desktop"
xvfb-run -a -s "-screen 0 1280x1024x24" env HOME="$run" LD_PRELOAD="$here/stubs/ptyline/ptyline.so" \
    mono "$runner" "$here/tests/DTU.Tests/bin/Debug/net48/DTU.Tests.dll" -noappdomain -parallel none "$@" 2>&1 | tee "$run/xunit.log"
set -e
# Judged by the runner's summary: Mono may report a GDI+ fault while the process ends.
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$run/xunit.log" | tail -1)
read total errors failed skipped <<< "$(echo "$summary" | grep -o '[0-9]*' | tr '\n' ' ')"
passed=$((${total:-0} - ${errors:-0} - ${failed:-0} - ${skipped:-0}))
bad=$((${failed:-0} + ${errors:-0}))
[ $passed -gt 0 ] || [ $bad -gt 0 ] || bad=1
[ $bad -eq 0 ] || { echo "--- device log (tail)"; tail -40 "$run/device.log"; }
echo "$passed passed, $bad failed"
[ $bad -eq 0 ]
