#!/usr/bin/env python3
"""Stand-in for a radio's SSH command line, for this project's tests (not a real radio).

sshd (sshd_config and start.sh beside this file) runs it as the ForceCommand of every session:
    radio_shell.py DIR
- An exec request (SshCommand) runs SSH_ORIGINAL_COMMAND, one command a line, prints the output
  and exits 1 after a rejected command.
- A shell request (ShellStream) prints the prompt "HOSTNAME#" ("HOSTNAME(MODE)#" in a
  configuration mode) and answers each line the client sends; the pty echoes the line.
- The netconf and sftp subsystems and "scp" commands are handed to netconf.py, sftp-server and
  scp (their files in DIR/files).
A rejected command prints one line "% Error: REASON" (exec and shell alike).
Every command is appended to DIR/commands.log as "SESSION<TAB>KIND<TAB>COMMAND": SESSION is the
client's TCP port (one per connection), KIND is exec, shell, netconf, sftp or scp.
The radio keeps its settings as "key=value" lines in DIR/state, which the test may seed:
  hostname                  prompt name (default "radio")
  interface.NAME            address printed by "sh int i1c eth programs NAME" (else "DONE")
  members                   comma list of the member units "config members ID ..." accepts
  ftp.files                 comma list of images the file server holds (absent: every image)
  firmware.TARGET.active / firmware.TARGET.inactive
Commands (TARGET is "master" or "members ID"; the first five at the top-level prompt only):
  sh int i1c eth programs NAME                  "NAME address A.B.C.D" or "DONE"
  config TARGET download image FILE ftp SERVER[:21 USER:PASSWORD@]
                                                starts download.TARGET.* (refused while one runs)
  show config TARGET download status            "percent :N", "state :S", "last failure reason :R";
                                                each query advances the download by 25 percent
  reboot active|inactive                        inactive swaps firmware.master.*; counts reloads
  v send|download file name=FILE ftp SERVER[:21 USER:PASSWORD@]
                                                send sets server-config.*, download clears it
  configure terminal                            enters mode config
  voice-mgr station-admin ADDRESS               (config) enters mode config-voice-mgr
  ip address ADDRESS NETMASK [GATEWAY]          (config, config-voice-mgr) sets ip.*
  exit                                          leaves a mode; at the top level it does nothing
  write memory                                  "Building configuration...", "[OK]"; copies the
                                                state to DIR/startup-state
  reload                                        refused after a change not yet written
Settings changes mark "unsaved" until write memory.
"""
import fcntl
import ipaddress
import os
import re
import shlex
import sys

DIR = sys.argv[1]
STATE = os.path.join(DIR, "state")
STEP = 25  # percent a firmware download advances per status query


class Rejected(Exception):
    pass


def session():
    parts = os.environ.get("SSH_CONNECTION", "").split()
    return parts[1] if len(parts) > 1 else str(os.getpid())


def log(kind, text):
    with open(os.path.join(DIR, "commands.log"), "a", encoding="utf-8") as f:
        f.write("%s\t%s\t%s\n" % (session(), kind, text))


class State(dict):
    """The state file, read and (when changed) rewritten under a lock on DIR."""

    def __enter__(self):
        self.lock = os.open(DIR, os.O_RDONLY)
        fcntl.flock(self.lock, fcntl.LOCK_EX)
        if os.path.exists(STATE):
            with open(STATE, encoding="utf-8") as f:
                for line in f:
                    key, sep, value = line.rstrip("\n").partition("=")
                    if sep and not key.lstrip().startswith("#"):
                        self[key.strip()] = value.strip()
        self.original = dict(self)
        return self

    def __exit__(self, *exc):
        if dict(self) != self.original:
            with open(STATE + ".new", "w", encoding="utf-8") as f:
                f.writelines("%s=%s\n" % item for item in self.items())
            os.replace(STATE + ".new", STATE)
        os.close(self.lock)


def address(text):
    try:
        ipaddress.IPv4Address(text)
    except ValueError:
        raise Rejected('invalid address "%s"' % text)
    return text


def file_server(words):
    """'ftp IP' or 'ftp IP:21 USER:PASSWORD@' as OrbitRadioHelper builds it; returns the IP."""
    if not words or words[0] != "ftp" or len(words) not in (2, 3):
        raise Rejected("expected: ftp SERVER [USER:PASSWORD@]")
    host, _, port = words[1].partition(":")
    if len(words) == 3 and (port != "21" or not re.fullmatch(r"[^:\s]+:\S+@", words[2])):
        raise Rejected('invalid file server login "%s"' % " ".join(words[1:]))
    return address(host)


def target(words, st):
    """'master ...' or 'members ID ...'; returns (target, rest)."""
    if words[:1] == ["master"]:
        return "master", words[1:]
    if words[:1] == ["members"] and len(words) > 1:
        if words[1] not in state_list(st, "members"):
            raise Rejected('unknown member "%s"' % words[1])
        return words[1], words[2:]
    raise Rejected("expected: master | members ID")


def state_list(st, key):
    return [item.strip() for item in st.get(key, "").split(",") if item.strip()]


class Cli:
    def __init__(self):
        self.modes = []

    def prompt(self):
        with State() as st:
            name = st.get("hostname", "radio")
        return name + ("(%s)" % self.modes[-1] if self.modes else "") + "#"

    def run(self, line):
        with State() as st:
            return self.dispatch(line.split(), st)

    def dispatch(self, w, st):
        mode = self.modes[-1] if self.modes else ""
        if w == ["exit"]:
            # At the top level the session stays open, as the code sends exits before its saves.
            if self.modes:
                self.modes.pop()
            return ""
        if mode == "" and w[:2] in (["sh", "int"], ["show", "interface"]) and w[2:4] == ["i1c", "eth"] \
                and len(w) == 6 and w[4] == "programs":
            return "%s address %s" % (w[5], st["interface." + w[5]]) if "interface." + w[5] in st else "DONE"
        if mode == "" and w[:2] == ["show", "config"]:
            tgt, rest = target(w[2:], st)
            if rest != ["download", "status"]:
                raise Rejected("expected: download status")
            return self.download_status(st, tgt)
        if mode == "" and w[:1] == ["config"]:
            tgt, rest = target(w[1:], st)
            if rest[:2] != ["download", "image"] or len(rest) < 3:
                raise Rejected("expected: download image FILE ftp SERVER")
            server = file_server(rest[3:])
            key = "download.%s." % tgt
            if st.get(key + "state") == "in progress":
                raise Rejected("a download is already in progress")
            st.update({key + "image": rest[2], key + "server": server, key + "percent": "0",
                       key + "state": "in progress", key + "failure": "none"})
            return "Downloading %s from %s" % (rest[2], server)
        if mode == "" and w[:1] == ["reboot"] and len(w) == 2:
            if w[1] not in ("active", "inactive"):
                raise Rejected('unknown image "%s"' % w[1])
            if w[1] == "inactive" and ("firmware.master.active" in st or "firmware.master.inactive" in st):
                active, inactive = "firmware.master.active", "firmware.master.inactive"
                st[active], st[inactive] = st.get(inactive, ""), st.get(active, "")
            st["reloads"] = str(int(st.get("reloads", "0")) + 1)
            return "Rebooting from the %s image" % w[1]
        if mode == "" and w[:1] == ["v"] and len(w) >= 3 and w[1] in ("send", "download") and w[2] == "file":
            if len(w) < 4 or not w[3].startswith("name=") or len(w[3]) == 5:
                raise Rejected("expected: file name=FILE ftp SERVER")
            server = file_server(w[4:])
            if w[1] == "send":
                st.update({"server-config.file": w[3][5:], "server-config.server": server})
            else:
                st.pop("server-config.file", None)
                st.pop("server-config.server", None)
            return "File %s: %s %s" % ("applied" if w[1] == "send" else "cleared", w[3][5:], server)
        if mode == "" and w == ["configure", "terminal"]:
            self.modes.append("config")
            return ""
        if mode == "config" and w[:2] == ["voice-mgr", "station-admin"]:
            if len(w) != 3:
                raise Rejected("expected: voice-mgr station-admin ADDRESS")
            st["voice-mgr.station-admin"] = address(w[2])
            st["unsaved"] = "1"
            self.modes.append("config-voice-mgr")
            return ""
        if mode in ("config", "config-voice-mgr") and w[:2] == ["ip", "address"]:
            if len(w) not in (4, 5):
                raise Rejected("expected: ip address ADDRESS NETMASK [GATEWAY]")
            for key, value in zip(("ip.address", "ip.netmask", "ip.gateway"), w[2:]):
                st[key] = address(value)
            st["unsaved"] = "1"
            return ""
        if mode == "" and w == ["write", "memory"]:
            st.pop("unsaved", None)
            with open(os.path.join(DIR, "startup-state"), "w", encoding="utf-8") as f:
                f.writelines("%s=%s\n" % item for item in st.items())
            return "Building configuration...\n[OK]"
        if mode == "" and w == ["reload"]:
            if "unsaved" in st:
                raise Rejected("configuration modified, save it with write memory first")
            st["reloads"] = str(int(st.get("reloads", "0")) + 1)
            return "Reloading..."
        raise Rejected('invalid input "%s"' % " ".join(w))

    @staticmethod
    def download_status(st, tgt):
        key = "download.%s." % tgt
        state = st.get(key + "state", "idle")
        if state == "in progress":
            files = state_list(st, "ftp.files")
            if "ftp.files" in st and st[key + "image"] not in files:
                state, st[key + "failure"] = "failed", "file not found"
            else:
                percent = min(100, int(st[key + "percent"]) + STEP)
                st[key + "percent"] = str(percent)
                if percent == 100:
                    state = "completed"
                    st["firmware.%s.inactive" % tgt] = st[key + "image"]
            st[key + "state"] = state
        return ("image               :%s\npercent             :%s\nstate               :%s\n"
                "last failure reason :%s" % (st.get(key + "image", ""), st.get(key + "percent", "0"),
                                              state, st.get(key + "failure", "none")))


def answer(cli, line):
    try:
        return cli.run(line), True
    except Rejected as e:
        return "% Error: " + str(e), False


def main():
    original = os.environ.get("SSH_ORIGINAL_COMMAND")
    if original is None:
        shell()
        return 0
    words = shlex.split(original)
    handed = {os.path.join(DIR, "netconf.py"): "netconf", "/usr/lib/openssh/sftp-server": "sftp", "scp": "scp"}
    if words and words[0] in handed:
        if handed[words[0]] != "netconf":  # netconf.py logs each RPC itself
            log(handed[words[0]], original)
        os.chdir(os.path.join(DIR, "files"))
        os.execvp(words[0], words)
    cli = Cli()
    for line in original.splitlines():
        if line.strip():
            log("exec", line.strip())
            text, ok = answer(cli, line)
            if text:
                print(text)
            if not ok:
                return 1
    return 0


def shell():
    cli = Cli()
    os.write(1, cli.prompt().encode())
    for raw in sys.stdin.buffer:
        line = raw.decode("utf-8", "replace").strip()
        if line:
            log("shell", line)
            text, _ = answer(cli, line)
            if text:
                os.write(1, (text + "\n").encode())
        os.write(1, cli.prompt().encode())


if __name__ == "__main__":
    sys.exit(main())
