#!/bin/bash
# ./run.sh test                          builds everything and runs the tests
# ./run.sh start [super] [FRD1600] [N]   starts the cable, the device stand-in (FRD400_TYPE N) and FRD_PC
set -e
cd "$(dirname "$0")"
mkdir -p build
gcc -shared -fPIC -O2 -o build/pty_ioctl.so stubs/cable/pty_ioctl.c -ldl
export LD_PRELOAD="$PWD/build/pty_ioctl.so"
case "$1" in
test)
    dotnet build tests/FRD_PC.Tests
    xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/FRD_PC.Tests --no-build
    ;;
start)
    shift
    dotnet build src/FRD_PC
    dotnet build stubs/Device
    super=""; model="FRD400"; type=""
    for a in "$@"; do
        case "$a" in
        super) super="super" ;;
        FRD1600) model="FRD1600" ;;
        [0-2]) type="$a" ;;
        esac
    done
    [ -n "$type" ] || { [ "$model" = FRD1600 ] && type=0 || type=2; }
    rm -f build/ttyFRD_PC build/ttyFRD_Device
    socat pty,raw,echo=0,link=build/ttyFRD_PC pty,raw,echo=0,link=build/ttyFRD_Device &
    trap 'kill $(jobs -p) 2>/dev/null' EXIT
    while [ ! -e build/ttyFRD_Device ]; do sleep 0.1; done
    mono stubs/Device/bin/Debug/net48/FRD_Device.exe build/ttyFRD_Device stubs/Device/logs.txt "$model" "$type" &
    echo "Port for FRD_PC: $PWD/build/ttyFRD_PC"
    mono src/FRD_PC/bin/Debug/net48/FRD_PC.exe $super
    ;;
esac
