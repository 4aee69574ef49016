#!/usr/bin/env bash
# Installs what is missing, builds the solution in Release and runs every test under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/install.sh
dotnet build SuperQr.sln -c Release
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
xvfb-run -a mono "$runner" tests/SuperQr.Tests/bin/Release/net48/SuperQr.Tests.dll "$@"
