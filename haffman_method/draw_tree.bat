#!/bin/sh
# Draws the Huffman tree of file $1 as a PNG picture at $2, leaves labelled with their bytes as
# characters ($3 = S) or as decimal values ($3 = N).
dot_file=$(mktemp) || exit
mono "$(dirname "$0")/haffman_method.exe" -tree "$1" "$dot_file" "$3" && dot -Tpng "$dot_file" -o "$2"
status=$?
rm -f "$dot_file"
exit $status
