#!/usr/bin/env bash
# Stand-in setup of the installed control suites: builds the placeholder suite assemblies, lays them
# out under an install root (default: stubs/Suites/installed) and registers each release in Mono's
# registry, HKLM\SOFTWARE\Telerik\<product>\<release>, value InstallLocation. HKLM is Mono's machine
# store: $MONO_REGISTRY_PATH if set, else /etc/mono/registry (writable by root).
# Usage: stubs/Suites/setup.sh [install-root]
set -euo pipefail
cd "$(dirname "$0")"
root="$(realpath -m "${1:-installed}")"
dotnet build SuiteSetup/SuiteSetup.csproj -c Release -nologo -v q
mono SuiteSetup/bin/Release/net48/SuiteSetup.exe "$root"
