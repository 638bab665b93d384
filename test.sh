#!/bin/sh
# Builds the libraries and their tests, then runs the tests under Mono inside a virtual display.
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -v q -nologo
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
