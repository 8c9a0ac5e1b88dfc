#!/usr/bin/env bash
# Starts the program with its stand-ins: MariaDB with the database pms (stubs/database.sh), the
# AGVS stand-in on http://127.0.0.1:9900/ (seeded from $AGVS_SEED when set) and the stand-in PLC on
# 127.0.0.1:9600, puts stubs/config into the program's PMS\Config folder and runs the program from
# its output folder. The stand-ins are stopped when the program ends.
set -e
cd "$(dirname "$0")/.."
bash stubs/database.sh pms
dotnet build PmsSecondaryPackaging.slnx -v q -nologo
out=PmsSecondaryPackaging.Entrance/bin/Debug/net10.0
dotnet stubs/Agvs/bin/Debug/net10.0/Agvs.dll http://127.0.0.1:9900/ $AGVS_SEED > "$out/agvs.log" 2>&1 &
agvs=$!
dotnet stubs/PlcDevice/bin/Debug/net10.0/PlcDevice.dll 127.0.0.1 9600 > "$out/plc.log" 2>&1 &
plc=$!
trap 'kill $agvs $plc 2>/dev/null' EXIT
mkdir -p "$out/PMS\\Config"
cp stubs/config/*.xml "$out/PMS\\Config/"
cd "$out"
dotnet PmsSecondaryPackaging.Entrance.dll
