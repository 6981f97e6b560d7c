#!/usr/bin/env bash
# Starts what the tests and the example talk to: the RabbitMQ broker from Debian's packages (installed
# when missing) and the stand-in PelvaNor server at http://localhost:6510/graphql/. Both run in the
# background with their output in stubs/*.log; stubs/stop.sh stops what this started.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v rabbitmq-server >/dev/null; then
  apt-get update -qq > apt.log 2>&1
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq rabbitmq-server >> apt.log 2>&1
fi

if ! rabbitmqctl -q status > /dev/null 2>&1; then
  rabbitmq-server -detached > rabbitmq.log 2>&1 < /dev/null
  touch rabbitmq.started
fi
for _ in $(seq 60); do
  rabbitmqctl -q await_startup > /dev/null 2>&1 && break
  sleep 1
done
rabbitmqctl -q await_startup

if [ ! -f server.pid ] || ! kill -0 "$(cat server.pid)" 2> /dev/null; then
  dotnet build PelvaNor.Server/PelvaNor.Server.csproj -c Release -v q -nologo > server-build.log 2>&1 || { cat server-build.log; exit 1; }
  nohup dotnet PelvaNor.Server/bin/Release/net10.0/PelvaNor.Server.dll --contentRoot "$PWD/PelvaNor.Server" > server.log 2>&1 < /dev/null &
  echo $! > server.pid
fi
for _ in $(seq 60); do
  grep -q "Consuming" server.log && (exec 3<> /dev/tcp/localhost/6510) 2> /dev/null && exit 0
  kill -0 "$(cat server.pid)" 2> /dev/null || break
  sleep 1
done
echo "The stand-in server did not start; see stubs/server.log" >&2
exit 1
