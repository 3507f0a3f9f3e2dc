#!/bin/bash
# Starts the site with ./start.sh and checks each job through curl.
cd "$(dirname "$0")"
jar=$(mktemp)
setsid ./start.sh > start.log 2>&1 &
trap "kill -- -$!; rm -f $jar $jar.x" EXIT
site=http://127.0.0.1:8080
passed=0
failed=0
check()
{
    if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}
page()
{
    curl -s -b $jar "$site$1"
}
for i in $(seq 180); do curl -sf -o /dev/null $site/ && break; sleep 1; done
curl -s -o /dev/null -d "Email=admin@shop.example&Phone=5" $site/contact/myCustomer
curl -s -o /dev/null -c $jar -d "Email=admin@shop.example&Phone=5" $site/contact/myLogin

check "home page links the pages" 'page / | grep -q "href=\"/NewArrivals/NewArrivals\""'
check "static pages" 'page /Home/about | grep -q "About us" && page /Branded/Branded | grep -q Brands &&
    page /NewArrivals/NewArrivals | grep -q "New arrivals" && page /Sizes/Sizes | grep -q inches'
check "Web API answers" 'page /api/anything | grep -q "No HTTP resource"'

a=A$$
b=B$$
post()
{
    curl -s -o /dev/null -b $jar -F Bname=$1 -F ModelNo=M$1 -F Price=100 -F "Image=@test.sh;filename=tv$2" $site/Admin/myAdmin
}
post $a .png
post $b .PNG
post C$$ .aspx
check "posts show with their pictures, and no other file is taken" '! page /Models/Models | grep -q MC$$ && page /Models/Models | grep -q "$b M$b 100" &&
    curl -s $site$(page /Models/Models | grep "$a M$a" | grep -o "/Files/[0-9]*.png") | cmp -s - test.sh'
curl -s -o /dev/null -b $jar $site/Admin/Del?$(page /Admin/DeletePost | grep "$a M$a" | grep -o "ID=[0-9]*")
check "a deleted post is gone, the other stays" 'page /Models/Models | grep -q "M$b" && ! page /Models/Models | grep -q "M$a"'

e=c$$@shop.example
curl -s -o /dev/null -d "Email=$e&Phone=5" $site/contact/myCustomer
check "sign-up registers the email" 'page "/contact/CheckUser?email=$e" | grep -q true &&
    page "/contact/CheckUser?email=x$e" | grep -q false'
curl -s -o /dev/null -c $jar.x -d "Email=$e&Phone=6" $site/contact/myLogin
check "admin pages refuse a visitor after a failed sign-in" '! curl -s -b $jar.x $site/Admin/CustomerView | grep -q Delete'
login()
{
    curl -s -o /dev/null -w "%{redirect_url} " -d "Email=$1&Phone=$2" $site/contact/myLogin
}
check "sign-in sends the admin, a customer and a stranger on" '[ "$(login admin@shop.example 5; login $e 5; login $e 6)" = \
    "$site/Admin/Admin $site/contact/Ppage $site/contact/contact " ]'
curl -s -o /dev/null -d "nam=M$b&ema=$e&q=2&siz=40" $site/contact/custOrd
check "an order is listed, then deleted" 'id=$(page /Admin/OrdersView | grep "M$b $e 2 40" | grep -o "ID=[0-9]*") &&
    curl -s -o /dev/null -b $jar "$site/Admin/DeleteORD?$id" && ! page /Admin/OrdersView | grep -q "$e"'
check "a customer is deleted" 'id=$(page /Admin/CustomerView | grep "$e 5" | grep -o "ID=[0-9]*") &&
    curl -s -o /dev/null -b $jar "$site/Admin/DeleteCus?$id" && ! page /Admin/CustomerView | grep -q "$e"'
check "search by brand and by model" 'page "/contact/SearchResults?item=$b" | grep -q "\"ModelNo\":\"M$b\"" &&
    page "/contact/SearchResults?item=M$b" | grep -q "\"Bname\":\"$b\"" && [ "$(page /contact/SearchResults?item=x$b)" = "[]" ]'

echo "$passed passed, $failed failed"
[ $failed = 0 ]
