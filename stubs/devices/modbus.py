#!/usr/bin/env python3
# Stand-in for the line controller and the alarm light of Forms/AUTO_BIND_PRINT.cs, each on a serial port (a
# pseudo-terminal linked at the path given). modbus.py PLC_PATH LIGHT_PATH: the controller answers Modbus ASCII
# (":" hex LRC CRLF) reads and writes of coils (functions 1, 5, 15) and holding registers (3, 16); the alarm light
# takes Modbus RTU write-single-coil frames and answers each with the same frame. Prints "ready" once both links exist.
# stdin: "coil <addr> 1|0", "reg <addr> <value>" set a value as the line does; stdout: "coil <addr> <v>",
# "reg <addr> <v>" for each value the program writes, "light 1|0" for each light frame.
import os, sys, threading, tty

coils, regs, lock = {}, {}, threading.Lock()


def out(line):
    print(line, flush=True)


def link(path):
    master, slave = os.openpty()
    tty.setraw(slave)  # the slave stays open, so the link outlives the program opening and closing the port
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    return master


def word(f, i):
    return f[i] << 8 | f[i + 1]


def answer(f):
    fc, a, n = f[1], word(f, 2), word(f, 4)
    if fc == 1:
        bits = [0] * ((n + 7) // 8)
        for i in range(n):
            bits[i // 8] |= coils.get(a + i, 0) << (i % 8)
        return f[:2] + [len(bits)] + bits
    if fc == 3:
        return f[:2] + [2 * n] + [b for i in range(n) for b in divmod(regs.get(a + i, 0), 256)]
    if fc == 5:
        coils[a] = int(n == 0xFF00)
        out('coil %d %d' % (a, coils[a]))
        return f
    if fc == 15:
        for i in range(n):
            coils[a + i] = f[7 + i // 8] >> (i % 8) & 1
            out('coil %d %d' % (a + i, coils[a + i]))
        return f[:6]
    if fc == 16:
        for i in range(n):
            regs[a + i] = word(f, 7 + 2 * i)
            out('reg %d %d' % (a + i, regs[a + i]))
        return f[:6]
    return [f[0], fc | 0x80, 1]


def plc(fd):
    buf = b''
    while True:
        buf += os.read(fd, 1024)
        while b'\r\n' in buf:
            line, buf = buf.split(b'\r\n', 1)
            f = list(bytes.fromhex(line.strip().lstrip(b':').decode('ascii')))
            if not f or sum(f) & 0xFF:
                continue  # a frame whose LRC does not fit gets no answer
            with lock:
                r = answer(f[:-1])
            os.write(fd, (':' + bytes(r + [-sum(r) & 0xFF]).hex().upper() + '\r\n').encode('ascii'))


def crc(data):
    c = 0xFFFF
    for b in data:
        c ^= b
        for _ in range(8):
            c = c >> 1 ^ 0xA001 if c & 1 else c >> 1
    return bytes([c & 0xFF, c >> 8])


def light(fd):
    buf = b''
    while True:
        buf += os.read(fd, 1024)
        while len(buf) >= 8:
            f, buf = buf[:8], buf[8:]
            if f[1] == 5 and crc(f[:6]) == f[6:]:
                out('light %d' % (f[4] == 0xFF))
                os.write(fd, f)
            else:
                buf = f[1:] + buf


fds = [link(sys.argv[1]), link(sys.argv[2])]
threading.Thread(target=plc, args=(fds[0],), daemon=True).start()
threading.Thread(target=light, args=(fds[1],), daemon=True).start()
out('ready')
for line in sys.stdin:
    cmd = line.split()
    with lock:
        if cmd[:1] == ['coil']:
            coils[int(cmd[1])] = int(cmd[2])
        elif cmd[:1] == ['reg']:
            regs[int(cmd[1])] = int(cmd[2])
