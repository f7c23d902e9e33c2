#!/usr/bin/env python3
"""Stand-in for the Geiger counter on the serial port; the device itself is not rebuilt here.

It opens a pseudo-terminal, links it at PORT (COM1 in the program's output folder, where a
relative port name resolves) and answers each frame STX ... ETX that the program sends with a
line STX ... ETX CR LF:
  D          year,month,day,hour,min,sec,cpm,uSv/h,0,temperature x 10, from its own clock
  S          IDLE\\0\\0, or MEAS\\0\\0 when started with --measuring
  K,name,bq  (Shift_JIS) prints the name and value it decoded, and answers OK\\0\\0
Every frame it gets is printed. Mono's SerialPort opens the pty only with ptyioctl.so preloaded.
"""
import argparse
import datetime
import os
import pty
import signal
import sys
import tty

USV_PER_CPM = 1 / 150.0     # the stand-in's tube: μSv/h per count per minute


def answer(frame, args):
    if frame == b"D":
        now = datetime.datetime.now()
        return "%d,%d,%d,%d,%d,%d,%d,%.4f,0,%d" % (now.year, now.month, now.day, now.hour, now.minute,
                                                   now.second, args.cpm, args.cpm * USV_PER_CPM, round(args.temp * 10))
    if frame == b"S":
        return "MEAS\0\0" if args.measuring else "IDLE\0\0"
    if frame.startswith(b"K,"):
        _, name, bq = frame.decode("shift_jis").split(",", 2)
        print("K-40: %s %s Bq/kg" % (name, bq), flush=True)
        return "OK\0\0"
    return None


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("port", help="where to link the pty, such as COM1")
    parser.add_argument("--cpm", type=int, default=40, help="count rate (default 40)")
    parser.add_argument("--temp", type=float, default=23.5, help="temperature in ℃ (default 23.5)")
    parser.add_argument("--measuring", action="store_true", help="answer S as a measuring device")
    parser.add_argument("--silent", action="store_true", help="answer nothing, as a device that does not respond")
    args = parser.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.islink(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("device on %s (%s)" % (args.port, os.ttyname(slave)), flush=True)
    buf = b""
    try:
        while True:
            buf += os.read(master, 1024)
            while b"\x03" in buf:
                frame, buf = buf.split(b"\x03", 1)
                frame = frame[frame.rfind(b"\x02") + 1:]
                print("<- %s" % frame.decode("shift_jis", "replace"), flush=True)
                reply = answer(frame, args)
                if reply is not None and not args.silent:
                    os.write(master, b"\x02" + reply.encode("ascii") + b"\x03\r\n")
    finally:
        os.remove(args.port)


if __name__ == "__main__":
    main()
