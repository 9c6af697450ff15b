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
infos=ics/structure/infos g=A0000000-0000-0000-0000-00000000000 i=${g}9

id=$(send POST info '{"name":"Bridge"}' | grep -o '[0-9a-f-]\{36\}')
check update "$(send PUT info/$id '{"name":"Tower"}' | grep -o Tower)" Tower
send POST client "{\"infoId\":\"$i\",\"name\":\"Other\"}" >/dev/null
send POST client "{\"infoId\":\"$id\",\"name\":\"Gauge\"}" >/dev/null
check client "$(get "$infos/client/all?infoId=$id" name)" '"Gauge"'
check delete "$(send DELETE info/$id; curl -s -o /dev/null -w %{http_code} $u/$infos/info/$id)" 404

sqlite3 "$db" "INSERT INTO StructureRecords VALUES ('${g}1','$i','N1',1.5,'2026-01-02'), ('${g}2','$i','N2',2.5,'2026-01-01');
INSERT INTO StructureAlarmRecords VALUES ('${g}3','$i','N1',9.5,'2026-01-03');
INSERT INTO StructureStrainData VALUES ('${g}4','$i','N1',3.5,'2026-01-04');
INSERT INTO StructureStrainAlarmRecords VALUES ('${g}5','$i','N1',8.5,'2026-01-05');"
records=ics/structure/records
check records "$(get "$records/record/data?infoId=$i" node) $(get "$records/record/node-data-list?infoId=$i&node=N1" value
) $(get "$records/record/strain-data?infoId=$i&node=N1" strain)" '"N2" "N1" 1.5 3.5'
check paged-lists "$(get "$records/record?SkipCount=1&MaxResultCount=1" 'totalCount|node') $(get structure/structure-alarm-record value
) $(get $records/strain-data strain) $(get $records/strain-alarm-record strain)" '2 "N2" 9.5 3.5 8.5'
echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
