#!/usr/bin/env python3
# Stand-in for the product's web servers (notices, install records, update check and
# licence registration), serving 127.0.0.1 only from its own data file.
# Usage: python3 server.py [port (18080)] [data file (data.json beside this script)]
import json, os, re, sys, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qsl

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 18080
DATA = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json")
lock = threading.Lock()


def load():
    with open(DATA, encoding="utf-8") as f:
        d = json.load(f)
    for k, v in (("notices", []), ("installs", []), ("versions", {})):
        d.setdefault(k, v)
    return d


def save(d):
    tmp = DATA + ".tmp"
    with open(tmp, "w", encoding="utf-8") as f:
        json.dump(d, f, ensure_ascii=False, indent=1)
    os.replace(tmp, DATA)


def newer(a, b):
    """True when dotted version a is newer than b."""
    num = lambda s: [int(x) if x.isdigit() else 0 for x in re.split(r"[.,]", str(s).strip())]
    x, y = num(a), num(b)
    n = max(len(x), len(y))
    return x + [0] * (n - len(x)) > y + [0] * (n - len(y))


def waiting(d, guid):
    for n in d["notices"]:
        if n.get("waiting") and guid and n.get("appguid", "").upper() == guid.upper():
            return n
    return None


def notice(q):
    mode, guid = q.get("mode", "").lower(), q.get("appguid", "")
    with lock:
        d = load()
        n = waiting(d, guid)
        if mode in ("tick", "check"):
            return "1" if n else "0"
        if mode == "getbyuser":
            if not n:
                return "0"
            n["waiting"] = False
            save(d)
            return json.dumps({k: n.get(k, "") for k in ("title", "content", "address")}, ensure_ascii=False)
    return "0"


def install(q):
    if not q.get("guid"):
        return "0"
    with lock:
        d = load()
        d["installs"].append({k: q.get(k, "") for k in ("guid", "maccode", "lx")})
        save(d)
    return "1"


def reg(q):
    if q.get("st") != "0":
        return "0"  # registration: this licence stand-in never accepts a serial
    with lock:
        v = load()["versions"].get(q.get("lx", ""), {}).get(q.get("t", ""))
    if v and newer(v, q.get("vs", "0")):
        return "%s,http://127.0.0.1:%d/" % (v, PORT)
    return "0"


ROUTES = {"/notice.ashx": notice, "/exam/ins.ashx": install, "/reg.ashx": reg}


class Handler(BaseHTTPRequestHandler):
    def answer(self, body=b""):
        u = urlsplit(self.path)
        q = dict(parse_qsl(u.query))  # blank pieces such as "&&" are skipped
        if body:
            q.update(parse_qsl(body.decode("utf-8", "replace")))
        route = ROUTES.get(re.sub(r"/+", "/", u.path).lower())
        try:
            code, text = (200, route(q)) if route else (404, "not found")
        except Exception as e:  # e.g. an unreadable data file
            code, text = 500, "error: %s" % e
        data = text.encode("utf-8")
        self.send_response(code)
        ctype = "application/json" if text.startswith("{") else "text/plain"
        self.send_header("Content-Type", ctype + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)
        print("%s %s -> %d %s" % (self.command, self.path, code, text), flush=True)

    def do_GET(self):
        self.answer()

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length") or 0)))

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    print("stand-in server on http://127.0.0.1:%d/ data %s" % (PORT, DATA), flush=True)
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
