#!/bin/bash
# Starts the site with ./start.sh and checks each job through curl.
cd "$(dirname "$0")"
setsid ./start.sh > start.log 2>&1 &
trap "kill -- -$!" EXIT
site=http://127.0.0.1:8080
passed=0
failed=0
check()
{
    if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}
page()
{
    curl -s "$site$1"
}
for i in $(seq 180); do curl -sf -o /dev/null $site/ && break; sleep 1; done

check "home page links the pages" 'page / | grep -q "href=\"/NewArrivals/NewArrivals\""'
check "static pages" 'page /Home/about | grep -q "About us" && page /Branded/Branded | grep -q Brands &&
    page /NewArrivals/NewArrivals | grep -q "New arrivals" && page /Sizes/Sizes | grep -q inches'
check "Web API answers" 'page /api/anything | grep -q "No HTTP resource"'

echo "$passed passed, $failed failed"
[ $failed = 0 ]
