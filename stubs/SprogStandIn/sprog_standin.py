#!/usr/bin/env python3
"""Stand-in for the SPROG DCC programmer that BrireNex.Sprog.SprogDevice drives on a serial port.

It opens a pseudo-terminal, prints the path of its port on the first line of its output (and
links it to --link PATH when given), then answers SprogDevice's text protocol: one command a
line ended by CR, no echo, every reply sent whole and ended by CR LF and the "P> " prompt.
Answers are worked out from the state the commands set: the CVs written are kept (a CV never
written gets "No Ack", a CV number or value out of range gets "!E"), and so are the mode, the
track power, the speed, the CAB address and the current limit. Each command received is
printed as "RX <command>".

    python3 sprog_standin.py [--link PATH] [CV=VALUE ...]
"""
import argparse
import os
import pty
import signal
import sys
import tty

PROMPT = "\r\nP> "
MODE_ZTC_BIT = 1 << 5


class Sprog:
    def __init__(self, cvs):
        self.cvs = dict(cvs)
        self.mode = 0
        self.power = False
        self.speed = 0
        self.address = 3
        self.current_limit = 250

    def answer(self, line):
        """Reply to one command line, without the prompt."""
        cmd, args = line[:1], line[1:].split()
        try:
            values = [int(a) for a in args] if cmd != "O" else [int(a, 16) for a in args]
        except ValueError:
            return "!E"
        if cmd == "":
            return ""
        if cmd == "?" and not values:
            return "SPROG II Ver 2.5 (stand-in)"
        if cmd == "M":
            return self.set_or_get(values, "M=h%04x" % self.mode, lambda v: setattr(self, "mode", v & 0xFFFF))
        if cmd == "Z":
            return self.set_or_get(values, str(int(bool(self.mode & MODE_ZTC_BIT))), self.set_ztc)
        if cmd in ("C", "V"):
            return self.cv(values)
        if cmd == "S" and not values:
            current = 5 + 2 * abs(self.speed) if self.power else 0
            return "S=h%04X h%04X h%04X" % (0, current, self.current_limit)
        if cmd == "A":
            return self.set_or_get(values, "= %d" % self.address, lambda v: setattr(self, "address", v))
        if cmd == "I":
            return self.set_or_get(values, "= %d" % self.current_limit, lambda v: setattr(self, "current_limit", v))
        if cmd in ("+", "-") and not values:
            self.power = cmd == "+"
            return ""
        if cmd in (">", "<") and len(values) == 1 and 0 <= values[0] <= 127:
            self.speed = values[0] if cmd == ">" else -values[0]
            return ""
        if cmd == "O" and 2 <= len(values) <= 5 and all(0 <= v <= 255 for v in values):
            return ""
        return "!E"

    def set_or_get(self, values, current, setter):
        if not values:
            return current
        if len(values) != 1:
            return "!E"
        setter(values[0])
        return ""

    def set_ztc(self, value):
        self.mode = (self.mode | MODE_ZTC_BIT) if value else (self.mode & ~MODE_ZTC_BIT)

    def cv(self, values):
        if not 1 <= len(values) <= 2 or not 1 <= values[0] <= 1024:
            return "!E"
        if len(values) == 2:
            if not 0 <= values[1] <= 255:
                return "!E"
            self.cvs[values[0]] = values[1]
            return ""
        if values[0] not in self.cvs:
            return "No Ack"
        return "= h%02X" % self.cvs[values[0]]


def main():
    parser = argparse.ArgumentParser(description="SPROG stand-in on a pseudo-terminal")
    parser.add_argument("--link", help="symbolic link to create to the port")
    parser.add_argument("cvs", nargs="*", metavar="CV=VALUE", help="CVs the decoder holds at start")
    opts = parser.parse_args()
    sprog = Sprog(tuple(int(x) for x in kv.split("=")) for kv in opts.cvs)

    master, slave = pty.openpty()
    tty.setraw(slave)
    port = os.ttyname(slave)
    if opts.link:
        if os.path.lexists(opts.link):
            os.remove(opts.link)
        os.symlink(port, opts.link)
    print(port, flush=True)

    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    pending = b""
    try:
        while True:
            pending += os.read(master, 1024)
            while b"\r" in pending:
                raw, pending = pending.split(b"\r", 1)
                line = raw.decode("ascii", "replace").strip("\n")
                print("RX " + line, flush=True)
                os.write(master, (sprog.answer(line) + PROMPT).encode("ascii"))
    except KeyboardInterrupt:
        pass
    finally:
        if opts.link and os.path.islink(opts.link):
            os.remove(opts.link)


if __name__ == "__main__":
    sys.exit(main())
