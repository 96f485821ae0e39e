#!/usr/bin/env bash
# Builds everything and runs the tests under Mono, with the unit stand-in's registry in a
# temporary folder. Needs a display (xvfb-run -a bash tests/run.sh).
set -eo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -O2 -o stubs/ptyshim.so stubs/ptyshim.c -ldl
dotnet build Gemini.sln
export MONO_IOMAP=all MONO_REGISTRY_PATH="$(mktemp -d)" LD_PRELOAD="$PWD/stubs/ptyshim.so"
set +e
dotnet test tests/Gemini.Tests/Gemini.Tests.csproj --no-build 2>&1 | tee /tmp/gemini-tests.log
rc=${PIPESTATUS[0]}
set -e
counts=$(grep -Eo 'Failed: +[0-9]+, Passed: +[0-9]+' /tmp/gemini-tests.log | tail -1)
[ -n "$counts" ] && echo "$(echo "$counts" | grep -Eo '[0-9]+' | tail -1) passed, $(echo "$counts" | grep -Eo '[0-9]+' | head -1) failed"
exit $rc
