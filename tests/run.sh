#!/bin/sh
# Builds BuyNow, then runs it under Mono with a fresh registry and stubs/IEXPLORE.EXE; prints "N passed, N failed".
cd "$(dirname "$0")/.." && b=$(dotnet build -c Release -v q -nologo) || { echo "$b"; exit 1; }
get() { sed -n "s/.*$1 = \"\(.*\)\";/\1/p" src/ProductInfo.cs; }
key=$(sed -n '/strKey =/,/;/p' src/Register.cs | grep -o '"[^"]*"' | tr -d '"\n' | sed 's|\\\\|/|g; s|/*$||')
key=$(echo "$key/$(get Publisher)/$(get ApplicationName)/$(get VersionForRegister)" | tr A-Z a-z)
mono=$(command -v mono) empty=$(mktemp -d) pass=0 fail=0
store() { mkdir -p "$1/$key" && echo "<values><value name=\"BuyURL\" type=\"string\">$2</value></values>" >"$1/$key/values.xml"; }
# run NAME EXPECTED MACHINE_URL USER_URL [PATH]; a URL of "-" stores no key
run() {
  t=$(mktemp -d)
  [ "$3" = - ] || store "$t/LocalMachine" "$3"
  [ "$4" = - ] || store "$t/.mono/registry/CurrentUser" "$4"
  out=$(HOME=$t MONO_REGISTRY_PATH=$t MONO_TRACE_LISTENER=Console.Out PATH=${5:-$PWD/stubs} "$mono" bin/Release/net48/BuyNow.exe 2>&1)
  if [ $? = 0 ] && [ "$out" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: $out"; fi
  rm -rf "$t"
}
default="IEXPLORE.EXE $(get DefaultBuyUrl)"
run "machine-wide key wins" "IEXPLORE.EXE http://m.test/" http://m.test/ http://u.test/
run "per-user key without machine-wide key" "IEXPLORE.EXE http://u.test/" - http://u.test/
run "empty machine-wide BuyURL gives the built-in address" "$default" "" http://u.test/
run "no key gives the built-in address" "$default" - -
run "failed launch is traced" "Cannot find the specified file" - - "$empty"
rmdir "$empty"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
