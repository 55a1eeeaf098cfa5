#!/usr/bin/env python3
"""Stand-in for PstRotator / RotoStation (UDP convention), for LogBook.Rotator.PstClient.

Listens on 127.0.0.1:PORT for <PST><AZIMUTH>n</AZIMUTH></PST>, <PST><STOP>1</STOP></PST> and
<PST>AZ?</PST>; answers "AZ:123.0" to 127.0.0.1:PORT+1. A simulated antenna turns towards the
requested azimuth at SPEED degrees a second, from 0 to 360 without crossing north.
Usage: python3 stubs/pst_rotator.py [PORT] [SPEED]   (default 12000, 30; prints "listening PORT")
"""
import re, socket, sys, time

port = int(sys.argv[1]) if len(sys.argv) > 1 else 12000
speed = float(sys.argv[2]) if len(sys.argv) > 2 else 30.0
heading, target, at = 0.0, 0.0, time.monotonic()


def now():
    """Advances the antenna to this moment and returns its heading."""
    global heading, at
    t = time.monotonic()
    step = speed * (t - at)
    heading = target if abs(target - heading) <= step else heading + (step if target > heading else -step)
    at = t
    return heading


sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
sock.bind(("127.0.0.1", port))
print("listening", port, flush=True)
while True:
    text = sock.recv(1024).decode(errors="replace")
    now()
    if m := re.search(r"<AZIMUTH>\s*([\d.]+)\s*</AZIMUTH>", text, re.I):
        target = float(m.group(1)) % 360
    elif re.search(r"<STOP>1</STOP>", text, re.I):
        target = heading
    elif "AZ?" in text.upper():
        sock.sendto(f"AZ:{heading:.1f}".encode(), ("127.0.0.1", port + 1))
