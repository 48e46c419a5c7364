#!/usr/bin/env bash
# Builds the exe, the stand-ins and the tests, then runs the tests under mono on an Xvfb display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/demo2.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
export XDG_CONFIG_HOME=$(mktemp -d)
# A default font that measures like the designer's, so Mono scales no window.
export FONTCONFIG_FILE=$PWD/fonts.conf
results=$(mktemp)
status=0
# openbox, a window manager, lets a window be minimised on the bare X display.
xvfb-run -a -s "-screen 0 1400x900x24" bash -c 'openbox >/dev/null 2>&1 & sleep 1
  mono "$1/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/demo2.Tests.dll \
    -noshadow -noappdomain -parallel none -xml "$2"' - "$packages" "$results" || status=$?
# The results decide: Mono's finalizers can still fail on windows' leftovers as the runner ends.
python3 -c "import sys, xml.etree.ElementTree as t; a = t.parse(sys.argv[1]).find('assembly')
failed = int(a.get('failed')) + int(a.get('errors')); print(a.get('passed'), 'passed,', failed, 'failed')
sys.exit(1 if failed or int(a.get('passed')) == 0 else 0)" "$results" || exit 1
[ "$status" = 0 ] || echo "the runner exited with $status after recording its results"
