#!/usr/bin/env python3
"""Stand-in for the Raspberry Pi unit whose serial console rate ConnectionSettingsForm sets, for
this project's tests; it is not the unit. It keeps the console's baud rate (--baud) in memory.

Telnet (--port): offers WILL ECHO and WILL SUPPRESS-GO-AHEAD and skips the telnet commands the
client sends back; asks "raspberrypi login: " and "Password: " (--user, --password; a wrong pair
gets "Login incorrect" and the login prompt again), then answers each command line (ended by
CR LF, CR NUL or LF) and shows the prompt "pi@raspberrypi:~ $ ". The command texts are the ones
ConnectionSettingsForm sends, which are hidden strings: here the texts the string-table stand-in
gives them.
    -2109383302 [RATE]   sets the console rate to RATE, one of the standard rates; the code's
                         format carries the rate, but the stand-in's text for it has no place
                         for one, so the form's command comes without it: "no rate given"
    -2109382972, -2109383259, -2109383192
                         the other commands of the form's sequence: accepted
    exit                 ends the session
    anything else        "-sh: COMMAND: not found"

Serial (--serial PATH): a pseudo-terminal linked at PATH. Text holding the probe (--probe) is
answered with the reply (--reply) when the speed the client set on the line is the console rate;
at any other speed the unit's bytes arrive garbled, as from a UART at another rate.

--log FILE gets one line per event: "login USER", "login refused USER", "command TEXT",
"rate RATE", "probe SPEED answered|garbled".
Start:  python3 stubs/raspberrypi/telnet_unit.py --port 0 --serial /tmp/x/ttyRPI0 --baud 19200
It prints "TELNET 127.0.0.1 PORT" (and "SERIAL PATH") once ready.
"""
import argparse
import os
import pty
import socketserver
import termios
import threading
import tty

RATES = {getattr(termios, 'B%d' % r): r for r in
         (1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400)}
IAC, DONT, DO, WONT, WILL, SB, SE = 255, 254, 253, 252, 251, 250, 240
PROMPT = b'pi@raspberrypi:~ $ '
args = None
state = {'baud': 9600}
lock = threading.Lock()


def log(text):
    if args.log:
        with lock, open(args.log, 'a') as f:
            f.write(text + '\n')


def run(command):
    """The answer to one command line, or None for exit."""
    log('command ' + command)
    words = command.split()
    if not words:
        return ''
    if words[0] == '-2109383302':
        if len(words) < 2:
            return 'no rate given\r\n'
        if not words[1].isdigit() or int(words[1]) not in RATES.values():
            return 'invalid rate %s\r\n' % words[1]
        with lock:
            state['baud'] = int(words[1])
        log('rate ' + words[1])
        return ''
    if words[0] in ('-2109382972', '-2109383259', '-2109383192'):
        return ''
    if command == 'exit':
        return None
    return '-sh: %s: not found\r\n' % words[0]


class TelnetSession(socketserver.BaseRequestHandler):
    def setup(self):
        self.pending = b''

    def line(self):
        """The next line the client typed, telnet commands left out; None when it hung up."""
        while True:
            for end in (b'\r\n', b'\r\0', b'\n'):
                at = self.pending.find(end)
                if at >= 0:
                    text, self.pending = self.pending[:at], self.pending[at + len(end):]
                    return text.decode('ascii', 'replace')
            data = self.request.recv(1024)
            if not data:
                return None
            self.pending += strip_telnet(data)

    def handle(self):
        send = self.request.sendall
        send(bytes([IAC, WILL, 1, IAC, WILL, 3]))
        while True:
            send(b'\r\nraspberrypi login: ')
            user = self.line()
            send(b'Password: ')
            password = self.line()
            if user is None or password is None:
                return
            if user == args.user and password == args.password:
                log('login ' + user)
                break
            log('login refused ' + user)
            send(b'\r\nLogin incorrect')
        send(b'\r\n' + PROMPT)
        while True:
            command = self.line()
            answer = None if command is None else run(command)
            if answer is None:
                return
            send(answer.encode('ascii') + PROMPT)


def strip_telnet(data):
    out, i = bytearray(), 0
    while i < len(data):
        if data[i] != IAC:
            out.append(data[i])
            i += 1
        elif i + 1 < len(data) and data[i + 1] == IAC:
            out.append(IAC)
            i += 2
        elif i + 1 < len(data) and data[i + 1] == SB:
            end = data.find(bytes([IAC, SE]), i)
            i = len(data) if end < 0 else end + 2
        else:
            i += 3 if i + 1 < len(data) and data[i + 1] in (DO, DONT, WILL, WONT) else 2
    return bytes(out)


def serve_serial(path):
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    print('SERIAL ' + path, flush=True)
    heard = b''
    while True:
        heard += os.read(master, 1024)
        if args.probe.encode() not in heard:
            continue
        heard = b''
        speed = RATES.get(termios.tcgetattr(slave)[5], 0)
        with lock:
            match = speed == state['baud']
        log('probe %d %s' % (speed, 'answered' if match else 'garbled'))
        os.write(master, args.reply.encode() if match else bytes([0xF0, 0x0F, 0xFE, 0x80]))


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    global args
    p = argparse.ArgumentParser(description='Raspberry Pi unit stand-in (see the file header).')
    p.add_argument('--port', type=int, default=0)
    p.add_argument('--serial')
    p.add_argument('--baud', type=int, default=9600)
    p.add_argument('--user', default='pi')
    p.add_argument('--password', default='raspberry')
    p.add_argument('--probe', default='-2109384396')
    p.add_argument('--reply', default='-2109349959')
    p.add_argument('--log')
    args = p.parse_args()
    state['baud'] = args.baud
    server = Server(('127.0.0.1', args.port), TelnetSession)
    print('TELNET 127.0.0.1 %d' % server.server_address[1], flush=True)
    if args.serial:
        threading.Thread(target=serve_serial, args=(args.serial,), daemon=True).start()
    server.serve_forever()


if __name__ == '__main__':
    main()
