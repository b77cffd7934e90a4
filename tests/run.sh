#!/bin/sh
# Tests of the launcher under Mono and Xvfb; run after `dotnet build`.
exe=$(pwd)/bin/Program.exe; dir=$(mktemp -d); pass=0; fail=0
Xvfb :57 2>/dev/null & xvfb=$!; export DISPLAY=:57; sleep 1
check() { if "$@"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $name" >&2; fi; }

name='starts NAME-cmd.bat beside it with quoted arguments'
mkdir "$dir/a" "$dir/b"; cp "$exe" "$dir/a/tool.exe"
printf '#!/bin/sh\nprintf "%%s\\n" "$@" > "$(dirname "$0")/out"\n' > "$dir/a/tool-cmd.bat"
chmod +x "$dir/a/tool-cmd.bat"
(cd "$dir/b" && timeout 20 mono ../a/tool.exe x 'y z' '')
sleep 2; printf 'x\ny z\n\n' > "$dir/want"; check cmp -s "$dir/want" "$dir/a/out"

name='shows an error box without its script'
(cd "$dir/b" && exec mono "$exe") & app=$!
check timeout 20 xdotool search --sync --onlyvisible --name '^OK$' >/dev/null
kill $app $xvfb; wait; rm -rf "$dir"
echo "$pass passed, $fail failed"; [ $fail = 0 ]
