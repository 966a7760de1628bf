#!/usr/bin/env bash
# Builds the solution once, then runs the tests one group at a time, each in a fresh test process:
# the tests that drive the running program share one program instance (device stand-in, service
# replacement, main window) per process, so each group of them starts from a program of its own.
# Prints "N passed, N failed" at the end; exits non-zero when the build or a test fails.
cd "$(dirname "$0")/.."
dotnet build OmniConfig.sln || exit 1
program="OmniJobsTests UserJobsTests UpdateJobsTests EngineeringJobsTests Diagnostic FrameJobsTests ExitTests LanguageTests LocalServerTests"
unit=""
for group in $program; do unit="$unit&FullyQualifiedName!~OmniConfig.Tests.$group"; done
passed=0; failed=0; rc=0
for filter in "${unit#&}" $(for group in $program; do echo "FullyQualifiedName~OmniConfig.Tests.$group"; done); do
  # Mono's test host sometimes crashes while it unloads the test domain after the last result, so
  # a group whose run was aborted runs once more, in full, and its second run counts.
  out=$(dotnet test OmniConfig.sln --no-build --filter "$filter" 2>&1); grc=$?
  echo "$out"
  if echo "$out" | grep -q "^Test Run Aborted"; then
    rm -f tests/OmniConfig.Tests/mono_crash.*.json
    out=$(dotnet test OmniConfig.sln --no-build --filter "$filter" 2>&1); grc=$?
    echo "$out"
  fi
  [ $grc -eq 0 ] || rc=1
  summary=$(echo "$out" | grep -E "^(Passed|Failed)! " | tail -1)
  passed=$((passed + $(echo "$summary" | sed -nE 's/.*Passed: +([0-9]+).*/\1/p' | grep . || echo 0)))
  failed=$((failed + $(echo "$summary" | sed -nE 's/.*Failed: +([0-9]+),.*/\1/p' | grep . || echo 0)))
  [ -n "$summary" ] || rc=1
done
echo "$passed passed, $failed failed"
exit $rc
