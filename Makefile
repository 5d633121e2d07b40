deps:
	apt-get update
	apt-get install -y mono-devel libmono-sqlite4.0-cil mono-fastcgi-server4 nginx-light curl

build:
	mkdir -p src/bin
	mcs -t:library -out:src/bin/Site.dll -r:System.Web -r:System.Data -r:Mono.Data.Sqlite src/*.cs stubs/*.cs

run: build
	fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & nginx -p . -c nginx.conf -g 'daemon off;'

test: build
	bash tests/test.sh
