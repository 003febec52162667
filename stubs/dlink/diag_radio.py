#!/usr/bin/env python3
"""Stand-in for a narrowband radio's diagnostics port, for this project's tests (not the radio): a
TCP terminal that answers the commands SerialDeviceController and NarrowbandHelper.EnterDiagnostics
send (see the diagnostics-mode members of SerialDeviceHelper). Its settings are kept in memory,
keyed by command name.

Input is text; a command ends with CR (LF and empty commands are skipped). Answers:
    ESC [ 1 ~        "ESC to Exit" on a line: the diagnostics prompt
    NAME             "NAME", then "value=VALUE fault=00 OK" for a held setting, or
                     "value=NO RESPONSE" when the radio has no such setting
    NAME=VALUE       stores the setting: "NAME=VALUE", then "YES>" (stored) or "NO>" (unknown)
    SCMD             "SCMD", a blank line, then the pairs NAME / value line of every setting,
                     separated by blank lines
    ZONE             "ZONE", then one line a zone counter: "Tx|Rx|Error NETWORK Y|N COUNT"
    ZONECLR          zeroes the zone counters: "ZONECLR", "value=0 fault=00 OK"
Answers end without a line end, as the radio leaves its cursor after them.

    --set NAME=VALUE      a setting (repeat)
    --zone KIND:NET:Y|N:COUNT   a zone counter (repeat)
Start:  python3 stubs/dlink/diag_radio.py --port 0 --set GSER=940012 ...
It prints "LISTENING 127.0.0.1 PORT" once ready. Serial form: link a pty to it with socat
    socat pty,link=PORTNAME,raw,echo=0 tcp:127.0.0.1:PORT
"""
import argparse
import socketserver
import sys
import threading

lock = threading.Lock()
settings = {}
zones = []


def value_line(value):
    return 'value=%s fault=00 OK' % value


def answer(command):
    with lock:
        if command.startswith('\x1b[1~'):
            return 'ESC to Exit'
        if '=' in command:
            name, value = command.split('=', 1)
            if name not in settings:
                return command + '\r\nNO>'
            settings[name] = value
            return command + '\r\nYES>'
        if command == 'SCMD':
            return 'SCMD\r\n\r\n' + '\r\n\r\n'.join('%s\r\n%s' % (n, value_line(v)) for n, v in sorted(settings.items()))
        if command == 'ZONE':
            return 'ZONE' + ''.join('\r\n%s %s %s %d' % tuple(z) for z in zones)
        if command == 'ZONECLR':
            for zone in zones:
                zone[3] = 0
            return 'ZONECLR\r\n' + value_line(0)
        if command in settings:
            return command + '\r\n' + value_line(settings[command])
        return command + '\r\nvalue=NO RESPONSE'


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        buf = ''
        while True:
            chunk = self.request.recv(4096)
            if not chunk:
                return
            buf += chunk.decode('ascii', 'replace')
            while '\r' in buf:
                command, buf = buf.split('\r', 1)
                command = command.strip('\n')
                if command:
                    self.request.sendall(answer(command).encode('ascii'))


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('--port', type=int, default=0)
    parser.add_argument('--set', action='append', default=[])
    parser.add_argument('--zone', action='append', default=[])
    args = parser.parse_args()
    for item in args.set:
        name, value = item.split('=', 1)
        settings[name] = value
    for item in args.zone:
        kind, net, remote, count = item.split(':')
        zones.append([kind, net, remote, int(count)])
    server = socketserver.ThreadingTCPServer(('127.0.0.1', args.port), Handler)
    server.daemon_threads = True
    print('LISTENING 127.0.0.1 %d' % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    sys.exit(main())
