#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb with the serial shim preloaded; prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build ElmeRel.slnx -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')
results=$(mktemp -d)
xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" \
  mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/ElmeRel.Tests/bin/Debug/net48/ElmeRel.Tests.dll -parallel none -noshadow -xml "$results/results.xml" "$@"
status=$?
passed=$(grep -o 'passed="[0-9]*"' "$results/results.xml" | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' "$results/results.xml" | head -1 | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed"
exit $status
