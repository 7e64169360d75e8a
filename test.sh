#!/bin/sh
# Builds the library, its tests and the example, then runs the tests under Mono on Xvfb with a
# 40-pixel bottom panel stood in for by the root window's work area.
set -e
cd "$(dirname "$0")"
dotnet build tests
dotnet build example
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a -s "-screen 0 1024x768x24 -noreset -extension RANDR" sh -c '
xprop -root -f _NET_CURRENT_DESKTOP 32c -set _NET_CURRENT_DESKTOP 0
xprop -root -f _NET_WORKAREA 32c -set _NET_WORKAREA 0,0,1024,728
mono "$0" tests/bin/Debug/net48/FreeHand.Tests.dll' "$runner"
