#!/usr/bin/env python3
"""Stand-in for the update server, which is outside this project.

It listens on 127.0.0.1 at the given port and answers every GET with the given version,
the newest version that the update check (Form_CheckForUpdates) compares with its own.
Usage: python3 stubs/update-server.py PORT VERSION   (the setting's default port is 8765)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class VersionHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        body = VERSION.encode('ascii')
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    PORT, VERSION = int(sys.argv[1]), sys.argv[2]
    HTTPServer(('127.0.0.1', PORT), VersionHandler).serve_forever()
