#!/usr/bin/env bash
# Starts the sign-in stand-in (stubs/SignInStub, not the real sign-in server) on a loopback port,
# points the built program's settings (BaseURL in MELLANIA.KaBaoWin.exe.config) at it, and runs
# the program under the display (xvfb-run when there is none). Sign in as demo / 123456.
set -eu
if [[ -z "${DISPLAY:-}" ]]; then exec xvfb-run -a -s "-screen 0 1600x1000x24" "$0" "$@"; fi
cd "$(dirname "$0")/.."
port=${PORT:-8765}
exe=$PWD/src/MELLANIA.KaBaoWin/bin/Debug/net48/MELLANIA.KaBaoWin.exe
mono stubs/SignInStub/bin/Debug/net48/SignInStub.exe "$port" &
stub=$!
trap 'kill $stub' EXIT
sed -i "s#<value>http[^<]*</value>#<value>http://127.0.0.1:$port</value>#" "$exe.config"
export MONO_IOMAP=all
mono "$exe" || true
# 修改登录密码 restarts the program (Application.Restart): a new process runs the same exe, and the
# first one may end with an error status. The stand-in stays until no such process is left.
while pgrep -f "$exe" >/dev/null; do sleep 1; done
