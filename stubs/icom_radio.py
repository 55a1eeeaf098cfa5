#!/usr/bin/env python3
"""Stand-in for an Icom IC-7300 on its CI-V port (address 94h), for LogBook.Cat.Icom.IcomCivRadio.

Opens one end of a pty pair made by socat and answers CI-V frames FE FE 94 <ctrl> cmd [sub] data FD
as the radio does: echoes each frame (the CI-V bus does), reads and sets VFO frequency (03/05) and
mode with filter (04/06), data mode (1A 06), VFO B (25 01), split (0F), PTT (1C 00), tuner (1C 01,
02 starts a tune), RF power (14 0A), NB/NR (16 22/16 40) and reads the meters (15 02/15 11);
anything else gets NG (FA).
Usage: socat pty,raw,echo=0,link=/tmp/civ-radio pty,raw,echo=0,link=/tmp/civ-app &
       python3 stubs/icom_radio.py /tmp/civ-radio   (the program opens /tmp/civ-app; prints "ready")
"""
import os, sys, tty

RADIO = 0x94
WITH_SUB = {0x14, 0x15, 0x16, 0x1A, 0x1C, 0x25}
READ_ONLY = {(0x03, None), (0x04, None), (0x15, 0x02), (0x15, 0x11)}


def bcd(hz):
    out = []
    for _ in range(5):
        out.append((hz % 10) | (hz // 10 % 10) << 4)
        hz //= 100
    return out


state = {(0x03, None): bcd(14074000), (0x04, None): [0x01, 0x01], (0x1A, 0x06): [0x00, 0x00],
         (0x25, 0x01): bcd(14074000), (0x0F, None): [0x00], (0x1C, 0x00): [0x00], (0x1C, 0x01): [0x00],
         (0x14, 0x0A): [0x01, 0x28], (0x15, 0x02): [0x01, 0x20], (0x15, 0x11): [0x00, 0x00],
         (0x16, 0x22): [0x00], (0x16, 0x40): [0x00]}
SETS = {0x05: 0x03, 0x06: 0x04}  # comandi di scrittura con una lettura a parte

fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
tty.setraw(fd)
print("ready", flush=True)


def answer(ctrl, cmd, body):
    sub = body[0] if cmd in WITH_SUB and body else None
    data = body[1:] if sub is not None else body
    key = (SETS.get(cmd, cmd), sub)
    if key not in state or (cmd in WITH_SUB and sub is None):
        return [0xFA]
    if cmd in SETS or data:  # scrittura
        if not data or (cmd not in SETS and key in READ_ONLY):
            return [0xFA]
        state[key] = [0x01] if key == (0x1C, 0x01) and data == [0x02] else data
        return [0xFB]
    return [cmd] + ([sub] if sub is not None else []) + state[key]


buf = []
while True:
    chunk = os.read(fd, 256)
    if not chunk:
        break
    buf += chunk
    while 0xFD in buf:
        end = buf.index(0xFD)
        frame, buf = buf[:end + 1], buf[end + 1:]
        frame = frame[frame.index(0xFE):] if 0xFE in frame else []
        while frame[2:3] == [0xFE]:  # preamboli in più
            frame = frame[1:]
        if frame[:2] != [0xFE, 0xFE] or len(frame) < 6 or frame[2] != RADIO:
            continue
        reply = answer(frame[3], frame[4], frame[5:-1])
        os.write(fd, bytes(frame + [0xFE, 0xFE, frame[3], RADIO] + reply + [0xFD]))
