#!/usr/bin/env bash
# Starts the card editor: builds it, installs the library data into the program's data folder as an
# installer would, starts the image-library stand-in on 127.0.0.1 and runs the program under Mono.
# Under no display run it as: xvfb-run -a ./start.sh
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
dotnet build Win/Win.csproj -nologo -v q
BIN="$ROOT/Win/bin/Debug/net48"
# Application.CommonAppDataPath under Mono: /usr/share/<Company>/<Product>/<Version>
DATA=/usr/share/Win/Win/1.0.0
mkdir -p "$DATA/Files/Temp"
cp -r Win/Files/. "$DATA/Files/"
# Printing: CUPS with its PDF printer (cups-pdf) as the default queue; a printed card lands as a PDF
# in ~/PDF of the user who runs the card editor.
command -v cupsd >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf; } >/dev/null
lpstat -r | grep -qx "scheduler is running" || cupsd
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null && lpadmin -d PDF
python3 stubs/image_library_server.py stubs/library 8765 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
cd "$BIN"
MONO_IOMAP=all mono Win.exe
