#!/usr/bin/env bash
# Builds VbotFinder and the unit stand-in, then starts the program inside the project's network
# namespaces (scripts/netns.sh) with the stand-in serving three units (VBOT_UNITS replaces them),
# on the current X display, or on an Xvfb display it starts when there is none.
set -e
cd "$(dirname "$0")/.."
dotnet build -c Release src/VbotFinder.csproj
dotnet build -c Release stubs/VbotDevice/VbotDevice.csproj
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x800x24 &
  trap 'kill $!' EXIT
  export DISPLAY=:99
  sleep 1
fi
UNITS=${VBOT_UNITS:-"10.77.0.2,VBOT-A,00:50:c2:6e:90:01,2.2.5,13 10.77.0.3,VBOT-B,00:50:c2:6e:90:02,2.1.0,12 10.77.0.4,VBOT-C,00:50:c2:6e:90:03,1.9.0,10"}
export MONO_IOMAP=all
scripts/netns.sh --unit "mono stubs/VbotDevice/bin/Release/net48/VbotDevice.exe $UNITS" \
  mono src/bin/Release/net48/VbotFinder.exe
