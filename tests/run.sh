#!/bin/bash
# Builds the launcher, then runs it as a user does, in a new folder laid out for each case.
cd "$(dirname "$0")/.." && dotnet build src -o bin -nologo -v q || exit 1
pass=0 fail=0
check()
{
  if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1: got [$2], want [$3]"; fi
}
# Lays out an app in the folder $d/$1 with the stand-in runtime, and main.js unless $2 is given.
app()
{
  mkdir -p "$d/$1/node_modules/electron/dist" && cp stubs/electron.exe "$d/$1/node_modules/electron/dist"
  [ "$2" ] || touch "$d/$1/main.js"
}
launch()
{
  cp bin/*.exe "$d" && mono "$d/Abrir Edge Lab.exe"
}

d=$(mktemp -d); app "Edge Lab"
check "app in a subfolder starts" "$(launch)" "electron . in $d/Edge Lab"

d=$(mktemp -d); app .; app "Edge Lab"
check "own folder wins" "$(launch)" "electron . in $d"
d=$(mktemp -d); app "Edge Lab" without-main; app "Poker MTT ICM PKO Tracker"
check "subfolder without main.js passed over" "$(launch)" "electron . in $d/Poker MTT ICM PKO Tracker"

d=$(mktemp -d); launch > "$d/out" & pid=$!
timeout 60 xdotool search --sync --name '^Edge Lab$' key --window %1 Return 2>/dev/null || kill $pid
wait $pid
check "launcher copied alone shows the error, starts nothing" "$? $(cat "$d/out")" "0 "

echo "$pass passed, $fail failed"
[ $fail = 0 ]
