#!/usr/bin/env python3
"""Stand-in for the provisioning web API, for this project's tests (not the real service).

It answers the requests of ApiClient (002_syslog/src/ApiClient.cs) from files in DIR:
  GET  /api/devicetypes              DIR/devicetypes.json (a JSON array of device types)
  GET  /api/templates/TYPE[?serial=S] DIR/templates/TYPE-S.json if there is one, else DIR/templates/TYPE.json
  GET  /api/devices/SERIAL           {"deviceType": TYPE, "serial": SERIAL} for "SERIAL": "TYPE" in DIR/devices.json
  GET  /api/verify?model=M&firmware=F {"valid": true} when one device type holds M and F among its values
  POST /api/provisions, /api/actions the JSON body, appended as one line to DIR/provisions.jsonl or DIR/actions.jsonl
A missing file or record is 404. Each request signs in with the API key in the X-API-Key header
(--key) or with HTTP basic authentication (--user, --password); any other request is 401.
Start: api_server.py --dir DIR --port 0 --key KEY [--user USER --password PASSWORD]
It prints "listening on port N" when it accepts connections.
"""
import argparse
import base64
import json
import os
import re
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

args = None


def load(*parts):
    path = os.path.join(args.dir, *parts)
    if not os.path.isfile(path):
        return None
    with open(path, encoding="utf-8") as f:
        return json.load(f)


def values(obj):
    """Every scalar value in a JSON object, as text."""
    if isinstance(obj, dict):
        for v in obj.values():
            yield from values(v)
    elif isinstance(obj, list):
        for v in obj:
            yield from values(v)
    elif obj is not None:
        yield str(obj)


class Handler(BaseHTTPRequestHandler):
    def signed_in(self):
        if args.key and self.headers.get("X-API-Key") == args.key:
            return True
        auth = self.headers.get("Authorization", "")
        if args.user and auth.startswith("Basic "):
            return base64.b64decode(auth[6:]).decode("utf-8") == "%s:%s" % (args.user, args.password)
        return False

    def answer(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        if not self.signed_in():
            return self.answer(401, {"error": "not signed in"})
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        path = [unquote(p) for p in url.path.strip("/").split("/")]
        body = None
        if path == ["api", "devicetypes"]:
            body = load("devicetypes.json")
        elif len(path) == 3 and path[:2] == ["api", "templates"] and re.fullmatch(r"[\w.-]+", path[2]):
            if "serial" in query and re.fullmatch(r"[\w.-]+", query["serial"]):
                body = load("templates", "%s-%s.json" % (path[2], query["serial"]))
            body = body or load("templates", path[2] + ".json")
        elif len(path) == 3 and path[:2] == ["api", "devices"]:
            kind = (load("devices.json") or {}).get(path[2])
            body = kind and {"deviceType": kind, "serial": path[2]}
        elif path == ["api", "verify"]:
            wanted = [query[k] for k in ("model", "firmware") if k in query]
            valid = any(all(w in set(values(t)) for w in wanted) for t in load("devicetypes.json") or [])
            body = {"valid": valid}
        if body is None:
            return self.answer(404, {"error": "not found"})
        self.answer(200, body)

    def do_POST(self):
        if not self.signed_in():
            return self.answer(401, {"error": "not signed in"})
        names = {"/api/provisions": "provisions.jsonl", "/api/actions": "actions.jsonl"}
        if self.path not in names:
            return self.answer(404, {"error": "not found"})
        record = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        with open(os.path.join(args.dir, names[self.path]), "a", encoding="utf-8") as f:
            f.write(json.dumps(record) + "\n")
        self.answer(201, {})

    def log_message(self, fmt, *a):
        print("%s %s" % (self.command, self.path), flush=True)


def main():
    global args
    parser = argparse.ArgumentParser()
    parser.add_argument("--dir", required=True)
    parser.add_argument("--port", type=int, default=0)
    parser.add_argument("--key")
    parser.add_argument("--user")
    parser.add_argument("--password")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on port %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
