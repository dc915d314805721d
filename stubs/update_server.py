#!/usr/bin/env python3
"""Stand-in for DaXieConvertor's update server and official site, which can't be had here.

Listens on localhost (port 8765, or the first argument), where string ids 92 and 492 point:
  /update?version=V&key=&app=A  compares V with the version in latest.json beside this file and,
                                when V is older, replies with the update (caption, message, url,
                                enforced from latest.json); otherwise with no message.
  /                             the official site, which is also the download page: names the latest version.
latest.json is read at each request, so it can be edited while this runs.
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "latest.json")


def version_key(text):
    return tuple(int(part) for part in text.split(".") if part.isdigit())


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        with open(DATA, encoding="utf-8") as f:
            latest = json.load(f)
        site = "http://%s/" % self.headers.get("Host", "localhost")
        url = urlparse(self.path)
        if url.path == "/update":
            sent = parse_qs(url.query).get("version", [""])[0]
            reply = {"enforced": False}
            if version_key(sent) < version_key(latest["version"]):
                enforced = bool(latest.get("enforced"))
                ask = "必须更新后才能继续使用，即将打开下载页面。" if enforced else "是否前往下载？"
                reply = {"enforced": enforced, "caption": "发现新版本",
                         "message": "发现新版本 %s，当前版本 %s，%s" % (latest["version"], sent, ask),
                         "url": site}
            self.send(json.dumps(reply, ensure_ascii=False), "application/json")
        elif url.path == "/":
            self.send("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>人民币大写金额转换器</title></head>"
                      "<body><h1>人民币大写金额转换器</h1><p>最新版本：%s</p></body></html>" % latest["version"],
                      "text/html")
        else:
            self.send_error(404)

    def send(self, text, content_type):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", content_type + "; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("localhost", port), Handler).serve_forever()
