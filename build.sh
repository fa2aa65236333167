#!/usr/bin/env bash
# Builds everything into out/ (libquadaria.so, the stand-ins, Quadaria.dll, quadaria.gha, the tests and
# the example host), then runs what the first argument names:
#   bash build.sh          build and run the tests; the last line is "N passed, N failed"
#   bash build.sh example  build and start the example host (examples/GrasshopperHost)
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
cmake -S stubs/quadaria -B build/quadaria -DCMAKE_BUILD_TYPE=Release >/dev/null
cmake --build build/quadaria -j2 > build/native.log 2>&1 || { cat build/native.log; exit 1; }
dotnet build Quadaria.sln -nologo -clp:ErrorsOnly -v q
case "${1:-test}" in
  example)
    exec xvfb-run -a mono out/GrasshopperHost.exe
    ;;
  *)
    runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)
    mkdir -p build
    status=0
    # One test at a time: the host solves one component at a time, and the core shares its default
    # objects (CroSec_Default, the default eccentricity and orientation) between models.
    xvfb-run -a mono "$runner/xunit.console.exe" out/Quadaria.Tests.dll -noshadow -parallel none -xml build/test-results.xml || status=$?
    python3 - build/test-results.xml <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
    exit $status
    ;;
esac
