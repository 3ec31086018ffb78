#!/usr/bin/env python3
"""Stand-in for the card editor's online image library (the web server behind
Config.ImageLibraryUrl).

Serves a folder on 127.0.0.1 over HTTP, the way RemoteFilesManager,
ImageFileProxy and the blacklist check read it:
- a folder comes back as an HTML listing (text/html) whose links are absolute
  paths, the first link being the parent folder (RemoteFilesManager skips each
  listing's first link);
- a file comes back with its Content-Length;
- both carry a Last-Modified header.

Usage: image_library_server.py FOLDER PORT
"""
import functools
import html
import io
import os
import posixpath
import sys
import urllib.parse
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer


class LibraryHandler(SimpleHTTPRequestHandler):
    def list_directory(self, path):
        try:
            names = sorted(os.listdir(path))
        except OSError:
            self.send_error(404, "No permission to list directory")
            return None
        url = urllib.parse.unquote(urllib.parse.urlsplit(self.path).path)
        parent = posixpath.dirname(url.rstrip("/")).rstrip("/") + "/"
        links = [(parent, "Parent Directory")]
        for name in names:
            suffix = "/" if os.path.isdir(os.path.join(path, name)) else ""
            links.append((url + name + suffix, name + suffix))
        lines = ['<a href="%s">%s</a><br>' % (html.escape(urllib.parse.quote(href)), html.escape(text))
                 for href, text in links]
        title = html.escape("Index of " + url)
        body = ("<html><head><title>%s</title></head><body><h1>%s</h1>\n%s\n</body></html>\n"
                % (title, title, "\n".join(lines))).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Last-Modified", self.date_time_string(os.path.getmtime(path)))
        self.end_headers()
        return io.BytesIO(body)


def main():
    folder, port = sys.argv[1], int(sys.argv[2])
    handler = functools.partial(LibraryHandler, directory=folder)
    ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()


if __name__ == "__main__":
    main()
