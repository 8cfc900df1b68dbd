#!/usr/bin/env bash
# Starts the API stand-in (stubs/ApiServer) on 127.0.0.1:5080 and runs the console host against
# it, with standard input passed through: ./run.sh, or ./run.sh < examples/ConsoleHost/sample.txt
set -euo pipefail
cd "$(dirname "$0")"

API_URL="http://127.0.0.1:5080"
if curl -s -o /dev/null "$API_URL/"; then
    echo "Something already answers at $API_URL: stop it first." >&2
    exit 1
fi
SERVER_LOG="$(mktemp)"

dotnet build stubs/ApiServer -nologo -v quiet >&2
dotnet build examples/ConsoleHost -nologo -v quiet >&2

# The server runs in its own process group, so stopping it also stops the app that dotnet run started.
setsid dotnet run --no-build --project stubs/ApiServer -- --urls "$API_URL" >"$SERVER_LOG" 2>&1 &
SERVER_PID=$!
stop_server() {
    kill -- -"$SERVER_PID" 2>/dev/null || true
    while kill -0 -- -"$SERVER_PID" 2>/dev/null; do sleep 0.2; done
    rm -f "$SERVER_LOG"
}
trap stop_server EXIT

until curl -s -o /dev/null "$API_URL/"; do
    if ! kill -0 "$SERVER_PID" 2>/dev/null; then
        cat "$SERVER_LOG" >&2
        exit 1
    fi
    sleep 0.5
done

dotnet examples/ConsoleHost/bin/Debug/net10.0/ObvoTix.ConsoleHost.dll "$API_URL"
