#!/bin/sh
# Checks every job through curl, on a new SQLite file.
cd "$(dirname "$0")/.." || exit 1
db=$(mktemp -d)/Structure.db u=http://127.0.0.1:5187/api
ConnectionStrings__Default="Data Source=$db" dotnet run --project src --urls ${u%/api} >/dev/null 2>&1 &
trap 'kill $!; wait' EXIT
pass=0 fail=0 n=0
until curl -s $u >/dev/null || [ $((n += 1)) -gt 90 ]; do sleep 1; done
check() { if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: $2"; fi; }
# get PATH FIELDS: the values of the JSON FIELDS (an ERE)
get() { curl -s "$u/$1" | grep -oE "\"($2)\":[^,}]*" | cut -d: -f2- | paste -sd ' ' -; }
send() { curl -s -X "$1" --json "$3" "$u/$infos/$2"; }
infos=ics/structure/infos i=A0000000-0000-0000-0000-000000000009

id=$(send POST info '{"name":"Bridge"}' | grep -o '[0-9a-f-]\{36\}')
check update "$(send PUT info/$id '{"name":"Tower"}' | grep -o Tower)" Tower
send POST client "{\"infoId\":\"$i\",\"name\":\"Other\"}" >/dev/null
send POST client "{\"infoId\":\"$id\",\"name\":\"Gauge\"}" >/dev/null
check client "$(get "$infos/client/all?infoId=$id" name)" '"Gauge"'
check delete "$(send DELETE info/$id; curl -s -o /dev/null -w %{http_code} $u/$infos/info/$id)" 404
echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
