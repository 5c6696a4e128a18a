#!/bin/sh
# Builds the stand-in for the broker's client DLL (xingAPI.dll) into the folder given (default:
# ./bin): libxingAPI.so and libuser32.so from shim.c, XingStandIn.dll, the data file, and each
# layout file under the literal name the program opens there (C:\LS_SEC\xingAPI\Res\<TR>.res,
# one file name on this system), converted to code page 949 as the program reads it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=$(mkdir -p "${1:-$here/bin}" && cd "${1:-$here/bin}" && pwd)
# The program imports _ETK_SetMainWnd@4, which the linker would take for a symbol version: link
# _ETK_SetMainWndA$ (same length and ELF hash, plain hash table only) and rename it afterwards.
gcc -shared -fPIC -O2 -Wl,--hash-style=sysv -o "$out/libxingAPI.so" "$here/shim.c" -ldl -lpthread
perl -0777 -pi -e 's/_ETK_SetMainWndA\$/_ETK_SetMainWnd\@4/g' "$out/libxingAPI.so"
cp "$out/libxingAPI.so" "$out/libuser32.so"
dotnet build "$here/XingStandIn.csproj" -c Release -o "$out" --nologo -v q
cp "$here/xingapi-data.txt" "$out/"
for f in "$here"/Res/*.res; do
    iconv -f UTF-8 -t CP949 "$f" > "$out/C:\\LS_SEC\\xingAPI\\Res\\$(basename "$f")"
done
