# Stand-in for the web servers the program calls, reached through http_proxy:
# the config site (StartDownloader.xml and the zips it names), the support endpoint (POST bodies
# appended to stubs/support.log) and checkip.amazonaws.com (the caller's address).
# Usage: python3 stubs/site.py [port]   (default 8080)
import io, os, re, subprocess, sys, tempfile, zipfile
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
LOG = os.path.join(HERE, "support.log")
CONFIG_PATH = "/software/start/download_file/StartDownloader.xml"


def clean(path):
    return re.sub("/+", "/", path)


def build_files():
    config = open(os.path.join(HERE, "StartDownloader.xml"), "rb").read()
    root = ET.fromstring(config)
    exe_file = os.path.join(tempfile.mkdtemp(), "setup.exe")
    subprocess.run(["mcs", "-out:" + exe_file, os.path.join(HERE, "Setup.cs")], check=True)
    setup = open(exe_file, "rb").read()
    base = clean(urlsplit(root.findtext("path")).path)
    files = {CONFIG_PATH: config}
    for n in (1, 2):
        for i, node in enumerate(root.iter("generalV%d" % n)):
            name = node.get("zip")
            buf = io.BytesIO()
            with zipfile.ZipFile(buf, "w") as z:
                z.writestr(name[:-4] + ".txt", "payload of " + name + "\n")
                if i == 0:
                    z.writestr(root.find("exeV%d" % n).get("exe"), setup)
            files[base + name] = buf.getvalue()
    return files


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body):
        self.send_response(status)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlsplit(self.path)
        if (url.hostname or self.headers.get("Host", "")).startswith("checkip.amazonaws.com"):
            self.answer(200, (self.client_address[0] + "\n").encode())
        elif clean(url.path) in FILES:
            self.answer(200, FILES[clean(url.path)])
        else:
            self.answer(404, b"")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        with open(LOG, "ab") as log:
            log.write(body + b"\n")
        self.answer(200, b"")


FILES = build_files()
ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Handler).serve_forever()
