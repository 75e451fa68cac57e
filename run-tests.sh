#!/bin/bash
# Builds the whole solution and runs every test project under Mono (Xvfb gives the forms a display).
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$(mktemp -d)}
dotnet build PeldaRia.slnx -v q -nologo
X=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mkdir -p test-results
rm -f test-results/*.xml
for t in tests/*/; do
  n=$(basename "$t")
  # The result file is the verdict: Mono's finalizers of undisposed test forms may still throw while the runner exits.
  (cd "$t/bin/Debug/net48" && timeout 1800 xvfb-run -a mono "$X" "$n.dll" -noappdomain -parallel none -xml "$OLDPWD/test-results/$n.xml") || true
done
python3 - <<'PY'
import glob, os, sys, xml.etree.ElementTree as E
p = f = s = 0
for t in glob.glob('tests/*/'):
    x = 'test-results/' + os.path.basename(t.rstrip('/')) + '.xml'
    if not os.path.exists(x):
        print('no results from ' + t); f += 1; continue
    for a in E.parse(x).getroot().iter('assembly'):
        p += int(a.get('passed', 0)); f += int(a.get('failed', 0)) + int(a.get('errors', 0)); s += int(a.get('skipped', 0))
print(f'{p} passed, {f} failed, {s} skipped')
sys.exit(1 if f else 0)
PY
