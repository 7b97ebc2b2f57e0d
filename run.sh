#!/usr/bin/env bash
# Starts the gateway stand-in on 127.0.0.1 and the app on the device stand-in, pointed at it
# (QUATELOR_SERVER). Type the device's commands (tap, type, back, menu, intent, quit) on stdin.
set -e
cd "$(dirname "$0")"
PORT="${PORT:-5080}"
# The phone and the gateway run on one clock, that of a phone in Vietnam.
export TZ=Asia/Ho_Chi_Minh
dotnet build QuateLor.sln -v q -nologo >/dev/null
dotnet stubs/Gateway/bin/Debug/net10.0/Gateway.dll --urls "http://127.0.0.1:$PORT" >/dev/null &
GATEWAY=$!
trap 'kill $GATEWAY 2>/dev/null' EXIT
sleep 2
QUATELOR_SERVER="http://127.0.0.1:$PORT" dotnet stubs/AndroidDevice/bin/Debug/net10.0/AndroidDevice.dll "$@"
