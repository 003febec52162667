#!/usr/bin/env python3
"""Stand-in for an Aprisa radio's save command, for this project's tests (not the radio): an snmpd
pass_persist handler for the object AprisaDeviceController sets before a configuration transfer.

    pass_persist OID /usr/bin/python3 stubs/snmpd/aprisa.py OID RUNNING SAVED

OID is the save command (.1.3.6.1.4.1.26543.2.5.10.1.1.4.1 on the radio), an integer: writing 23
saves the radio's running configuration (the file RUNNING) to SAVED, the file that the radio's
configuration path names and its SSH side serves, and the object then reads 25 (saved); other
values are stored as they are.
"""
import shutil
import sys

OID, RUNNING, SAVED = sys.argv[1], sys.argv[2], sys.argv[3]
SAVE_ALL, SAVED_ALL = 23, 25
state = {'value': 0}


def reply(*lines):
    sys.stdout.write(''.join(line + '\n' for line in lines))
    sys.stdout.flush()


def main():
    while True:
        command = sys.stdin.readline()
        if not command:
            return
        command = command.strip()
        if not command:
            continue  # snmpd ends a set with an empty line
        if command == 'PING':
            reply('PONG')
            continue
        oid = sys.stdin.readline().strip()
        if command == 'get':
            reply(oid, 'integer', str(state['value'])) if oid == OID else reply('NONE')
        elif command == 'getnext':
            reply('NONE')
        elif command == 'set':
            kind, _, text = sys.stdin.readline().strip().partition(' ')
            if oid != OID:
                reply('not-writable')
            elif kind != 'integer':
                reply('wrong-type')
            else:
                value = int(text)
                if value == SAVE_ALL:
                    shutil.copyfile(RUNNING, SAVED)
                    value = SAVED_ALL
                state['value'] = value
                reply('DONE')


if __name__ == '__main__':
    main()
