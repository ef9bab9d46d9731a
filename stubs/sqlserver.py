#!/usr/bin/env python3
# Stand-in for SQL Server: speaks the part of TDS 7.4 that SqlClient uses for this project's jobs and
# hands each statement to a SQLite database file, after rewriting the T-SQL forms that SQLite lacks.
# Usage: sqlserver.py PORT DATABASE_FILE SCHEMA_SCRIPT (the script runs when the database has no table).
import re, socketserver, sqlite3, struct, sys

PORT, PATH, SCHEMA = int(sys.argv[1]), sys.argv[2], sys.argv[3]
COLLATION = bytes.fromhex('0408d00000')  # Chinese_PRC_CI_AS: LCID 0x0804, code page 936
TICKS = 300 * 86400  # a datetime is stored as days since 1900-01-01 * TICKS + its 1/300 s ticks
REWRITES = [(r'CONVERT\(Int,\s*SCOPE_IDENTITY\(\)\)', 'last_insert_rowid()'),
            (r'\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY KEY', 'INTEGER PRIMARY KEY AUTOINCREMENT')]


def connect():
    db = sqlite3.connect(':memory:', isolation_level=None, check_same_thread=False)
    db.execute('ATTACH ? AS dbo', (PATH,))
    return db


def rewrite(sql):
    for pattern, replacement in REWRITES:
        sql = re.sub(pattern, replacement, sql, flags=re.I)
    return [s for s in re.split(r'\n\s*\n', sql) if s.strip()]


def text(s, size='B'):
    return struct.pack('<' + size, len(s)) + s.encode('utf-16-le')


def token(kind, body):
    return struct.pack('<BH', kind, len(body)) + body


def done(kind, status, count=0, command=0):
    return struct.pack('<BHHQ', kind, status, command, count)


def error(message):
    return token(0xAA, struct.pack('<iBB', 50000, 1, 16) + text(message, 'H') + text('sqlserver.py') + text('') + b'\1\0\0\0')


PRELOGIN = bytes([0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 10, 0, 0, 0, 0, 0, 2])  # version 10, encryption not supported
LOGIN = (token(0xE3, b'\7\5' + COLLATION + b'\0') + token(0xAD, b'\1' + bytes.fromhex('74000004') + text('SQL Server') + bytes([10, 0, 0, 1]))
         + done(0xFD, 0))


def parameters(data, pos):
    values = []
    while pos < len(data):
        size = data[pos]
        name = data[pos + 1:pos + 1 + 2 * size].decode('utf-16-le').lstrip('@')
        kind = data[pos + 2 + 2 * size]
        pos += 3 + 2 * size
        if kind in (0x26, 0x6F):  # INTN, DATETIMN
            size = data[pos + 1]
            raw, pos = data[pos + 2:pos + 2 + size], pos + 2 + size
            value = int.from_bytes(raw, 'little', signed=True) if size else None
            if kind == 0x6F and size:
                days, ticks = struct.unpack('<iI', raw)
                value = days * TICKS + ticks
            values.append((name, value))
        elif kind in (0xE7, 0xA7):  # NVARCHAR, VARCHAR in the announced code page
            size, = struct.unpack_from('<H', data, pos + 7)
            raw, pos = data[pos + 9:pos + 9 + size], pos + 9 + (0 if size == 0xFFFF else size)
            values.append((name, None if size == 0xFFFF else raw.decode('utf-16-le' if kind == 0xE7 else 'cp936')))
        else:
            raise ValueError('parameter type 0x%02X' % kind)
    return values


def result(names, rows):
    kinds = []
    for i, name in enumerate(names):
        declared = TYPES.get(name.upper(), '')
        value = next((row[i] for row in rows if row[i] is not None), None)
        kinds.append('DATE' if 'DATE' in declared else 'INT' if 'INT' in declared or isinstance(value, int) else 'TEXT')
    info = {'INT': b'\x26\4', 'DATE': b'\x6F\x08', 'TEXT': b'\xE7\x40\x1F' + COLLATION}
    out = struct.pack('<BH', 0x81, len(names)) + b''.join(b'\0\0\0\0\1\0' + info[k] + text(n) for n, k in zip(names, kinds))
    for row in rows:
        out += b'\xD1'
        for value, kind in zip(row, kinds):
            if value is None:
                out += b'\xFF\xFF' if kind == 'TEXT' else b'\0'
            elif kind == 'INT':
                out += struct.pack('<Bi', 4, value)
            elif kind == 'DATE':
                out += struct.pack('<BiI', 8, *divmod(value, TICKS))
            else:
                raw = str(value).encode('utf-16-le')
                out += struct.pack('<H', len(raw)) + raw
    return out


class Connection(socketserver.BaseRequestHandler):
    def receive(self, size):
        data = b''
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                raise EOFError
            data += chunk
        return data

    def send(self, data):
        chunks = [data[i:i + 4088] for i in range(0, len(data), 4088)] or [b'']
        for i, chunk in enumerate(chunks):
            self.request.sendall(struct.pack('>BBHHBB', 4, i == len(chunks) - 1, len(chunk) + 8, 0, (i + 1) % 256, 0) + chunk)

    def handle(self):
        db = connect()
        try:
            while True:
                kind, data, last = None, b'', 0
                while not last:
                    kind, last, size = struct.unpack('>BBH', self.receive(4))
                    self.receive(4)
                    data, last = data + self.receive(size - 8), last & 1
                answers = {0x12: PRELOGIN, 0x10: LOGIN, 0x06: done(0xFD, 0x20)}
                self.send(answers[kind] if kind in answers else self.run(db, kind, data))
        except EOFError:
            pass
        finally:
            db.close()

    def run(self, db, kind, data):
        pos, = struct.unpack_from('<I', data)  # ALL_HEADERS
        if kind == 0x0E:  # transaction manager request: 5 begin, 7 commit, 8 rollback
            request, = struct.unpack_from('<H', data, pos)
            statement = {5: 'BEGIN', 7: 'COMMIT', 8: 'ROLLBACK'}.get(request)
            if statement and (request == 5) != db.in_transaction:
                db.execute(statement)
            return done(0xFD, 0)
        rpc, out, status = kind == 0x03, b'', 0
        try:
            if rpc:  # sp_executesql: @stmt, @params, then the values
                pos += 4 if data[pos:pos + 2] == b'\xFF\xFF' else 2 + 2 * struct.unpack_from('<H', data, pos)[0]
                values = parameters(data, pos + 2)
                sql, values = values[0][1], dict(values[2:])
            else:
                sql, values = data[pos:].decode('utf-16-le'), {}
            statements = rewrite(sql)
            for i, statement in enumerate(statements):
                cursor = db.execute(statement, values)
                more = int(rpc or i < len(statements) - 1)  # an RPC's statements end in DONEINPROC, then DONEPROC
                if cursor.description:
                    rows = cursor.fetchall()
                    out += result([d[0] for d in cursor.description], rows) + done(0xFF if rpc else 0xFD, 0x10 | more, len(rows), 0xC1)
                else:
                    out += done(0xFF if rpc else 0xFD, 0x10 | more, max(cursor.rowcount, 0))
        except (sqlite3.Error, ValueError) as e:
            out, status = out + error(str(e)), 2
        if rpc:
            return out + b'\x79\0\0\0\0' + done(0xFE, status)
        return out + done(0xFD, status)


db = connect()
if not db.execute('SELECT 1 FROM dbo.sqlite_master').fetchone():
    db.executescript(';\n'.join(rewrite(open(SCHEMA, encoding='utf-8').read())))
TYPES = {column[1].upper(): column[2].upper() for table, in db.execute("SELECT name FROM dbo.sqlite_master WHERE type = 'table'").fetchall()
         for column in db.execute('PRAGMA dbo.table_info([%s])' % table)}
db.close()
socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer.daemon_threads = True
socketserver.ThreadingTCPServer(('127.0.0.1', PORT), Connection).serve_forever()
