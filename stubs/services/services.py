#!/usr/bin/env python3
"""Stand-in for the program's outside services (see README), all on this machine:
- HTTPS on 127.0.0.1:443 for the host names the code uses (they resolve here through /etc/hosts):
  sign-in and membership (user store, unsigned JWT with isAdmin false), payment and subscription
  (unpaid unless a test's own call to /_standin/pay sets them), phone verification (records the code
  it is asked to send, readable at /_standin/sms), finance, strategy lists and picks, two text documents;
- HTTP on 127.0.0.1:80 for the starter's update server (a folder);
- the middle server: TCP on 127.0.0.1:7010 with the program's frame format, heartbeats every 5 s and
  frames queued by /_standin/mv (the type numbers are read from the program's CONNECT_TYPE enum).
State is kept in $STANDINS_DIR/services/store.json, seeded from store.json beside this file.
"""
import base64, datetime, http.server, json, os, re, secrets, socket, socketserver, ssl, sys, threading, time, urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))
DATA = os.path.join(os.environ.get("STANDINS_DIR", "/tmp/renrirel-standins"), "services")
STORE_FILE = os.path.join(DATA, "store.json")
lock = threading.RLock()

def load_store():
    path = STORE_FILE if os.path.exists(STORE_FILE) else os.path.join(HERE, "store.json")
    with open(path, encoding="utf-8") as f:
        return json.load(f)

store = load_store()

def save():
    with open(STORE_FILE, "w", encoding="utf-8") as f:
        json.dump(store, f, ensure_ascii=False, indent=1)

def b64(obj):
    return base64.urlsafe_b64encode(json.dumps(obj).encode()).rstrip(b"=").decode()

def token_for(user_id):
    return b64({"alg": "none", "typ": "JWT"}) + "." + b64({"id": user_id, "isAdmin": "false", "iat": int(time.time())}) + "."

def user_of_token(token):
    try:
        payload = token.split(".")[1]
        return json.loads(base64.urlsafe_b64decode(payload + "=" * (-len(payload) % 4)))["id"]
    except Exception:
        return None

def body_result(code, message=None):
    inner = {"result_code": code}
    if message:
        inner["result_message"] = message
    return {"body": json.dumps(inner, ensure_ascii=False)}

# ---------------------------------------------------------------- HTTPS routes
def route(host, method, path, query, body, headers):
    users = store["users"]
    if host == "api.service.example":
        if path == "/user/signin":
            u = users.get(body.get("id", ""))
            if u and u.get("password") and u["password"] == body.get("password"):
                return 200, token_for(body["id"])
            return 401, {"message": "invalid id or password"}
        if path == "/user/signup":
            uid = body.get("userid", "")
            if not uid or not body.get("passwd"):
                return 200, body_result("1", "아이디와 비밀번호를 입력하세요.")
            if uid in users:
                return 200, body_result("2", "이미 사용중인 아이디입니다.")
            users[uid] = {"password": body["passwd"], "imp_uid": body.get("imp_uid") or "", "refferal": body.get("refferal") or ""}
            save()
            return 200, body_result("0")
        if path == "/user/findAccount":
            imp = body.get("imp_uid")
            return 200, [{"username": k} for k, u in users.items() if imp and u.get("imp_uid") == imp]
        if path == "/user/resetPassword":
            u = users.get(body.get("username", ""))
            if not u or not body.get("imp_uid") or u.get("imp_uid") != body.get("imp_uid") or not body.get("password"):
                return 400, "not found"
            u["password"] = body["password"]
            save()
            return 200, {"username": body["username"]}
        uid = user_of_token(headers.get("access_token", ""))
        if path in ("/user", "/payment"):
            if uid not in users:
                return 401, {"message": "unauthorized"}
            u = users[uid]
            if path == "/user":
                return 200, {"id": uid, "Subscribe": u.get("subscribe", [])}
            return 200, [{"paymentStatus": u["payment"]}] if u.get("payment") else []
        if path == "/_standin/pay":  # a test's own call: subscribe and pay for a user
            u = users.get(body.get("id", ""))
            if not u:
                return 404, {"message": "no such user"}
            now = datetime.datetime.utcnow()
            u["subscribe"] = [{"status": "ACTIVE", "startDate": now.isoformat(timespec="seconds"),
                               "endDate": (now + datetime.timedelta(days=int(body.get("days", 30)))).isoformat(timespec="seconds")}]
            u["payment"] = "USED"
            save()
            return 200, {"id": body["id"]}
        if path == "/_standin/mv":  # a test's or the script's own call: queue a frame for the middle server's clients
            mv_push(body["type"], body["body"])
            return 200, {"queued": body["type"]}
    if host in ("member-api.example", "membership.example") and path == "/smember/memberCheckN":
        uid = body.get("userid", "")
        if not uid:
            return 200, body_result("1", "아이디를 입력하세요.")
        return 200, body_result("2", "이미 사용중인 아이디입니다.") if uid in users else body_result("0")
    if host == "smsauth.example":
        if path == "/smsauth/sendmessage":
            if not body.get("rcv_phone") or not body.get("auth_number"):
                return 200, {"msg": "WRONG_INPUT"}
            if not body.get("send_from"):
                return 200, {"msg": "INVALID_SEND_FROM"}
            store["sms"][body["rcv_phone"]] = body["auth_number"]
            save()
            return 200, {"msg": "SEND_MESSAGE_OK"}
        if path == "/_standin/sms":  # a test reads the code that was sent
            return 200, {"auth_number": store["sms"].get(query.get("phone", [""])[0], "")}
    if host == "docs.example" and path.startswith("/doc/"):
        text = store["docs"].get(path[len("/doc/"):])
        return (200, text) if text is not None else (404, "not found")
    if host == "finance-api.example" and path.startswith("/finance"):
        code = body.get("codes", "")
        rows = store["finance"].get(code)
        if rows is None:
            return 200, []
        count = int(body.get("count", 2))
        periods = sorted({r["period"] for r in rows})[-count:]
        return 200, [{"code": code, "finance": [r for r in rows if r["period"] in periods]}]
    if host == "finder.example":
        if path == "/logic/gt":
            return 200, store["gt"]
        if path == "/picked/gt":
            for rec in store["gt"]:
                if rec.get("code") == body.get("code") and str(rec.get("lcode")) == str(body.get("lcode")):
                    rec["picked"] = bool(body.get("picked"))
                    rec["pickedMsg"] = body.get("pickedMsg", "")
                    save()
                    return 200, rec
            return 404, {"message": "no such record"}
    if host == "analysis.example" and path == "/strategy":
        since = query.get("discoveryAt", ["0000"])[0]
        return 200, [s for s in store["strategy"] if any(x["discoveryAt"] >= since for x in s["stockInfo"]["strategy"])]
    if host == "logic.example":
        if path == "/gtLogicList/":
            return 200, store["logicList"]
        if path == "/addGtLogicList/":
            item = {"lcode": max([x["lcode"] for x in store["logicList"]] + [0]) + 1, "lname": body.get("lname", "")}
            store["logicList"].append(item)
            save()
            return 200, item
        if path == "/addAdminStock/":
            store["adminStocks"].append(body)
            save()
            return 200, {"result": "ok", "count": len(store["adminStocks"])}
    return 404, {"message": "not found"}

class Https(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def handle_any(self, method):
        url = urllib.parse.urlsplit(self.path)
        n = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(n) if n else b""
        try:
            body = json.loads(raw.decode("utf-8")) if raw.strip() else {}
        except ValueError:
            body = {}
        host = (self.headers.get("Host") or "").split(":")[0].lower()
        with lock:
            status, reply = route(host, method, url.path, urllib.parse.parse_qs(url.query), body if isinstance(body, dict) else {}, self.headers)
        data = (reply if isinstance(reply, str) else json.dumps(reply, ensure_ascii=False)).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8" if isinstance(reply, str) else "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.handle_any("GET")

    def do_POST(self):
        self.handle_any("POST")

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.headers.get("Host"), fmt % args))

# ---------------------------------------------------------------- update server (HTTP, a folder)
class Update(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *a, **kw):
        super().__init__(*a, directory=os.path.join(os.path.dirname(DATA), "update"), **kw)

    def do_POST(self):  # StarterVersion posts for versionSub.dat
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        self.do_GET()

# ---------------------------------------------------------------- middle server (TCP frames)
def connect_types():
    src = open(os.path.join(HERE, "../../003_renrirel/src/Libs/Enums.cs"), encoding="utf-8-sig").read()
    names = re.search(r"enum\s+CONNECT_TYPE\s*{([^}]*)}", src).group(1)
    types, n = {}, 0
    for part in re.sub(r"//[^\n]*", "", names).split(","):
        part = part.strip()
        if not part:
            continue
        if "=" in part:
            part, value = [x.strip() for x in part.split("=")]
            n = int(value)
        types[part] = n
        n += 1
    return types

TYPES = connect_types()
clients = []

def frame(type_no, body):
    data = body.encode("utf-8")
    header = "%08d%02d%s   " % (30 + len(data) + 2, type_no, datetime.datetime.now().strftime("%Y%m%d%H%M%S%f")[:17])
    return b"\x02" + header.encode() + data + b"\x03"

def mv_push(type_name, body):
    type_no = TYPES[type_name] if isinstance(type_name, str) else int(type_name)
    with lock:
        for c in list(clients):
            try:
                c["sock"].sendall(frame(type_no, body))
            except OSError:
                clients.remove(c)

class MiddleServer(socketserver.BaseRequestHandler):
    def handle(self):
        client = {"sock": self.request, "keys": {}}
        with lock:
            clients.append(client)
        buf = b""
        try:
            while True:
                chunk = self.request.recv(4096)
                if not chunk:
                    break
                buf += chunk
                while len(buf) >= 31 and buf[0] == 2:
                    total = int(buf[1:9])
                    if len(buf) < total:
                        break
                    type_no, body = int(buf[9:11]), buf[31:total - 1].decode("utf-8")
                    buf = buf[total:]
                    name = next((k for k, v in TYPES.items() if v == type_no), str(type_no))
                    client["keys"][name] = body
                    with lock:
                        store["mvClients"][name] = body
                        save()
        finally:
            with lock:
                if client in clients:
                    clients.remove(client)

def heartbeat():
    while True:
        time.sleep(5)
        if "HEART_RECV" in TYPES:
            mv_push("HEART_RECV", "HB")

class Threaded(socketserver.ThreadingMixIn, http.server.HTTPServer):
    daemon_threads = True
    allow_reuse_address = True

class ThreadedTcp(socketserver.ThreadingMixIn, socketserver.TCPServer):
    daemon_threads = True
    allow_reuse_address = True

def main():
    os.makedirs(DATA, exist_ok=True)
    for s in store["strategy"]:  # seed dates are relative to the first start
        for x in s["stockInfo"]["strategy"]:
            if "daysAgo" in x:
                x["discoveryAt"] = (datetime.datetime.now() - datetime.timedelta(days=x.pop("daysAgo"))).strftime("%Y-%m-%dT%H:%M:%S")
    store.setdefault("sms", {})
    store.setdefault("mvClients", {})
    save()
    cert = os.path.join(DATA, "..", "tls")
    https = Threaded(("127.0.0.1", 443), Https)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(os.path.join(cert, "server.crt"), os.path.join(cert, "server.key"))
    https.socket = ctx.wrap_socket(https.socket, server_side=True)
    servers = [https, Threaded(("127.0.0.1", 80), Update), ThreadedTcp(("127.0.0.1", 7010), MiddleServer)]
    for s in servers:
        threading.Thread(target=s.serve_forever, daemon=True).start()
    heartbeat()

if __name__ == "__main__":
    main()
