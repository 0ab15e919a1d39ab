#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono inside a virtual X display.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build PDFConvert.slnx -c Release
cd tests/PDFConvert.Tests/bin/Release/net48
export MONO_IOMAP=all MONO_REGISTRY_PATH="$PWD/monoregistry"
xvfb-run -a mono xunit.console.exe PDFConvert.Tests.dll -parallel none "$@" 2>&1 | tee "${TEST_LOG:-/dev/null}"
