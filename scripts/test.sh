#!/usr/bin/env bash
# Builds everything, then runs the tests inside the project's network namespaces (the tests start
# the unit stand-in in the unit namespace), on an Xvfb display of their own.
set -e
cd "$(dirname "$0")/.."
dotnet build -c Release src/VbotFinder.csproj
dotnet build -c Release stubs/VbotDevice/VbotDevice.csproj
dotnet build -c Release tests/VbotFinder.Tests/VbotFinder.Tests.csproj
Xvfb :98 -screen 0 1280x800x24 &
xvfb=$!
trap 'kill $xvfb' EXIT
sleep 1
DISPLAY=:98 MONO_IOMAP=all scripts/netns.sh dotnet test --no-build -c Release tests/VbotFinder.Tests/VbotFinder.Tests.csproj "$@"
