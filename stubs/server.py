#!/usr/bin/env python3
# Stand-in for the official website / update / feedback server and, as an HTTP proxy, for every album site.
import os, re, sys
from http.server import ThreadingHTTPServer, SimpleHTTPRequestHandler
from urllib.parse import urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
WWW = os.path.join(HERE, 'www')


class Handler(SimpleHTTPRequestHandler):
    extensions_map = {'': 'text/html; charset=utf-8', '.html': 'text/html; charset=utf-8',
                      '.index': 'text/plain', '.png': 'image/png', '.zip': 'application/zip'}

    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=WWW, **kwargs)

    def translate_path(self, path):
        # asked directly or as a proxy (absolute URI): the host is ignored
        path = urlsplit(path).path
        # the big album's images p001.png ... all share one file
        if re.fullmatch(r'/album/img/p\d+\.png', path):
            path = '/album/img/1.png'
        return super().translate_path(path)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        with open(os.path.join(HERE, 'feedback.log'), 'ab') as f:
            f.write(body + b'\n')
        self.send_response(200)
        self.end_headers()
        self.wfile.write(b'OK')


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8081
    ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
