#!/usr/bin/env python3
"""Stand-in for a radio's serial console, for this project's tests (not a real radio).

socat runs it on one end of a pty pair, its standard input and output being the serial line:
    socat -d -d pty,raw,echo=0,link=PORT EXEC:"python3 stubs/provision/console.py STATE"
The console keeps its configuration as "name=value" lines in the file STATE (read at the start,
which the test may seed, and rewritten on each change).
Menu screens (what NarrowbandHelper.EnterMenu and NetworkSetupCommands step through):
  ESC [ 1 ~         the setup screen "---MENU---"
  ESC               back to the setup screen
  a key (alone)     the screen under the current one; key path 1,2,2,2 is the IP addressing
                    screen, which names DHCP
  "s n" CR          leaves the screen, nothing unsaved: "OK"
  "s e" CR          on the IP addressing screen: the "IP Configuration" editor; elsewhere refused
In the editor, each command ends with CR:
  NAME=VALUE        sets the value: "OK"
  NAME              "NAME=VALUE"; for IPAddress also "Distance to gateway = N", N being the count
                    of addresses from the gateway to the address
  (empty)           the whole configuration, one "NAME=VALUE" line each in the order set
A refused command answers "% Invalid".
"""
import ipaddress
import os
import select
import sys

STATE = sys.argv[1]
SCREENS = {"": "---MENU---\r\n1) Setup\r\n", "1": "Setup\r\n2) Network\r\n", "12": "Network\r\n2) IP\r\n",
           "122": "IP\r\n2) Addressing\r\n", "1222": "Addressing: DHCP disabled, static address\r\n"}
config = {}
path = ""
editing = False


def load():
    if os.path.exists(STATE):
        with open(STATE, encoding="utf-8") as f:
            for line in f:
                name, sep, value = line.rstrip("\n").partition("=")
                if sep:
                    config[name] = value


def save():
    with open(STATE, "w", encoding="utf-8") as f:
        f.writelines("%s=%s\n" % item for item in config.items())


def say(text):
    os.write(1, text.encode("ascii", "replace"))


def dump():
    return "".join("%s=%s\r\n" % item for item in config.items())


def distance():
    try:
        return abs(int(ipaddress.IPv4Address(config["IPAddress"])) - int(ipaddress.IPv4Address(config["Gateway"])))
    except (KeyError, ValueError):
        return None


def screen(new_path):
    global path, editing
    path, editing = new_path, False
    say(SCREENS[path])


def key(ch):
    if path + ch in SCREENS:
        screen(path + ch)
    else:
        say("% Invalid\r\n")


def command(line):
    global editing
    if line == "s n":
        return say("OK\r\n")
    if line == "s e":
        if path != "1222":
            return say("% Invalid\r\n")
        editing = True
        return say("IP Configuration\r\n" + dump())
    if not editing:
        return say(SCREENS[path]) if line == "" else say("% Invalid\r\n")
    if line == "":
        return say(dump() or "\r\n")
    name, sep, value = line.partition("=")
    if sep:
        config[name.strip()] = value.strip()
        save()
        return say("OK\r\n")
    if name not in config:
        return say("% Invalid\r\n")
    text = "%s=%s\r\n" % (name, config[name])
    if name == "IPAddress" and distance() is not None:
        text += "Distance to gateway = %d\r\n" % distance()
    say(text)


def handle(buf, idle):
    """Takes what it can from the input; a lone key counts once no more input follows it."""
    while buf:
        if buf.startswith("\x1b[1~"):
            screen("")
            buf = buf[4:]
        elif buf.startswith("\x1b"):
            if not idle and "\x1b[1~".startswith(buf):
                break
            screen("")
            buf = buf[1:]
        elif "\r" in buf:
            line, buf = buf.split("\r", 1)
            command(line.strip("\n"))
        elif idle:
            for ch in buf:
                key(ch)
            buf = ""
        else:
            break
    return buf


def main():
    load()
    buf = ""
    while True:
        ready, _, _ = select.select([0], [], [], 0.05)
        if ready:
            data = os.read(0, 1024)
            if not data:
                return
            buf = handle(buf + data.decode("ascii", "replace"), False)
        elif buf:
            buf = handle(buf, True)


if __name__ == "__main__":
    main()
