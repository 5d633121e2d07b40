#!/bin/bash
# Starts the site as make run does, drives both pages over HTTP, then stops it.
cd "$(dirname "$0")/.."
setsid make run > /tmp/site-test.log 2>&1 &
trap 'kill -- -$!' EXIT
U=http://127.0.0.1:8080
C="curl -s -b UserID=7"
pass=0 fail=0
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
for i in $(seq 60); do curl -sf $U/InterViewHouse.aspx >/dev/null && break; sleep 1; done
get() { $C "$U/AddPosition.aspx?PositionID=$1"; }
# Posts the page back with its own state and the given fields.
submit() {
  p=$(get $1)
  f() { echo "$p" | sed -n "s/.*name=\"$1\"[^>]*value=\"\([^\"]*\).*/\1/p"; }
  $C "$U/AddPosition.aspx?PositionID=$1" --data-urlencode __VIEWSTATE=$(f __VIEWSTATE) --data-urlencode __EVENTVALIDATION=$(f __EVENTVALIDATION) \
    -d "Postitionidinput=$(f Postitionidinput)&EBtnSubmit=1&Jnum=3&Jadd=A&Jinfo=I&Jendtime=2027-01-02&Jname=$2" | grep -q 操作成功
}
# The first free id: rows are numbered from 1 and none is deleted.
n=1; while get $n | grep -q 'value=.* name="Jname"'; do n=$((n+1)); done
check "sign-in redirect" '[ "$(curl -s -o /dev/null -o /dev/null -w "%{redirect_url} " $U/AddPosition.aspx $U/InterViewHouse.aspx?Rid=1)" = "$U/Login.aspx $U/Login.aspx " ]'
check "add a position" 'submit "" T$n && get $n | grep -q "value=\"T$n\""'
check "edit a position" 'submit $n E$n && [[ $(get $n) == *修改职位*value=\"E$n\"* ]] && ! get $((n+1)) | grep -q "value=.* name=\"Jname\""'
check "edit another's position" '! C="curl -s -b UserID=8" submit $n X$n && get $n | grep -q "value=\"E$n\""'
check "open an interview room" '[ "$($C -o /dev/null -w %{http_code} $U/InterViewHouse.aspx?Rid=1)" = 200 ]'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
