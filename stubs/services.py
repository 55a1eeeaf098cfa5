#!/usr/bin/env python3
"""Stand-in for the online services LogStation talks to, for machines without internet: the QRZ
logbook API, eQSL, LoTW (report, and the uploads of stubs/tqsl), Club Log (REST, legacy forms,
cty.php), HRDLog, the HamQTH log, the QRZ.com and HamQTH XML callbooks, the country-file download
(Debian's hamradio-files) and any file a test gives it (LoTW user list, club rosters, cty.xml).
One HTTP server answers for every host at /HOST/PATH; the program reaches it with
LOGSTATION_SERVICES_BASE=http://127.0.0.1:PORT. It keeps what is uploaded and serves it back.

Start: python3 stubs/services.py CONFIG.json [PORT]  (PORT 0 takes a free one; the first line
printed ends with it). CONFIG holds the accounts and the callbook data, e.g.
  {"qrz": {"API-KEY": "IZ0ABC"}, "qrzxml": {"user": "pw", "subscriber": {"password": "pw", "subexp":
   "Fri Jan 1 00:00:00 2027"}}, "hamqth": {"user": "pw"},
   "eqsl": {"IZ0ABC": "pw"}, "lotw": {"IZ0ABC": "pw"}, "hrdlog": {"IZ0ABC": "upload code"},
   "clublog": [{"email": "a@b.c", "password": "pw", "token": "cl_x", "calls": ["IZ0ABC"]}],
   "clublog_api": ["app key"],
   "callbook": {"qrz": {"DL1ABC": {"fname": "Hans"}}, "hamqth": {"DL1ABC": {"nick": "Hans"}}}}
Control paths for tests:
  POST /_stub/confirm/SERVICE/ACCOUNT  ADIF of the QSOs other stations confirmed (qrz, eqsl, lotw)
  POST /_stub/file/HOST/PATH           a file to serve at https://HOST/PATH
  POST /_stub/expire                   ends every callbook session
"""
import gzip, html, itertools, json, os, secrets, sys, threading
from collections import defaultdict
from datetime import datetime, timezone
from email import policy
from email.parser import BytesParser
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote, urlsplit
from xml.sax.saxutils import escape

CFG = {}
LOCK = threading.Lock()
LOGS = defaultdict(list)      # (service, account) -> uploaded records, each with its "_id"
CONFIRMS = defaultdict(list)  # (service, account) -> records the other stations confirmed
FILES = {}                    # "HOST/PATH" -> bytes
SESSIONS = set()
IDS = itertools.count(1001)
for name in ("cty.csv", "cty.dat"):
    if os.path.exists("/usr/share/hamradio-files/" + name):
        FILES["www.country-files.com/cty/" + name] = open("/usr/share/hamradio-files/" + name, "rb").read()


def today():
    return datetime.now(timezone.utc).strftime("%Y%m%d")


def adif_parse(text):
    recs, rec, i = [], {}, 0
    eoh = text.lower().find("<eoh>")
    if eoh >= 0:
        i = eoh + 5
    while (i := text.find("<", i)) >= 0 and (j := text.find(">", i)) >= 0:
        name, _, spec = text[i + 1:j].partition(":")
        n = int(spec.split(":")[0]) if spec.split(":")[0].isdigit() else 0
        if name.upper() == "EOR":
            recs.append(rec)
            rec = {}
        elif n:
            rec[name.upper()] = text[j + 1:j + 1 + n]
        i = j + 1 + n
    return recs


def adif_file(recs, head="LogStation services stand-in"):
    return head + "\n<ADIF_VER:5>3.1.4 <EOH>\n" + "".join(
        "".join(f"<{k}:{len(v)}>{v} " for k, v in r.items() if not k.startswith("_")) + "<EOR>\n" for r in recs)


def minutes(r):
    t = (r.get("TIME_ON", "") + "0000")[:4]
    return int(t[:2]) * 60 + int(t[2:]) if t.isdigit() else 0


def same(a, b, fields=("CALL", "QSO_DATE", "BAND", "MODE")):
    return all(a.get(f, "").upper() == b.get(f, "").upper() for f in fields) and minutes(a) == minutes(b)


def store(service, account, rec, replace=False):
    """Adds an uploaded QSO: (id, was it already there)."""
    log = LOGS[(service, account)]
    old = next((r for r in log if same(r, rec)), None)
    if old and not replace:
        return old["_id"], True
    if old:
        log.remove(old)
    log.append(dict(rec, _id=old["_id"] if old else next(IDS), _mod=today()))
    return log[-1]["_id"], bool(old)


def confirmed(service, account):
    """Each uploaded QSO that another station confirmed, with that station's record and date."""
    out = []
    for r in LOGS[(service, account)]:
        c = next((c for c in CONFIRMS[(service, account)]
                  if same(r, c, ("CALL", "QSO_DATE", "BAND")) and abs(minutes(r) - minutes(c)) <= 30), None)
        if c:
            out.append((r, c, c.get("QSLRDATE") or c["_date"]))
    return out


class Req:
    def __init__(self, h, body):
        u = urlsplit(h.path)
        self.method, self.route, self.body, self.headers = h.command, u.path.lstrip("/"), body, h.headers
        self.query = {k: v[0] for k, v in parse_qs(u.query.replace(";", "&"), keep_blank_values=True).items()}
        ctype = h.headers.get("Content-Type", "")
        self.form = {}
        if ctype.startswith("application/x-www-form-urlencoded"):
            self.form = {k: v[0] for k, v in parse_qs(body.decode(errors="replace"), keep_blank_values=True).items()}
        elif ctype.startswith("multipart/form-data"):
            msg = BytesParser(policy=policy.HTTP).parsebytes(b"Content-Type: " + ctype.encode() + b"\r\n\r\n" + body)
            for part in msg.iter_parts():
                self.form[part.get_param("name", header="content-disposition")] = \
                    part.get_payload(decode=True).decode("utf-8", "replace")


def text(body, status=200, ctype="text/plain; charset=utf-8"):
    return status, ctype, body.encode() if isinstance(body, str) else body


# ---------------------------------------------------------------- QRZ logbook (logbook.qrz.com/api)

def qrz_answer(**kv):
    return text("&".join(f"{k}={v}" for k, v in kv.items()))


def qrz_logbook(q):
    f = q.form
    book = CFG.get("qrz", {}).get(f.get("KEY", ""))
    if book is None:
        return qrz_answer(RESULT="AUTH", REASON="invalid api key")
    book, action = book.upper(), f.get("ACTION", "").upper()
    log = LOGS[("qrz", book)]
    if action == "STATUS":
        data = f"CALLSIGN={book}&BOOK_NAME={book}&COUNT={len(log)}&CONFIRMED={len(confirmed('qrz', book))}"
        return qrz_answer(RESULT="OK", DATA=quote(data, safe=""))
    if action == "INSERT":
        recs = adif_parse(f.get("ADIF", ""))
        if not recs or not recs[0].get("CALL") or not recs[0].get("QSO_DATE"):
            return qrz_answer(RESULT="FAIL", REASON="invalid ADIF: CALL and QSO_DATE are required")
        replace = f.get("OPTION", "").upper() == "REPLACE"
        logid, existed = store("qrz", book, recs[0], replace)
        if existed and not replace:
            return qrz_answer(RESULT="FAIL", REASON="Unable to add QSO to database: duplicate")
        return qrz_answer(RESULT="REPLACE" if existed else "OK", LOGID=logid, COUNT=1)
    if action == "DELETE":
        ids = [i.strip() for i in f.get("LOGIDS", "").split(",") if i.strip()]
        gone = [r for r in log if str(r["_id"]) in ids]
        for r in gone:
            log.remove(r)
        if not gone:
            return qrz_answer(RESULT="FAIL", COUNT=0, REASON="LOGID not found")
        return qrz_answer(RESULT="OK" if len(gone) == len(ids) else "PARTIAL", COUNT=len(gone),
                          **({} if len(gone) == len(ids) else {"REASON": "some LOGIDs not found"}))
    if action == "FETCH":
        opt = dict(o.split(":", 1) for o in f.get("OPTION", "").upper().split(",") if ":" in o)
        conf = {id(r): d for r, c, d in confirmed("qrz", book)}
        frm, _, to = opt.get("BETWEEN", "").replace("-", "").partition("+")
        out = []
        for r in sorted(log, key=lambda r: r["_id"]):
            if (r["_id"] < int(opt.get("AFTERLOGID", 0)) or opt.get("STATUS") == "CONFIRMED" and id(r) not in conf
                    or opt.get("CALL", r.get("CALL", "").upper()) != r.get("CALL", "").upper()
                    or frm and not frm <= r.get("QSO_DATE", "") <= to
                    or max(r["_mod"], conf.get(id(r), "")) < opt.get("MODSINCE", "").replace("-", "")):
                continue
            extra = {"APP_QRZLOG_STATUS": "C", "APP_QRZLOG_QSLDATE": conf[id(r)]} if id(r) in conf else {}
            out.append(dict(r, APP_QRZLOG_LOGID=str(r["_id"]), **extra))
        out = out[:int(opt.get("MAX", 250))]
        if not out:
            return qrz_answer(RESULT="FAIL", COUNT=0, REASON="no log entries found")
        return qrz_answer(RESULT="OK", COUNT=len(out), ADIF=html.escape(adif_file(out), quote=False))
    return qrz_answer(RESULT="FAIL", REASON="unknown action " + action)


# ---------------------------------------------------------------- eQSL (www.eqsl.cc/qslcard)

def eqsl_login(user, password):
    return CFG.get("eqsl", {}).get(user) == password


def eqsl_import(q):
    user = q.form.get("EQSL_USER", "")
    if not eqsl_login(user, q.form.get("EQSL_PSWD")):
        return text("<HTML><BODY>Error: No match on eQSL_User/eQSL_Pswd</BODY></HTML>", ctype="text/html")
    recs, added, notes = adif_parse(q.form.get("ADIFData", "")), 0, []
    for r in recs:
        if not all(r.get(k) for k in ("CALL", "QSO_DATE", "BAND", "MODE")):
            notes.append("Error: Bad record: CALL, QSO_DATE, BAND and MODE are required")
        elif store("eqsl", user.upper(), r)[1]:
            notes.append(f"Warning: {r['CALL']} {r['QSO_DATE']} {r['BAND']} {r['MODE']} Duplicate QSO, not added")
        else:
            added += 1
    return text(f"<HTML><BODY>Result: {added} out of {len(recs)} records added<BR>{'<BR>'.join(notes)}"
                "</BODY></HTML>", ctype="text/html")


def eqsl_inbox(q):
    user = q.query.get("UserName", "")
    if not eqsl_login(user, q.query.get("Password")):
        return text("<HTML><BODY>Error: You have specified an invalid password</BODY></HTML>", ctype="text/html")
    since = q.query.get("RcvdSince", "")
    cards = [(c, d) for r, c, d in confirmed("eqsl", user.upper())]  # the program asks ConfirmedOnly=1
    recs = [dict(c, RCVD_DATE=d, QSL_SENT="Y", QSL_SENT_VIA="E") for c, d in cards if d >= since]
    if not recs:
        return text("<HTML><BODY>There are no log entries for this request</BODY></HTML>", ctype="text/html")
    name = secrets.token_hex(8) + ".adi"
    FILES["www.eqsl.cc/downloadedfiles/" + name] = adif_file(recs, "Received eQSLs for " + user).encode()
    return text(f'<HTML><BODY>Your ADIF log file has been built. <A HREF="..\\downloadedfiles\\{name}">'
                f".ADI file</A></BODY></HTML>", ctype="text/html")


# ---------------------------------------------------------------- LoTW (lotw.arrl.org)

def lotw_report(q):
    user = q.query.get("login", "").upper()
    if CFG.get("lotw", {}).get(user) != q.query.get("password"):
        return text("<HTML><BODY>Username/password incorrect</BODY></HTML>", ctype="text/html")
    since = q.query.get("qso_qslsince", "").replace("-", "")
    own = q.query.get("qso_owncall", "").upper()
    # the program asks qso_qsl=yes: the confirmed QSOs only
    rows = [{**c, **r, "QSL_RCVD": "Y", "QSLRDATE": d} for r, c, d in confirmed("lotw", user) if d >= since]
    rows = [r for r in rows if not own or r.get("STATION_CALLSIGN", "").upper() == own]
    return text(adif_file(rows, f"ARRL Logbook of the World Status Report\n<APP_LoTW_NUMREC:{len(str(len(rows)))}>"
                                f"{len(rows)}").replace("<EOH>", "<eoh>"))


def lotw_upload(q):
    """What stubs/tqsl hands over: the station's callsign (its certificate) and the ADIF file."""
    call = q.form.get("call", "").upper()
    if call not in CFG.get("lotw", {}):
        return text(f"no LoTW account for {call}", 403)
    results = [store("lotw", call, r)[1] for r in adif_parse(q.form.get("adif", "")) if r.get("CALL")]
    return text(json.dumps({"accepted": results.count(False), "duplicates": results.count(True)}),
                ctype="application/json")


# ---------------------------------------------------------------- Club Log (clublog.org)

def clublog_account(q):
    f = q.form
    return next((a for a in CFG.get("clublog", [])
                 if a["email"] == f.get("email") and a["password"] == f.get("password")
                 and f.get("callsign", "").upper() in map(str.upper, a["calls"])
                 and f.get("api") in CFG.get("clublog_api", [])), None)


def clublog_legacy(q):
    if not clublog_account(q):
        return text("Access denied: check email, password, callsign and API key", 403)
    call, page = q.form["callsign"].upper(), q.route.rsplit("/", 1)[-1]
    if page == "realtime.php":
        recs = adif_parse(q.form.get("adif", ""))
        if not recs or not recs[0].get("CALL"):
            return text("Rejected: no valid ADIF record", 400)
        return text("Dupe" if store("clublog", call, recs[0])[1] else "OK")
    if page == "putlogs.php":
        results = [store("clublog", call, r)[1] for r in adif_parse(q.form.get("file", "")) if r.get("CALL")]
        return text(f"Upload accepted: {results.count(False)} new, {results.count(True)} duplicates")
    when, band = q.form.get("datetime", ""), q.form.get("bandid", "")
    log = LOGS[("clublog", call)]
    gone = [r for r in log if r.get("CALL", "").upper() == q.form.get("dxcall", "").upper()
            and r.get("QSO_DATE") == when[:10].replace("-", "") and minutes(r) == minutes({"TIME_ON": when[11:16].replace(":", "")})
            and r.get("BAND", "").upper().replace("CM", "").rstrip("M") == band]
    for r in gone:
        log.remove(r)
    return text("QSO deleted" if gone else "QSO not deleted: no such QSO in the log")


def clublog_rest(q):
    def reply(status, obj):
        return text(json.dumps(obj), status, "application/json")

    def error(status, message):
        return reply(status, {"status": "error", "message": message, "error": {"message": message}})

    token = q.headers.get("Authorization", "").removeprefix("Bearer ").strip()
    acct = next((a for a in CFG.get("clublog", []) if a.get("token") == token), None)
    if not acct:
        return error(401, "invalid or revoked token")
    calls, parts = [c.upper() for c in acct["calls"]], [unquote(p) for p in q.route.split("/")[3:]]

    def put(item):
        call, recs = str(item.get("call", "")).upper(), adif_parse(item.get("adif", ""))
        if call not in calls:
            return 403, {"status": "rejected", "message": f"{call} is not a callsign of this account"}
        if not recs or not recs[0].get("CALL"):
            return 422, {"status": "rejected", "message": "no valid ADIF record"}
        qsoid, dupe = store("clublog", call, recs[0])
        return (200, {"status": "duplicate", "message": "QSO already in the log", "qsoid": qsoid}) if dupe \
            else (201, {"status": "created", "qsoid": qsoid})

    if q.method == "POST" and parts == ["qso"]:
        status, obj = put(json.loads(q.body))
        return reply(status, obj) if status < 300 else error(status, obj["message"])
    if q.method == "POST" and parts == ["qso", "batch"]:
        return reply(200, {"results": [put(i)[1] for i in json.loads(q.body).get("qsos", [])]})
    if q.method == "GET" and len(parts) == 3 and parts[0] == "logs" and parts[2] == "qsos":
        if parts[1].upper() not in calls:
            return error(403, "callsign not on this account")
        dx, limit = q.query.get("dxcall", "").upper(), int(q.query.get("limit", 500))
        rows = [{"qsoid": r["_id"], "call": r["CALL"], "band": r.get("BAND", ""), "mode": r.get("MODE", ""),
                 "date": "{}-{}-{}T{}:{}:{}Z".format(d[:4], d[4:6], d[6:8], t[:2], t[2:4], t[4:6] or "00")}
                for r in LOGS[("clublog", parts[1].upper())] if not dx or r.get("CALL", "").upper() == dx
                for d, t in [(r.get("QSO_DATE", ""), r.get("TIME_ON", "0000"))]]
        return reply(200, {"qsos": rows[:limit]})
    if q.method == "DELETE" and len(parts) == 2 and parts[0] == "qso":
        for call in calls:
            hit = [r for r in LOGS[("clublog", call)] if str(r["_id"]) == parts[1]]
            if hit:
                LOGS[("clublog", call)].remove(hit[0])
                return reply(200, {"status": "deleted"})
        return error(404, "QSO not found")
    return error(404, "no such endpoint")


def clublog_cty(q):
    if q.query.get("api") not in CFG.get("clublog_api", []):
        return text("Invalid API key", 403)
    if "cdn.clublog.org/cty.xml" not in FILES:
        return text("cty.xml not available", 404)
    return 200, "application/x-gzip", gzip.compress(FILES["cdn.clublog.org/cty.xml"])


# ---------------------------------------------------------------- HRDLog and HamQTH log

def hrdlog(q):
    f = q.form

    def xml(inner):
        return text(f'<?xml version="1.0" encoding="utf-8"?><NewEntryResponse>{inner}</NewEntryResponse>',
                    ctype="text/xml")

    call = f.get("Callsign", "").upper()
    if CFG.get("hrdlog", {}).get(call) != f.get("Code"):
        return xml("<error>Invalid callsign or upload code</error>")
    log = LOGS[("hrdlog", call)]
    if f.get("Cmd", "").upper() == "DELETE":
        keys = adif_parse(f.get("ADIFKey", ""))
        gone = [r for r in log for k in keys[:1] if same(r, k, ("CALL", "QSO_DATE"))]
        for r in gone:
            log.remove(r)
        return xml(f"<delete>{len(gone)}</delete>")
    recs = [r for r in adif_parse(f.get("ADIFData", "")) if r.get("CALL")]
    if not recs:
        return xml("<error>Invalid ADIF record</error>")
    dupes = [store("hrdlog", call, r)[1] for r in recs]
    if all(dupes):
        return xml("<error>Duplicate QSO</error>")
    return xml(f"<insert>{dupes.count(False)}</insert>")


def hamqth_log(q):
    f = q.form
    if CFG.get("hamqth", {}).get(f.get("u")) != f.get("p"):
        return text("Error: wrong user name or password", 403)
    call, recs = f.get("c", "").upper(), adif_parse(f.get("adif", ""))
    if not recs or not recs[0].get("CALL"):
        return text("Error: no valid ADIF record", 400)
    if f.get("cmd") == "insert":
        return text("QSO already exists in the log", 400) if store("hamqth", call, recs[0])[1] else text("QSO inserted")
    if f.get("cmd") == "delete":
        log = LOGS[("hamqth", call)]
        old = {k[4:]: v for k, v in recs[0].items() if k.startswith("OLD_")} or recs[0]
        gone = [r for r in log if same(r, old)]
        for r in gone:
            log.remove(r)
        return text("QSO deleted") if gone else text("QSO not found", 400)
    return text("Error: unknown command", 400)


# ---------------------------------------------------------------- XML callbooks (sessions)

def fields(d):
    return "".join(f"<{k}>{escape(str(v))}</{k}>" for k, v in d.items())


def qrz_xml(q):
    def doc(inner):
        return text(f'<?xml version="1.0" encoding="utf-8"?><QRZDatabase version="1.34" '
                    f'xmlns="http://xmldata.qrz.com">{inner}</QRZDatabase>', ctype="text/xml")

    a, now = q.query, datetime.now(timezone.utc).strftime("%a %b %d %H:%M:%S %Y")
    if "username" in a:
        acct = CFG.get("qrzxml", {}).get(a["username"])
        acct = {"password": acct} if isinstance(acct, str) else acct or {}
        if acct.get("password") != a.get("password"):
            return doc(f"<Session><Error>Username/password incorrect</Error><GMTime>{now}</GMTime></Session>")
        key = secrets.token_hex(16)
        SESSIONS.add(key)
        sub = escape(acct.get("subexp", "non-subscriber"))
        return doc(f"<Session><Key>{key}</Key><Count>0</Count><SubExp>{sub}</SubExp>"
                   f"<GMTime>{now}</GMTime></Session>")
    if a.get("s") not in SESSIONS:
        return doc(f"<Session><Error>Session Timeout</Error><GMTime>{now}</GMTime></Session>")
    call = a.get("callsign", "").upper()
    info = CFG.get("callbook", {}).get("qrz", {}).get(call)
    session = f"<Key>{a['s']}</Key><GMTime>{now}</GMTime>"
    if info is None:
        return doc(f"<Session><Error>Not found: {escape(call)}</Error>{session}</Session>")
    return doc(f"<Callsign><call>{call}</call>{fields(info)}</Callsign><Session>{session}</Session>")


def hamqth_xml(q):
    def doc(inner):
        return text(f'<?xml version="1.0"?><HamQTH version="2.8" xmlns="https://www.hamqth.com">{inner}</HamQTH>',
                    ctype="text/xml")

    a = q.query
    if "u" in a:
        if CFG.get("hamqth", {}).get(a["u"]) != a.get("p"):
            return doc("<session><error>Wrong user name or password</error></session>")
        sid = secrets.token_hex(16)
        SESSIONS.add(sid)
        return doc(f"<session><session_id>{sid}</session_id></session>")
    if a.get("id") not in SESSIONS:
        return doc("<session><error>Session does not exist or expired</error></session>")
    call = a.get("callsign", "").upper()
    info = CFG.get("callbook", {}).get("hamqth", {}).get(call)
    if info is None:
        return doc("<session><error>Callsign not found</error></session>")
    return doc(f"<search><callsign>{call.lower()}</callsign>{fields(info)}</search>")


# ---------------------------------------------------------------- control paths and files

def control(q):
    parts = q.route.split("/", 4)
    if parts[1] == "confirm" and len(parts) == 4:
        recs = [dict(r, _date=today()) for r in adif_parse(q.body.decode())]
        CONFIRMS[(parts[2].lower(), parts[3].upper())].extend(recs)
        return text(str(len(recs)))
    if parts[1] == "file":
        FILES[q.route.split("/", 2)[2]] = q.body
        return text("stored")
    if parts[1] == "expire":
        SESSIONS.clear()
        return text("expired")
    return text("unknown control path", 404)


ROUTES = {
    "logbook.qrz.com/api": qrz_logbook,
    "www.eqsl.cc/qslcard/ImportADIF.cfm": eqsl_import,
    "www.eqsl.cc/qslcard/DownloadInBox.cfm": eqsl_inbox,
    "lotw.arrl.org/lotwuser/lotwreport.adi": lotw_report,
    "lotw.arrl.org/lotw/upload": lotw_upload,
    "clublog.org/realtime.php": clublog_legacy,
    "clublog.org/putlogs.php": clublog_legacy,
    "clublog.org/delete.php": clublog_legacy,
    "cdn.clublog.org/cty.php": clublog_cty,
    "robot.hrdlog.net/NewEntry.aspx": hrdlog,
    "www.hamqth.com/qso_realtime.php": hamqth_log,
    "www.hamqth.com/xml.php": hamqth_xml,
    "xmldata.qrz.com/xml/current/": qrz_xml,
}


def dispatch(q):
    if q.route.startswith("_stub/"):
        return control(q)
    if q.route.startswith("clublog.org/api/v1/"):
        return clublog_rest(q)
    if q.route in ROUTES:
        return ROUTES[q.route](q)
    return (200, "application/octet-stream", FILES[q.route]) if q.route in FILES else text("Not found", 404)


class Handler(BaseHTTPRequestHandler):
    def answer(self):
        q = Req(self, self.rfile.read(int(self.headers.get("Content-Length") or 0)))
        with LOCK:
            try:
                status, ctype, body = dispatch(q)
            except Exception as e:  # a request the stand-in cannot read
                status, ctype, body = text(f"stand-in error: {e!r}", 500)
        self.send_response(status)
        # One request a connection: said outright, so a client never sends its next request on a
        # connection this server is about to close.
        self.send_header("Connection", "close")
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    do_GET = do_POST = do_DELETE = answer

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    CFG.update(json.load(open(sys.argv[1])) if len(sys.argv) > 1 else {})
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 5080), Handler)
    print(f"LogStation services stand-in on http://127.0.0.1:{server.server_address[1]}", flush=True)
    server.serve_forever()
