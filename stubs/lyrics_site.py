#!/usr/bin/env python3
"""Stand-in for the lyrics site that smart tagging asks, which can't be reached here.

Serves on 127.0.0.1, on the port it is given, the lyrics kept as text files in the folder it is
given, one file a song, named "Artist - Title.txt":
  /search.php?q=WORDS          a link <lyrics address>artist/title.html for each song whose artist
                               and title words are all in the query
  /lyrics/artist/title.html    the song's lyrics after a comment that ends in "that. -->", its
                               lines joined by "<br>", closed by "</div>"
The lyrics address is http://127.0.0.1:PORT/lyrics/.

Usage: python3 lyrics_site.py PORT FOLDER
"""
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

port, folder = int(sys.argv[1]), sys.argv[2]
lyrics_address = "http://127.0.0.1:%d/lyrics/" % port


def words(text):
    return re.findall(r"\w+", text.lower())


def songs():
    """Each song's page (artist/title.html), artist, title and file."""
    for name in sorted(os.listdir(folder)):
        artist, _, title = os.path.splitext(name)[0].partition(" - ")
        page = "".join(words(artist)) + "/" + "".join(words(title)) + ".html"
        yield page, artist, title, os.path.join(folder, name)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path == "/search.php":
            query = set(words(" ".join(parse_qs(url.query).get("q", []))))
            links = ['<a href="%s%s">%s - %s</a>' % (lyrics_address, page, artist, title)
                     for page, artist, title, _ in songs() if set(words(artist + " " + title)) <= query]
            return self.answer(200, "<html><body>\n%s\n</body></html>" % "<br>\n".join(links))
        for page, _, _, path in songs():
            if url.path == "/lyrics/" + page:
                with open(path, encoding="utf-8") as f:
                    lines = f.read().splitlines()
                return self.answer(200, "<html><body><div>\n<!-- The lyrics follow, and nothing but that. -->\n"
                                   + "<br>\n".join(lines) + "\n</div></body></html>")
        self.answer(404, "<html><body>Not found</body></html>")

    def answer(self, status, html):
        body = html.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
