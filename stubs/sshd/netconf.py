#!/usr/bin/env python3
"""Stand-in for a radio's NETCONF server, for this project's tests (not a real radio).

sshd runs it for the "netconf" subsystem (sshd_config and start.sh beside this file):
    netconf.py DIR
NETCONF 1.0 over SSH as SSH.NET's NetConfClient speaks it: both sides send <hello> and every
message ends with "]]>]]>" (no base:1.1 chunked framing is offered). Answers:
  <get-config><source><NAME/></source></get-config>  the content of DIR/netconf-NAME.xml (one or
                                                     more elements) inside <data>
  <get/>                                             the same for the running datastore
  <close-session/>                                   <ok/>, then the session ends
Anything else, and a <filter>, get an <rpc-error>. Each RPC is logged to DIR/commands.log as
"SESSION<TAB>netconf<TAB>OPERATION [DATASTORE]".
"""
import os
import re
import sys
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape, quoteattr

from radio_shell import log  # beside this file in DIR (start.sh installs both)

DIR = sys.argv[1]
BASE = "urn:ietf:params:xml:ns:netconf:base:1.0"
MARK = b"]]>]]>"
buffer = b""


def read_message():
    global buffer
    while MARK not in buffer:
        chunk = os.read(0, 65536)
        if not chunk:
            return None
        buffer += chunk
    message, _, buffer = buffer.partition(MARK)
    return message


def send(text):
    # The end mark goes out in a write of its own, so it is not split between two channel
    # packets: NetConfClient looks for it in each packet's data alone.
    os.write(1, text.encode("utf-8"))
    os.write(1, MARK)


def local(tag):
    return tag.rpartition("}")[2]


def error(tag, message):
    return ("<rpc-error><error-type>protocol</error-type><error-tag>%s</error-tag>"
            "<error-severity>error</error-severity><error-message>%s</error-message></rpc-error>"
            % (tag, escape(message)))


def datastore(name):
    path = os.path.join(DIR, "netconf-%s.xml" % name)
    if not os.path.exists(path):
        return error("invalid-value", "no datastore " + name)
    with open(path, encoding="utf-8") as f:
        content = re.sub(r"^\s*<\?xml[^>]*\?>", "", f.read())
    ET.fromstring("<data>%s</data>" % content)  # the file must hold well-formed elements
    return "<data>%s</data>" % content


def answer(rpc):
    op = next(iter(rpc), None)
    name = local(op.tag) if op is not None else ""
    if name in ("get-config", "get"):
        source = op.find("{%s}source" % BASE)
        store = local(source[0].tag) if source is not None and len(source) else "running"
        log("netconf", "%s %s" % (name, store))
        if name == "get-config" and source is None:
            return error("missing-element", "source")
        if op.find("{%s}filter" % BASE) is not None:
            return error("operation-not-supported", "filter")
        return datastore(store)
    log("netconf", name)
    if name == "close-session":
        return "<ok/>"
    return error("operation-not-supported", name)


def main():
    send('<?xml version="1.0" encoding="UTF-8"?><hello xmlns="%s"><capabilities><capability>'
         'urn:ietf:params:netconf:base:1.0</capability></capabilities><session-id>%d</session-id>'
         '</hello>' % (BASE, os.getpid()))
    hello = read_message()
    if hello is None or b"urn:ietf:params:netconf:base:1.0" not in hello:
        return 1
    while True:
        message = read_message()
        if message is None:
            return 0
        try:
            rpc = ET.fromstring(message.strip())
        except ET.ParseError as e:
            log("netconf", "malformed")
            send('<rpc-reply xmlns="%s">%s</rpc-reply>' % (BASE, error("malformed-message", str(e))))
            continue
        if rpc.tag != "{%s}rpc" % BASE:
            log("netconf", local(rpc.tag))
            send('<rpc-reply xmlns="%s">%s</rpc-reply>' % (BASE, error("unknown-element", local(rpc.tag))))
            continue
        body = answer(rpc)
        attrs = "".join(" %s=%s" % (k, quoteattr(v)) for k, v in rpc.attrib.items() if "}" not in k)
        send('<rpc-reply xmlns="%s"%s>%s</rpc-reply>' % (BASE, attrs, body))
        if body == "<ok/>":
            return 0


if __name__ == "__main__":
    sys.exit(main())
