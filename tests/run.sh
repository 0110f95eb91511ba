#!/usr/bin/env bash
# Builds everything and runs the tests, each test class in a test host of its own: the program's
# background loops (the broker request queue, the chart workers) outlive a test's windows and would
# slow the classes after it. Needs the stand-in servers (stubs/servers/start.sh) running.
set -u
cd "$(dirname "$0")/.."
dotnet build renrirel.slnx || exit 1
export PATH="$PWD/stubs/bin:$PATH" MONO_IOMAP=all LANG=C.UTF-8
passed=0; failed=0; broken=""
for class in $(grep -ho 'public class [A-Za-z]*Tests\b' tests/renrirel.Tests/*.cs | awk '{print $3}' | sort -u); do
  log=$(mktemp)
  for try in 1 2; do
    timeout 900 xvfb-run -a dotnet test tests/renrirel.Tests --no-build --filter "FullyQualifiedName~renrirel.Tests.$class." > "$log" 2>&1
    rc=$?
    # Once more when the class's X display could not be opened, as happens now and then on a busy machine.
    grep -q "type initializer for 'System.Windows.Forms.XplatUI' threw" "$log" || break
    sleep 10
  done
  grep -E '^\s+Failed |Error Message|Passed!|Failed!|Aborted' -A2 "$log" | head -40
  p=$(grep -oE 'Passed: +[0-9]+' "$log" | grep -oE '[0-9]+' | tail -1)
  f=$(grep -oE 'Failed: +[0-9]+' "$log" | grep -oE '[0-9]+' | tail -1)
  passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0}))
  if [ $rc -ne 0 ] || [ -z "$p" ]; then broken="$broken $class"; [ -n "$f" ] && [ "$f" -gt 0 ] || failed=$((failed + 1)); fi
  rm -f "$log"
done
[ -z "$broken" ] || echo "classes that failed or did not finish:$broken"
echo "$passed passed, $failed failed"
[ -z "$broken" ]
