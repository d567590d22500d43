#!/usr/bin/env python3
"""Stand-in for the sign-in server (service.example) that LordeLio.Server posts to.

Answers POST mivoza/software/user/login and .../logout with the JSON that Server.ShowErrorMessage
reads ({"result", "message"}). It holds no accounts and always refuses.
Usage: signin_server.py [port]   (default 18081, on 127.0.0.1)
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if self.path.rstrip("/").endswith(("/user/login", "/user/logout")):
            status, body = 200, {"result": 1, "message": "Sign-in refused: this server holds no accounts."}
        else:
            status, body = 404, {"result": 404, "message": "Not found"}
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 18081), Handler).serve_forever()
