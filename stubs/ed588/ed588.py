#!/usr/bin/env python3
"""Stand-in for a Brainboxes ED-588 Ethernet I/O module (8 digital inputs, 8 digital outputs),
for this project's tests. It is not the device: it keeps the 8 input and 8 output lines in memory
and answers the DCON-style ASCII commands that the ED-588 documents for its TCP port, the ones the
Brainboxes.IO stand-in in stubs/Brainboxes sends. Each command and each reply ends with CR; AA is
the module address (two hex digits, --address, 01 by default):
    @AA        read the lines  -> >OOII   (OO outputs, II inputs; hex bit masks, bit 0 = line 0)
    #AA1cDD    set output c (0-7) off (DD 00) or on (DD 01)  -> >
    other, or a bad channel or value, to this address  -> ?AA
A command for another address gets no reply.

The test sets the inputs (--inputs HEX) and reads the outputs back with "@AA" over TCP, or from
--log FILE, which gets one line per command with the lines after it: "#011201 -> > OUT=04 IN=05"
(reply "-" when the command was for another address).

Start:  python3 stubs/ed588/ed588.py --port 0 --inputs 05
It prints "LISTENING 127.0.0.1 PORT" once ready.
"""
import argparse
import socketserver
import sys
import threading

lock = threading.Lock()
lines = {'out': 0, 'in': 0}
args = None


def answer(command):
    """Returns the reply to one command, or None when it is for another address."""
    if len(command) < 3 or command[0] not in '@#' or command[1:3].upper() != args.address:
        return None
    body = command[3:]
    if command[0] == '@' and body == '':
        return '>%02X%02X' % (lines['out'], lines['in'])
    if command[0] == '#' and len(body) == 4 and body[0] == '1' and body[1] in '01234567' \
            and body[2:] in ('00', '01'):
        bit = 1 << int(body[1])
        lines['out'] = lines['out'] | bit if body[2:] == '01' else lines['out'] & ~bit
        return '>'
    return '?' + args.address


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        buf = b''
        while True:
            chunk = self.request.recv(1024)
            if not chunk:
                return
            buf += chunk
            while b'\r' in buf:
                raw, buf = buf.split(b'\r', 1)
                command = raw.decode('ascii', 'replace').strip()
                with lock:
                    reply = answer(command)
                    if args.log:
                        with open(args.log, 'a') as f:
                            f.write('%s -> %s OUT=%02X IN=%02X\n' % (command, reply or '-', lines['out'], lines['in']))
                if reply is not None:
                    self.request.sendall((reply + '\r').encode('ascii'))


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    global args
    p = argparse.ArgumentParser(description='ED-588 I/O module stand-in (see the file header).')
    p.add_argument('--port', type=int, default=0)
    p.add_argument('--address', default='01', help='module address, two hex digits')
    p.add_argument('--inputs', default='00', help='input lines as a hex bit mask')
    p.add_argument('--outputs', default='00', help='output lines at start, hex bit mask')
    p.add_argument('--log')
    args = p.parse_args()
    args.address = args.address.upper()
    lines['in'], lines['out'] = int(args.inputs, 16) & 0xFF, int(args.outputs, 16) & 0xFF
    server = Server(('127.0.0.1', args.port), Handler)
    print('LISTENING 127.0.0.1 %d' % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    sys.exit(main())
