#!/bin/bash
# Starts stubs/booksites (the stand-in for the book sites the search plug-ins query, see
# booksites.py) on a free port of 127.0.0.1 and exports http_proxy so that Mono's WebClient and
# SOAP client reach it. Source it: `. stubs/booksites/start.sh`; it sets BOOKSITES_PID (stop it
# with `kill $BOOKSITES_PID`) and prints the export line.
BOOKSITES_DIR=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
BOOKSITES_OUT=$(mktemp)
python3 "$BOOKSITES_DIR/booksites.py" > "$BOOKSITES_OUT" &
BOOKSITES_PID=$!
for _ in $(seq 50); do [ -s "$BOOKSITES_OUT" ] && break; sleep 0.1; done
export http_proxy="http://127.0.0.1:$(head -1 "$BOOKSITES_OUT")"
export no_proxy="localhost,127.0.0.1"
rm -f "$BOOKSITES_OUT"
echo "export http_proxy=$http_proxy  # booksites pid $BOOKSITES_PID"
