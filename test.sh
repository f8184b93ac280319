#!/usr/bin/env bash
# Builds the whole solution and runs the xunit tests under Mono (on Xvfb when there is no display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Editor.slnx -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
registry=$(mktemp -d)   # the tests' own Mono registry, so file associations made by tests stay there
xvfb=(); [ -n "$DISPLAY" ] || xvfb=(xvfb-run -a)
set +e
"${xvfb[@]}" env MONO_IOMAP=all MONO_REGISTRY_PATH="$registry" timeout 1800 mono "$runner" tests/bin/Release/net48/Editor.Tests.dll "$@" | tee "$log"
status=${PIPESTATUS[0]}
rm -rf "$registry"
summary=$(grep -E 'Total: [0-9]+' "$log" | tail -1)
# A runner that died or timed out prints no summary: count that as a failure.
summary=${summary:-Total: 1, Errors: 1, Failed: 0, Skipped: 0}
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(( $(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary") + $(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary") ))
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
echo "$(( total - failed - skipped )) passed, $failed failed, $skipped skipped"
rm -f "$log"
exit $status
