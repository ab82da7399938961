#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb and Mono; the last line is 'N passed, N failed'.
cd "$(dirname "$0")/.." || exit 2
for project in stubs/Host/Host.csproj tests/Tests.csproj; do dotnet build "$project" -nologo -v q || exit 1; done
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
out=$(mktemp)
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
read -r total failed skipped < <(sed -n 's/.*Total: \([0-9]*\), Errors: [0-9]*, Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3/p' "$out" | tail -n 1)
echo "$((total - failed - skipped)) passed, ${failed:-0} failed"
[ "$rc" = 0 ] && [ -n "$total" ] && [ "$total" -gt 0 ]
