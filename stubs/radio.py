#!/usr/bin/env python3
"""Stand-in for the radio at the other end of the programming cable; no radio exists here.

It opens a pseudo-terminal, links its device as --link (default /dev/ttyUSB0), keeps the
radio's 8192-byte memory in the file --memory (default radio.bin, created blank) and answers the
handshake with the model byte --model (default 0x08, PROG_ACK3). It serves write, read and
verify as SerialComm speaks them: what is written is stored, what is read is the stored memory,
and a block whose checksum does not match is answered but not stored. Mono opens the pty only
with the ioctl shim (ptyshim.so) preloaded.

    python3 stubs/radio.py --link /dev/ttyUSB0 --memory radio.bin --model 0x08
"""
import argparse
import os
import select
import signal
import sys
import tty

# The bytes of DataDefine.
PROG_LINK = 0x02
PROG_READ = 0x52
PROG_WRITE = 0x57
SIZE = 8192
BLOCK = 32
WAIT = 3.0


class Timeout(Exception):
    pass


def read_exact(fd, count):
    data = b""
    while len(data) < count:
        ready, _, _ = select.select([fd], [], [], WAIT)
        if not ready:
            raise Timeout()
        data += os.read(fd, count - len(data))
    return data


def load(path):
    if not os.path.exists(path):
        with open(path, "wb") as f:
            f.write(b"\xff" * SIZE)
    with open(path, "rb") as f:
        return bytearray(f.read(SIZE).ljust(SIZE, b"\xff"))


def save(path, memory):
    with open(path, "wb") as f:
        f.write(memory)


def header_checksum(cmd, addr, last):
    return (((cmd + (addr >> 8) + (addr & 0xFF)) & 0xFF) + (last >> 8) + (last & 0xFF)) & 0xFF


def serve_write(fd, memory, addr, last, path):
    """Each block: count, data, sum; the answer echoes count and data, then the radio's own sum
    and that sum plus 0x12. A block whose sum differs is not stored and ends the write."""
    while addr < last:
        count = read_exact(fd, 1)[0]
        data = read_exact(fd, count)
        total = sum(data) & 0xFF
        good = read_exact(fd, 1)[0] == total and addr + count <= SIZE
        if good:
            memory[addr:addr + count] = data
            save(path, memory)
        os.write(fd, bytes([count]) + data + bytes([total, (total + 0x12) & 0xFF]))
        if not good:
            return
        addr += count


def serve_read(fd, memory, addr, last):
    """Each block: count, data, sum; the host answers sum plus 0x12, which is echoed."""
    while addr < last:
        count = min(BLOCK, last - addr)
        data = bytes(memory[addr:addr + count])
        total = sum(data) & 0xFF
        os.write(fd, bytes([count]) + data + bytes([total]))
        echo = read_exact(fd, 1)[0]
        os.write(fd, bytes([echo]))
        if echo != (total + 0x12) & 0xFF:
            return
        addr += count


def serve(fd, memory, model, path):
    links = 0
    while True:
        select.select([fd], [], [])
        byte = os.read(fd, 1)[0]
        if byte == PROG_LINK:
            links += 1
            if links == 6:
                links = 0
                os.write(fd, bytes([PROG_LINK] * 6 + [model]))
            continue
        links = 0
        if byte != 0x05:
            continue
        try:
            head = read_exact(fd, 6)
            cmd, addr, last, checksum = head[0], head[1] << 8 | head[2], head[3] << 8 | head[4], head[5]
            if checksum != header_checksum(cmd, addr, last) or last > SIZE:
                continue
            os.write(fd, bytes([0x05]) + head + bytes([(checksum + 0x12) & 0xFF]))
            if cmd == PROG_WRITE:
                serve_write(fd, memory, addr, last, path)
            elif cmd == PROG_READ:
                serve_read(fd, memory, addr, last)
        except Timeout:
            pass


def main():
    parser = argparse.ArgumentParser(description="Radio stand-in on a pseudo-terminal.")
    parser.add_argument("--link", default="/dev/ttyUSB0", help="path the pty is linked as")
    parser.add_argument("--memory", default="radio.bin", help="file that holds the radio's memory")
    parser.add_argument("--model", default="0x08", help="model byte answered to the handshake")
    args = parser.parse_args()

    memory = load(args.memory)
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("radio stand-in on " + args.link, flush=True)
    try:
        serve(master, memory, int(args.model, 0), args.memory)
    finally:
        os.remove(args.link)


if __name__ == "__main__":
    main()
