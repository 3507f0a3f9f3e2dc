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

a=A$$
b=B$$
post()
{
    curl -s -o /dev/null -F Bname=$1 -F ModelNo=M$1 -F Price=100 -F "Image=@test.sh;filename=tv.png" $site/Admin/myAdmin
}
post $a
post $b
check "posts show with their pictures" 'page /Models/Models | grep -q "$b M$b 100" &&
    curl -s $site$(page /Models/Models | grep "$a M$a" | grep -o "/Files/[0-9]*.png") | cmp -s - test.sh'
curl -s -o /dev/null $site/Admin/Del?$(page /Admin/DeletePost | grep "$a M$a" | grep -o "ID=[0-9]*")
check "a deleted post is gone, the other stays" 'page /Models/Models | grep -q "M$b" && ! page /Models/Models | grep -q "M$a"'

echo "$passed passed, $failed failed"
[ $failed = 0 ]
