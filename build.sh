#!/usr/bin/env bash
# Builds VBUC (net48, run under Mono), lays out the product folder build/product/ and runs every
# tests/*.Tests assembly with xunit.console under Xvfb. Prints "N passed, N failed" last and exits
# non-zero on a build error or a failed test.
set -uo pipefail
cd "$(dirname "$0")"

need=""
for p in mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-xml-linq4.0-cil xvfb xauth; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need || { echo "could not install:$need"; exit 1; }
fi

if ! dotnet build VBUC.sln -nologo -v q -clp:ErrorsOnly; then
  echo "build failed"
  exit 1
fi

# Native stand-ins for the engine's DLLs (stubs/RSObjects), beside the product's assemblies.
gcc -shared -fPIC -o build/product/libRSObjects.so stubs/RSObjects/RSObjects.c || { echo "build failed"; exit 1; }
export LD_LIBRARY_PATH="$PWD/build/product${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
# The licence server is not this product's to reach from tests: a closed port on this machine refuses every request.
export VBUC_TRIAL_LICENSE_URL="http://127.0.0.1:9/api/RetrieveTrialLicense"
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0
failed=0
for dir in tests/*.Tests; do
  name=$(basename "$dir")
  grep -q "$name.csproj" VBUC.sln || continue
  dll="$dir/bin/Debug/$name.dll"
  log=$(mktemp)
  timeout 1200 xvfb-run -a mono "$runner" "$dll" -nologo -noshadow > "$log" 2>&1
  summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$log" | tail -n 1)
  if [ -z "$summary" ]; then
    cat "$log"
    echo "$name: no result"
    failed=$((failed + 1))
  else
    total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
    errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
    fails=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    [ "$fails" -gt 0 ] || [ "$errors" -gt 0 ] && cat "$log"
    echo "$name: $summary"
    passed=$((passed + total - fails - skipped))
    failed=$((failed + fails + errors))
  fi
  rm -f "$log"
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
