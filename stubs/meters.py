#!/usr/bin/env python3
# Stand-in for the RS-485 line and the SX1, MX2 and SMW110 Modbus meters on it.
# Opens a pseudo-terminal, links it as COM1 in the current folder and answers as the
# meters named: reads of the serial number, writes (moving the slave address), by slave
# address or, for SX1 and MX2, by the seven serial-number bytes.
# Usage: python3 stubs/meters.py TYPE:SERIAL:ADDRESS [...]   (TYPE is SX1, MX2 or SMW110)
import os
import select
import signal
import sys
import tty

# Per type: slave-address register, serial-number register, serial-number register count.
REGISTERS = {'SX1': (0, 100, 2), 'MX2': (4096, 4000, 2), 'SMW110': (4096, 4075, 4)}
LINK = 'COM1'


def crc(data):
    value = 0xFFFF
    for b in data:
        value ^= b
        for _ in range(8):
            value = (value >> 1) ^ 0xA001 if value & 1 else value >> 1
    return bytes([value & 0xFF, value >> 8])


def word(frame, i):
    return frame[i] << 8 | frame[i + 1]


def serial_bytes(meter):
    digits = meter['serial'].zfill(7)
    if len(digits) != 7 or meter['type'] == 'SMW110':
        return None
    b = bytearray(int(d) for d in digits)
    if meter['type'] == 'SX1':
        b[0] |= 0x10
    return bytes(b)


def write(meter, register, count, frame, at):
    if register == REGISTERS[meter['type']][0] and count == 1:
        meter['address'] = word(frame, at)


def answer(meters, frame):
    """Returns the reply to one request frame, or None for no reply."""
    if len(frame) < 4 or crc(frame[:-2]) != frame[-2:]:
        return None
    # Serial-number addressed write: 7 serial bytes, 0x10, register, count, byte count, data.
    if len(frame) >= 17 and frame[7] == 0x10 and len(frame) == 15 + frame[12]:
        for m in meters:
            if serial_bytes(m) == frame[:7]:
                write(m, word(frame, 8), word(frame, 10), frame, 13)
                reply = frame[:12]
                return reply + crc(reply)
    address, function = frame[0], frame[1]
    if function == 0x03 and len(frame) == 8:
        register, count = word(frame, 2), word(frame, 4)
        for m in meters:
            if m['address'] == address and address != 0 and REGISTERS[m['type']][1:] == (register, count):
                data = int(m['serial']).to_bytes(2 * count, 'big')
                reply = bytes([address, 0x03, len(data)]) + data
                return reply + crc(reply)
    if function == 0x10 and len(frame) >= 11 and len(frame) == 9 + frame[6]:
        register, count = word(frame, 2), word(frame, 4)
        targets = [m for m in meters if address in (0, m['address'])]
        for m in targets:
            write(m, register, count, frame, 7)
        if targets and address != 0:
            reply = frame[:6]
            return reply + crc(reply)
    return None


def main():
    meters = []
    for arg in sys.argv[1:]:
        kind, serial, address = arg.split(':')
        if kind not in REGISTERS:
            sys.exit('unknown meter type: ' + kind)
        int(serial).to_bytes(2 * REGISTERS[kind][2], 'big')  # fails early if too long
        meters.append({'type': kind, 'serial': serial, 'address': int(address)})
    if not meters:
        sys.exit('usage: meters.py TYPE:SERIAL:ADDRESS [...]  (TYPE: SX1, MX2, SMW110)')

    master, slave = os.openpty()  # the slave stays open here so the master never sees EIO
    tty.setraw(slave)
    if os.path.islink(LINK):
        os.unlink(LINK)
    os.symlink(os.ttyname(slave), LINK)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print('meters ready on %s -> %s' % (LINK, os.ttyname(slave)), flush=True)
    try:
        while True:
            select.select([master], [], [])
            frame = os.read(master, 1024)
            while select.select([master], [], [], 0.03)[0]:  # one burst is one frame
                frame += os.read(master, 1024)
            reply = answer(meters, frame)
            print('<- %s\n-> %s' % (frame.hex(' '), reply.hex(' ') if reply else '(none)'),
                  file=sys.stderr, flush=True)
            if reply:
                os.write(master, reply)
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.islink(LINK):
            os.unlink(LINK)


if __name__ == '__main__':
    main()
