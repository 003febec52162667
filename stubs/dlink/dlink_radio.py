#!/usr/bin/env python3
"""Stand-in for a D-Link radio network (a master radio on a TCP terminal server, and the remote
units it reaches by unit ID), for this project's tests. It is not the device: it keeps each unit's
registers in memory and answers the Get/Put frames that
001_RadioTools/src/JALVATRA/RadioTools/Core/DLink/DLinkMessage.cs builds and parses.

Frame received (DLinkMessage.CreateGet/CreatePut):  T LL UUUU RR DATA OK
    T     G (get) or P (put); lower case for a frame that may not wake a sleeping unit
    LL    two hex digits: bytes in UUUU+RR+DATA
    UUUU  unit ID, four hex digits
    RR    register: two hex digits, or four starting with '8' for registers 0x100-0xFFF
    DATA  hex data (put only), then the fixed checksum text "OK"
Any CR/LF after a frame is ignored; bytes outside a frame are skipped.

Reply, ended by CR LF (read back by DLinkMessage.Parse):
    get of a held register       R LL UUUU RR VALUE
    put to a writable register   R LL UUUU RR        (the value is stored)
    register not held/read-only  X LL UUUU RR
    unit ID not in the network   TIME OUT
    --interactive, until a '!'   User Int
Registers 0x80-0xFF can't be told apart from a long register (as in DLinkMessage.Parse).

Seed file (--seed) and state file (--state, rewritten after each stored put), one line each:
    UNIT REGISTER HEXVALUE [ro]      decimal unit and register, e.g. "1 104 0012D687" ('-': empty)
    UNIT                             a unit with no registers yet
--set UNIT:REGISTER=HEX adds to the seed.  --log FILE gets one line per frame received:
    TYPE UNIT REGISTER DATA|- REPLY    e.g. "P 1 1279 - R" (REPLY: R, X, TIMEOUT or UserInt)

Start:  python3 stubs/dlink/dlink_radio.py --port 0 --seed units.txt --log frames.log
It prints "LISTENING 127.0.0.1 PORT" once ready. Serial form: link a pty to it with socat
    socat pty,link=/tmp/ttyDLINK0,raw,echo=0 tcp:127.0.0.1:PORT
and open /tmp/ttyDLINK0 as the serial port (DLinkDevice.Connect(portName, ...)).
"""
import argparse
import os
import socketserver
import sys
import threading

HEX = set('0123456789ABCDEFabcdef')
lock = threading.Lock()
units = {}          # unit -> {register: [hexvalue, readonly]}
state = {'interactive': False}
args = None


def load_seed(lines):
    for line in lines:
        parts = line.split('#', 1)[0].split()
        if not parts:
            continue
        regs = units.setdefault(int(parts[0]), {})
        if len(parts) >= 3:
            value = '' if parts[2] == '-' else parts[2].upper()
            regs[int(parts[1])] = [value, len(parts) > 3 and parts[3] == 'ro']


def save_state():
    if not args.state:
        return
    out = []
    for unit in sorted(units):
        out.append('%d\n' % unit)
        for reg, (value, ro) in sorted(units[unit].items()):
            out.append('%d %d %s%s\n' % (unit, reg, value or '-', ' ro' if ro else ''))
    tmp = args.state + '.tmp'
    with open(tmp, 'w') as f:
        f.writelines(out)
    os.replace(tmp, args.state)


def log(kind, unit, register, data, reply):
    if args.log:
        with open(args.log, 'a') as f:
            f.write('%s %d %d %s %s\n' % (kind, unit, register, data or '-', reply))


def answer(kind, unit, regtext, data):
    """Applies one frame and returns the reply text."""
    register = int(regtext[1:] if len(regtext) == 4 else regtext, 16)
    with lock:
        if state['interactive']:
            reply = 'User Int'
        elif unit not in units:
            reply = 'TIME OUT'
        else:
            regs = units[unit]
            held = regs.get(register)
            value = ''
            if kind == 'G' and held is not None:
                value, code = held[0], 'R'
            elif kind == 'P' and not (held and held[1]):
                regs[register] = [data.upper(), False]
                save_state()
                code = 'R'
            else:
                code = 'X'
            payload = '%04X%s%s' % (unit, regtext, value)
            reply = '%s%02X%s' % (code, len(payload) // 2, payload)
        log(kind, unit, register, data, reply[0] if reply[0] in 'RX' else reply.replace(' ', ''))
    return reply


def take_frame(buf):
    """Returns (frame or None, rest of buffer); None with buf unchanged means 'need more'."""
    while buf:
        c = buf[0]
        if c == '!':
            with lock:
                state['interactive'] = False
        if c not in 'GgPp':
            buf = buf[1:]
            continue
        if len(buf) < 3:
            return None, buf
        if not all(ch in HEX for ch in buf[1:3]):
            buf = buf[1:]
            continue
        end = 3 + 2 * int(buf[1:3], 16) + 2
        head = buf[:end]
        broken = next((i for i, ch in enumerate(head) if ch in '\r\n'), None)
        if broken is not None:
            buf = buf[broken:]
            continue
        if len(buf) < end:
            return None, buf
        if buf[end - 2:end] != 'OK' or not all(ch in HEX for ch in buf[3:end - 2]) or end < 11:
            buf = buf[1:]
            continue
        return buf[:end], buf[end:]
    return None, buf


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        buf = ''
        while True:
            chunk = self.request.recv(4096)
            if not chunk:
                return
            buf += chunk.decode('latin-1')
            while True:
                frame, buf = take_frame(buf)
                if frame is None:
                    break
                payload = frame[3:-2]
                long_reg = payload[4] == '8' and len(payload) >= 8
                regtext = payload[4:8] if long_reg else payload[4:6]
                reply = answer(frame[0].upper(), int(payload[:4], 16), regtext, payload[len(regtext) + 4:])
                self.request.sendall((reply + '\r\n').encode('ascii'))


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    global args
    p = argparse.ArgumentParser(description='D-Link radio stand-in (see the file header).')
    p.add_argument('--port', type=int, default=0)
    p.add_argument('--seed', help='register file: UNIT REGISTER HEXVALUE [ro] per line')
    p.add_argument('--set', action='append', default=[], metavar='UNIT:REG=HEX')
    p.add_argument('--log', help='append one line per frame received')
    p.add_argument('--state', help='rewrite the registers here after each stored put')
    p.add_argument('--interactive', action='store_true', help="answer 'User Int' until a '!'")
    args = p.parse_args()
    if args.seed:
        with open(args.seed) as f:
            load_seed(f)
    load_seed(s.replace(':', ' ').replace('=', ' ') for s in args.set)
    state['interactive'] = args.interactive
    save_state()
    server = Server(('127.0.0.1', args.port), Handler)
    print('LISTENING 127.0.0.1 %d' % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    sys.exit(main())
