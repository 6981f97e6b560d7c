#!/usr/bin/env bash
# Stops what stubs/start.sh started: the stand-in PelvaNor server, and the broker (with Erlang's port
# mapper) if it started it.
cd "$(dirname "$0")"
if [ -f server.pid ]; then
  kill "$(cat server.pid)" 2> /dev/null
  rm -f server.pid
fi
if [ -f rabbitmq.started ]; then
  rabbitmqctl -q stop > /dev/null 2>&1
  epmd -kill > /dev/null 2>&1
  rm -f rabbitmq.started
fi
exit 0
