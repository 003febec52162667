#!/usr/bin/env python3
"""Stand-in for a PulseNET server, for this project's tests. It is not the product: it serves the
device export built from a CSV file that the test gives it (first line: column names; then one
device per line), on two listeners, each plain or, with --ssl, TLS from the first byte.

Raw TCP commands, as JALVATRA/RadioTools/Core/PulseNETClient.cs sends them (ASCII, no line end;
with the client's UseEncoding, each command and each answer is Base64 of the ASCII text - the
server answers in the form it was asked in):
    PNPING                     -> ACK_PING
    PNQSLEEP,SERIAL,MINUTES    -> ACK_QSLEEP when SERIAL is a field of a device row and MINUTES a
                                  whole number > 0; otherwise NAK_QSLEEP
    PNEXPORT                   -> the export, then the server closes the connection: one line per
                                  device row, each field in double quotes, joined by ',', lines
                                  ended by CR LF (what PulseNetFileProcessor reads)
    anything else              -> NAK
The connection stays open after PNPING and PNQSLEEP.

HTTP export (what the application's StingrayClient(address, user, password, apiKey, useApiKey)
.RunExport(name, columns) fetches for PulseNetSyncForm):
    GET /api/export/NAME?column=C1&column=C2...   (NAME: --export, "devices" by default)
    200 text/plain: one line per device row, the requested columns in the requested order (all
        columns when none is asked for), joined by '|', lines ended by CR LF, no header line
    500 "Cannot perform operation because column with name: C." for a column the CSV lacks; an
        empty column name (column=) gives an empty field
    404 for another export name or path; 401 when --user/--password or --api-key are given and
        the request carries neither "Authorization: Basic base64(user:password)" nor
        "X-Api-Key: KEY"
--log FILE gets one line per command or request: "PNPING", "PNQSLEEP SERIAL MINUTES ACK_QSLEEP",
"PNEXPORT", "GET /api/export/devices?column=...".

Start:  python3 stubs/pulsenet/pulsenet_server.py --csv devices.csv --port 0 --http-port 0 [--ssl]
It prints "PULSENET 127.0.0.1 PORT" and "HTTP 127.0.0.1 PORT" once ready. With --ssl and no
--cert/--key it makes a throw-away self-signed certificate (CN PulseNET, 127.0.0.1, localhost)
with openssl; a client that checks certificates must trust that file (see --cert).
"""
import argparse
import base64
import binascii
import csv
import http.server
import os
import socketserver
import ssl
import subprocess
import sys
import tempfile
import threading
import urllib.parse

args = None
columns = []
rows = []
log_lock = threading.Lock()


def log(text):
    if args.log:
        with log_lock, open(args.log, 'a') as f:
            f.write(text + '\n')


def load_csv(path):
    with open(path, newline='') as f:
        table = [r for r in csv.reader(f) if r]
    for r in table[1:]:
        for field in r:
            if ',' in field or '"' in field or '\r' in field or '\n' in field:
                sys.exit('pulsenet_server: field %r can not stand in the export (it splits on every comma)' % field)
    return table[0], table[1:]


def export_text():
    return ''.join(','.join('"%s"' % f for f in r) + '\r\n' for r in rows)


def answer(command):
    parts = command.split(',')
    if command == 'PNPING':
        log(command)
        return 'ACK_PING'
    if parts[0] == 'PNQSLEEP' and len(parts) == 3:
        known = any(parts[1] in r for r in rows)
        ok = known and parts[2].isdigit() and int(parts[2]) > 0
        reply = 'ACK_QSLEEP' if ok else 'NAK_QSLEEP'
        log('PNQSLEEP %s %s %s' % (parts[1], parts[2], reply))
        return reply
    log(command)
    return 'NAK'


def decode(data):
    """Returns (command, encoded?), or (None, None) while Base64 text may still be incomplete."""
    text = data.decode('ascii', 'replace').strip()
    if text.startswith('PN'):
        return text, False
    try:
        return base64.b64decode(text, validate=True).decode('ascii').strip(), True
    except (binascii.Error, UnicodeDecodeError, ValueError):
        return None, None


class PulseNetHandler(socketserver.BaseRequestHandler):
    def handle(self):
        conn = self.request
        if args.ssl:
            conn = context.wrap_socket(conn, server_side=True)
        data = b''
        while True:
            chunk = conn.recv(1024)
            if not chunk:
                return
            data += chunk
            command, encoded = decode(data)
            if command is None:
                continue
            data = b''
            if command == 'PNEXPORT':
                log(command)
                text = export_text()
                body = base64.b64encode(text.encode('ascii')) if encoded else text.encode('ascii')
                conn.sendall(body)
                if args.ssl:
                    conn.settimeout(2)
                    try:
                        conn.unwrap()
                    except OSError:
                        pass
                return
            reply = answer(command)
            conn.sendall(base64.b64encode(reply.encode('ascii')) if encoded else reply.encode('ascii'))


class ExportHandler(http.server.BaseHTTPRequestHandler):
    def reply(self, code, text):
        body = text.encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', 'text/plain; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def authorized(self):
        if not (args.user or args.api_key):
            return True
        basic = 'Basic ' + base64.b64encode(('%s:%s' % (args.user, args.password)).encode()).decode()
        return (args.user and self.headers.get('Authorization') == basic) or \
            (args.api_key and self.headers.get('X-Api-Key') == args.api_key)

    def do_GET(self):
        log('GET ' + self.path)
        url = urllib.parse.urlsplit(self.path)
        if url.path.rstrip('/') != '/api/export/' + args.export:
            return self.reply(404, 'No export at %s.' % url.path)
        if not self.authorized():
            return self.reply(401, 'Not authorized.')
        wanted = urllib.parse.parse_qs(url.query, keep_blank_values=True).get('column', [])
        for name in wanted:
            if name and name not in columns:
                return self.reply(500, 'Cannot perform operation because column with name: %s.' % name)
        index = [columns.index(n) if n else None for n in wanted] or list(range(len(columns)))
        lines = ('|'.join(r[i] if i is not None and i < len(r) else '' for i in index) + '\r\n' for r in rows)
        self.reply(200, ''.join(lines))

    def log_message(self, *a):
        pass


class TcpServer(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


class HttpServer(http.server.ThreadingHTTPServer):
    daemon_threads = True


def make_certificate():
    folder = tempfile.mkdtemp(prefix='pulsenet-')
    cert, key = os.path.join(folder, 'cert.pem'), os.path.join(folder, 'key.pem')
    subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '2',
                    '-keyout', key, '-out', cert, '-subj', '/CN=PulseNET',
                    '-addext', 'subjectAltName=DNS:PulseNET,DNS:localhost,IP:127.0.0.1'],
                   check=True, capture_output=True)
    return cert, key


def main():
    global args, columns, rows, context
    p = argparse.ArgumentParser(description='PulseNET server stand-in (see the file header).')
    p.add_argument('--csv', required=True, help='column names, then one device per line')
    p.add_argument('--port', type=int, default=0, help='raw TCP command port')
    p.add_argument('--http-port', type=int, help='HTTP(S) export port (none if left out)')
    p.add_argument('--ssl', action='store_true', help='TLS on both listeners')
    p.add_argument('--cert', help='PEM certificate (with --key); else a self-signed one is made')
    p.add_argument('--key')
    p.add_argument('--export', default='devices')
    p.add_argument('--user')
    p.add_argument('--password', default='')
    p.add_argument('--api-key')
    p.add_argument('--log')
    args = p.parse_args()
    columns, rows = load_csv(args.csv)
    if args.ssl:
        cert, key = (args.cert, args.key) if args.cert else make_certificate()
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(cert, key)
        if not args.cert:
            print('CERTIFICATE ' + cert, flush=True)
    servers = [TcpServer(('127.0.0.1', args.port), PulseNetHandler)]
    print('PULSENET 127.0.0.1 %d' % servers[0].server_address[1], flush=True)
    if args.http_port is not None:
        web = HttpServer(('127.0.0.1', args.http_port), ExportHandler)
        if args.ssl:
            web.socket = context.wrap_socket(web.socket, server_side=True)
        servers.append(web)
        print('HTTP 127.0.0.1 %d' % web.server_address[1], flush=True)
    for s in servers[1:]:
        threading.Thread(target=s.serve_forever, daemon=True).start()
    try:
        servers[0].serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    sys.exit(main())
