#!/usr/bin/env bash
# Builds everything and runs all tests: bash tests/run.sh
# The tests run under Mono with a throw-away HOME (the program's user folder, the iTunes library
# list and the certificate store the video site stand-in is trusted in), under Xvfb when no
# DISPLAY is set.
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$top/tests/tests.csproj" -nologo -v q
home=$(mktemp -d)
trap 'rm -rf "$home"' EXIT
run=(env HOME="$home" DOTNET_CLI_HOME="$HOME" NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}" MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled
     dotnet test "$top/tests/tests.csproj" --no-build -nologo "$@")
if [ -z "${DISPLAY:-}" ]; then
  run=(xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}")
fi
set +e
"${run[@]}" | tee "$home/test.log"
rc=${PIPESTATUS[0]}
set -e
# the plain closing line: N passed, N failed
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$home/test.log"
exit "$rc"
