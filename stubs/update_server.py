#!/usr/bin/env python3
"""Stand-in for the update server (downloads.example) that LiveUpdate.ToolLiveUpdate reads.

Serves the files of a folder over HTTP: release/CDCA/AP/<major>.<minor>.x/update.txt (line 1 the
version, line 2 a file name) and the file it names.
Usage: update_server.py [port] [folder]   (default 18082 on 127.0.0.1, and stubs/updates)
"""
import functools
import os
import sys
from http.server import HTTPServer, SimpleHTTPRequestHandler

if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18082
    folder = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "updates")
    HTTPServer(("127.0.0.1", port), functools.partial(SimpleHTTPRequestHandler, directory=folder)).serve_forever()
