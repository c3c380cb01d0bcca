#!/bin/bash
# Starts ServoConfig against the drive stand-in (DriveStub.cs) on a pty that socat links under /dev.
# Usage: stubs/start.sh [--port /dev/ttyUSB0] [--addr 1] [command ...]
# With a command (the test runner, say), it runs that instead of the program; SERVO_PORT names the port.
set -e
cd "$(dirname "$0")/.."
PORT=/dev/ttyUSB0
ADDR=1
while [ "${1#--}" != "$1" ]; do
  case "$1" in
    --port) PORT=$2 ;;
    --addr) ADDR=$2 ;;
  esac
  shift 2
done
mkdir -p stubs/bin
[ stubs/bin/ptyserial.so -nt stubs/ptyserial.c ] || gcc -shared -fPIC -o stubs/bin/ptyserial.so stubs/ptyserial.c -ldl
[ stubs/bin/DriveStub.exe -nt stubs/DriveStub.cs ] || mcs -out:stubs/bin/DriveStub.exe stubs/DriveStub.cs
[ -f src/bin/Debug/net48/ServoConfig.exe ] || dotnet build src
socat pty,raw,echo=0,link=$PORT EXEC:"mono stubs/bin/DriveStub.exe $ADDR" &
SOCAT=$!
trap 'kill $SOCAT 2>/dev/null' EXIT
while [ ! -e $PORT ]; do sleep 0.1; done
export SERVO_PORT=$PORT
[ $# -gt 0 ] || set -- mono src/bin/Debug/net48/ServoConfig.exe
LD_PRELOAD=$PWD/stubs/bin/ptyserial.so "$@"
