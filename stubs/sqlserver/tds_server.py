#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server, for upgrader.exe's DAL.DBHelper where no SQL Server can be had.

It speaks the part of TDS 7.4 that System.Data.SqlClient speaks: prelogin (no encryption), login7,
SQL batch and RPC sp_executesql with NVarChar, VarChar, Decimal, Image and DateTime parameters.
Every statement runs for real in SQLite (in memory, fresh at each start, schema from
src/DAL/schema.sql); only the T-SQL that SQLite lacks is changed: TOP n, DELETE without FROM, the
dbo. prefix, ISNULL (as IFNULL) and GETDATE() (a function of the same name).

usage: tds_server.py PORT USER PASSWORD DATABASE   (PORT 0 picks a free port; the port is printed)
"""
import datetime, os, re, socketserver, sqlite3, struct, sys, threading

SCHEMA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "..", "src", "DAL", "schema.sql")
COLLATION = bytes.fromhex("0408d00000")  # Chinese_PRC_CI_AS: LCID 0x0804, code page 936
CODEPAGE = "gbk"
EPOCH = datetime.datetime(1900, 1, 1)
LOCK = threading.Lock()


def us_varchar(s):
    return struct.pack("<H", len(s)) + s.encode("utf-16-le")


def b_varchar(s):
    return struct.pack("<B", len(s)) + s.encode("utf-16-le")


def token(tok, body):
    return bytes([tok]) + struct.pack("<H", len(body)) + body


def done(tok, status, count=0):
    return struct.pack("<BHHQ", tok, status, 0, count)


def error(number, msg, cls=16):
    return token(0xAA, struct.pack("<iBB", number, 1, cls) + us_varchar(msg) + b_varchar("stand-in")
                 + b_varchar("") + struct.pack("<i", 1))


# ---- the database -------------------------------------------------------------------------------

def sqlite_sql(sql):
    """The T-SQL that SQLite lacks, in SQLite's words."""
    sql = re.sub(r"(\[dbo\]|\bdbo)\.", "", sql, flags=re.I)
    m = re.match(r"\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", sql, re.I | re.S)
    if m:
        sql = "SELECT " + m.group(2) + " LIMIT " + m.group(1)
    sql = re.sub(r"\bISNULL\s*\(", "IFNULL(", sql, flags=re.I)
    return re.sub(r"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", sql, flags=re.I)


def open_db(schema):
    db = sqlite3.connect(":memory:", check_same_thread=False)
    db.create_function("GETDATE", 0, lambda: datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S.%f")[:23])
    ddl = re.sub(r"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "INTEGER", sqlite_sql(schema), flags=re.I)
    db.executescript(ddl.replace("(max)", ""))
    # column name -> (type, size or scale), as the schema declares it
    types = {}
    for name, typ, arg in re.findall(r"^\s*\[?(\w+)\]?\s+(int|nvarchar|varchar|decimal|image|datetime)\b(?:\(([^)]*)\))?",
                                     schema, re.I | re.M):
        types[name.lower()] = (typ.lower(), arg.split(",")[-1].strip() if arg else "")
    return db, types


# ---- values -------------------------------------------------------------------------------------

def to_datetime(days, ticks):
    return (EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))).strftime("%Y-%m-%d %H:%M:%S.%f")[:23]


def column_type(name, values, types):
    if name.lower() in types:
        return types[name.lower()]
    v = next((v for v in values if v is not None), None)
    if isinstance(v, int):
        return ("int", "")
    if isinstance(v, bytes):
        return ("image", "")
    return ("nvarchar", "4000")


def type_info(typ, arg, table):
    if typ == "int":
        return b"\x26\x04"
    if typ in ("nvarchar", "varchar"):
        return (b"\xe7" if typ == "nvarchar" else b"\xa7") + struct.pack("<H", 8000) + COLLATION
    if typ == "decimal":
        return b"\x6a\x11" + bytes([18, int(arg or 0)])
    if typ == "datetime":
        return b"\x6f\x08"
    return b"\x22" + struct.pack("<i", 0x7FFFFFFF) + b"\x01" + us_varchar(table)


def encode(typ, arg, v):
    if v is None:
        return b"\xff\xff" if typ in ("nvarchar", "varchar") else b"\x00"
    if typ == "int":
        return b"\x04" + struct.pack("<i", v)
    if typ in ("nvarchar", "varchar"):
        data = str(v).encode("utf-16-le" if typ == "nvarchar" else CODEPAGE, "replace")
        return struct.pack("<H", len(data)) + data
    if typ == "decimal":
        n = round(float(v) * 10 ** int(arg or 0))
        return b"\x11" + bytes([1 if n >= 0 else 0]) + abs(n).to_bytes(16, "little")
    if typ == "datetime":
        d = datetime.datetime.fromisoformat(str(v)) - EPOCH
        return b"\x08" + struct.pack("<iI", d.days, round((d.seconds + d.microseconds / 1e6) * 300))
    return b"\x10" + bytes(16) + bytes(8) + struct.pack("<i", len(v)) + bytes(v)


def read_value(p, pos):
    """One TYPE_INFO and value of an RPC parameter; returns (value, next position)."""
    t = p[pos]
    pos += 1
    if t in (0xE7, 0xA7, 0xA5):  # nvarchar, varchar, varbinary
        maxlen, = struct.unpack_from("<H", p, pos)
        pos += 2 if t == 0xA5 else 7
        if maxlen == 0xFFFF:  # (max): partly length-prefixed chunks
            if p[pos:pos + 8] == b"\xff" * 8:
                return None, pos + 8
            pos, data = pos + 8, b""
            while True:
                n, = struct.unpack_from("<I", p, pos)
                data, pos = data + p[pos + 4:pos + 4 + n], pos + 4 + n
                if n == 0:
                    break
        else:
            n, = struct.unpack_from("<H", p, pos)
            if n == 0xFFFF:
                return None, pos + 2
            data, pos = p[pos + 2:pos + 2 + n], pos + 2 + n
        return data if t == 0xA5 else data.decode("utf-16-le" if t == 0xE7 else CODEPAGE), pos
    if t in (0x6A, 0x6C):  # decimal, numeric
        scale, n = p[pos + 2], p[pos + 3]
        pos += 4
        if n == 0:
            return None, pos
        mag = int.from_bytes(p[pos + 1:pos + n], "little")
        return (mag if p[pos] else -mag) / 10 ** scale, pos + n
    if t == 0x6F:  # datetime
        n = p[pos + 1]
        pos += 2
        if n == 0:
            return None, pos
        return to_datetime(*struct.unpack_from("<iI", p, pos)), pos + n
    if t == 0x22:  # image
        n, = struct.unpack_from("<i", p, pos + 4)
        pos += 8
        return (None, pos) if n == -1 else (p[pos:pos + n], pos + n)
    raise ValueError("parameter type 0x%02x is not served" % t)


# ---- the protocol -------------------------------------------------------------------------------

class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        data = b""
        while True:
            head = self.recv(8)
            if head is None:
                return None, None
            data += self.recv(struct.unpack(">H", head[2:4])[0] - 8) or b""
            if head[1] & 1:
                return head[0], data

    def recv(self, n):
        buf = b""
        while len(buf) < n:
            part = self.request.recv(n - len(buf))
            if not part:
                return None
            buf += part
        return buf

    def send(self, payload):
        for i in range(0, len(payload), 4088):
            chunk = payload[i:i + 4088]
            last = i + 4088 >= len(payload)
            self.request.sendall(struct.pack(">BBHHBB", 4, 1 if last else 0, len(chunk) + 8, 0, 1, 0) + chunk)

    def handle(self):
        while True:
            typ, p = self.read_message()
            if typ is None:
                return
            if typ == 0x12:
                self.send(prelogin())
            elif typ == 0x10:
                reply, ok = self.server.login(p)
                self.send(reply)
                if not ok:
                    return
            elif typ == 0x01:
                text = p[struct.unpack_from("<I", p)[0]:].decode("utf-16-le")
                self.send(self.server.run(text, {}, 0xFD, 0x10))
            elif typ == 0x03:
                self.send(self.server.rpc(p))
            elif typ == 0x06:
                self.send(done(0xFD, 0x20))


def prelogin():
    opts = [(0, bytes([11, 0, 0x0B, 0xB8, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x00")]
    head, body = b"", b""
    for t, d in opts:
        head += struct.pack(">BHH", t, 5 * len(opts) + 1 + len(body), len(d))
        body += d
    return head + b"\xff" + body


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True

    def __init__(self, port, user, password, database):
        super().__init__(("127.0.0.1", port), Handler)
        self.user, self.password, self.database = user, password, database
        with open(SCHEMA, encoding="utf-8") as f:
            self.db, self.types = open_db(f.read())

    def login(self, p):
        def field(off):
            ib, cch = struct.unpack_from("<HH", p, off)
            return p[ib:ib + 2 * cch]
        user = field(40).decode("utf-16-le")
        password = bytes((((b ^ 0xA5) & 0x0F) << 4) | ((b ^ 0xA5) >> 4) for b in field(44)).decode("utf-16-le")
        database = field(68).decode("utf-16-le") or self.database
        if user != self.user or password != self.password:
            return error(18456, "Login failed for user '%s'." % user, 14) + done(0xFD, 2), False
        if database.lower() != self.database.lower():
            return error(4060, "Cannot open database \"%s\" requested by the login." % database, 11) + done(0xFD, 2), False
        ack = b"\x01" + bytes([0x74, 0, 0, 4]) + b_varchar("SQL Server stand-in") + bytes([11, 0, 0x0B, 0xB8])
        return (token(0xE3, b"\x01" + b_varchar(self.database) + b_varchar("master"))
                + token(0xE3, b"\x07\x05" + COLLATION + b"\x00")
                + token(0xAD, ack)
                + token(0xE3, b"\x04" + b_varchar("4096") + b_varchar("4096"))
                + done(0xFD, 0)), True

    def rpc(self, p):
        pos = struct.unpack_from("<I", p)[0]
        n, = struct.unpack_from("<H", p, pos)
        pos += 4 + (2 if n == 0xFFFF else 2 * n)
        values = []
        try:
            while pos < len(p):
                n = p[pos]
                name = p[pos + 1:pos + 1 + 2 * n].decode("utf-16-le")
                value, pos = read_value(p, pos + 2 + 2 * n)
                values.append((name.lstrip("@"), value))
        except (ValueError, struct.error) as e:
            return error(8180, str(e)) + done(0xFE, 2)
        # sp_executesql: the statement, its parameter declarations, then the parameters
        reply = self.run(values[0][1], dict(values[2:]), 0xFF, 0x11)
        return reply + b"\x79" + struct.pack("<i", 0) + done(0xFE, 2 if reply.startswith(b"\xaa") else 0)

    def run(self, sql, params, done_token, status):
        """Runs one statement; the reply is its rows (if any) and a DONE with its row count."""
        sql = sqlite_sql(sql)
        try:
            with LOCK:
                cur = self.db.execute(sql, params)
                rows = cur.fetchall()
                self.db.commit()
        except sqlite3.Error as e:
            return error(208 if "no such table" in str(e) else 102, str(e)) + done(done_token, 2)
        if cur.description is None:
            return done(done_token, status, max(cur.rowcount, 0))
        table = re.search(r"\bFROM\s+\[?(\w+)", sql, re.I)
        names = [d[0] for d in cur.description]
        cols = [column_type(n, [r[i] for r in rows], self.types) for i, n in enumerate(names)]
        out = b"\x81" + struct.pack("<H", len(cols))
        for name, (typ, arg) in zip(names, cols):
            out += struct.pack("<IH", 0, 1) + type_info(typ, arg, table.group(1) if table else "") + b_varchar(name)
        for r in rows:
            out += b"\xd1" + b"".join(encode(typ, arg, v) for (typ, arg), v in zip(cols, r))
        return out + done(done_token, status, len(rows))


if __name__ == "__main__":
    if len(sys.argv) != 5:
        sys.exit(__doc__)
    server = Server(int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4])
    print("listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()
