#!/usr/bin/env bash
# Starts the window program, bin/iTube.exe, with the stand-in video sites (stubs/videosite):
#   bash start.sh MEDIA_FOLDER [NICO_MAIL NICO_PASSWORD]
# It makes a throw-away certificate for secure.nicovideo.jp, trusts it with cert-sync --user under a
# throw-away XDG_CONFIG_HOME, starts the stand-in on a free port of 127.0.0.1, points http_proxy at it,
# sets MONO_IOMAP=all, runs the program from bin/ and stops the stand-in when the window closes.
set -eu
top=$(cd "$(dirname "$0")" && pwd)
[ $# -ge 1 ] && [ -d "$1" ] || { echo "usage: bash start.sh MEDIA_FOLDER [NICO_MAIL NICO_PASSWORD]" >&2; exit 2; }
media=$(cd "$1" && pwd)
work=$(mktemp -d)
site=
trap '[ -n "$site" ] && kill "$site" 2>/dev/null; rm -rf "$work"' EXIT
export XDG_CONFIG_HOME="$work/config"
mkdir -p "$XDG_CONFIG_HOME"
bash "$top/stubs/videosite/cert.sh" "$work"
: > "$work/site.log"  # made first: the loop below may read it before the background job opens it
mono "$top/bin/videosite.exe" 0 "$media" "$work/cert.pfx" "${2:-}" "${3:-}" > "$work/site.log" 2>&1 &
site=$!
port=
for _ in $(seq 100); do
  port=$(sed -n 's/^videosite: listening on 127.0.0.1://p' "$work/site.log")
  [ -n "$port" ] && break
  sleep 0.1
done
[ -n "$port" ] || { cat "$work/site.log" >&2; exit 1; }
# MONO_WINFORMS_XIM_STYLE=disabled: Mono's X input method support crashes Xlib when the program creates
# windows from its worker thread (message boxes during downloads).
export http_proxy="http://127.0.0.1:$port" MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled
cd "$top/bin"
mono iTube.exe
