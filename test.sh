#!/usr/bin/env bash
# Builds the three parts, the device stand-in and the tests, then runs the tests under Xvfb with mono.
set -euo pipefail
cd "$(dirname "$0")"
export FONTCONFIG_FILE="$PWD/fonts.conf"
dotnet build Suite.slnx -c Release -nologo -v q
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
mkdir -p TestResults
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Release/net48/Tests.dll -noappdomain -xml TestResults/results.xml "$@"
