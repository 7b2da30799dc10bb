#!/usr/bin/env bash
# Builds the solution's tests and runs them under Mono with xunit's console runner.
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all LANG=pt_BR.UTF-8
dotnet build tests/Target.RotaIn.Tests.csproj -nologo -v q -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/Target.RotaIn.Tests.dll "$@"
