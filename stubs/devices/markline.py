#!/usr/bin/env python3
# Stand-in for the devices of the marking line (Forms/UDI_RES_CONN*): the S7 PLC (through stubs/HslCommunication's
# lines "R <addr>" -> 1/0, "W <addr> 1|0" -> OK), the RFID writer/reader (binary frames, byte 3: 0x21 write, 0x20 read),
# the laser marker ("<text>;;" -> "receive;;") and the camera ("start" -> the text on the next product, "NG" when none).
# markline.py PLC RFID1 RFID2 LASER CAMERA: ports on 127.0.0.1 (0: a free port), printed on the first line; LASER as
# c:PORT dials the program's listener there instead. Products move in order: a written tag is read back once (a product
# whose tag cannot be read leaves an empty place), the laser marks the next product, the camera sees each place once.
# stdin: "set <addr> 1|0" sets a PLC bit; "lose <text>" loses the tag written with that text; "smudge <text>" makes
# that mark unreadable. stdout: "W <addr> <v>", "tag <text>", "mark <text>", "seen <text>".
import socket, sys, threading, time

bits, tags, places, faults = {}, [], [], set()  # places: [mark or None, empty]
lock = threading.Lock()


def out(line):
    print(line, flush=True)


def plc(conn):
    r, w = conn.makefile('r'), conn.makefile('w')
    for line in r:
        cmd = line.split()
        with lock:
            if cmd[0] == 'R':
                reply = bits.get(cmd[1], '0')
            else:
                bits[cmd[1]] = cmd[2]
                reply = 'OK'
                out('W %s %s' % (cmd[1], cmd[2]))
        w.write(reply + '\n')
        w.flush()


def frame(kind, body):
    return bytes([2, 0, len(body) + 2, kind]) + body + bytes([3])


def rfid(conn):
    while True:
        data = conn.recv(1024)
        if not data:
            return
        with lock:
            if len(data) > 3 and data[3] == 0x21:
                text = data[14:14 + data[13]].decode('ascii')
                tags.append(None if 'lose ' + text in faults else text)
                out('tag ' + text)
                reply = frame(0x21, bytes([0, 1]))
            elif tags and tags[0] is not None:
                text = tags.pop(0).encode('ascii')
                places.append([None, False])
                reply = frame(0x20, bytes([0, 1, 5, 0, len(text)]) + text)
            else:
                if tags:
                    tags.pop(0)
                    places.append([None, True])
                reply = frame(0x01, bytes([0x83]))
        conn.sendall(reply)


def laser(conn):
    buf = ''
    while True:
        data = conn.recv(4096)
        if not data:
            return
        buf += data.decode('utf-8')
        *texts, buf = buf.split(';;')
        for text in texts:
            with lock:
                if not text.startswith('SwitchDoc,'):
                    place = next((p for p in places if p[0] is None and not p[1]), None)
                    if place is None:
                        place = [None, False]
                        places.append(place)
                    place[0] = '' if 'smudge ' + text in faults else text
                out('mark ' + text)
            conn.sendall(b'receive;;')


def camera(conn):
    while True:
        if not conn.recv(1024):
            return
        with lock:
            text = (places.pop(0)[0] if places else '') or 'NG'
            out('seen ' + text)
        conn.sendall(text.encode('utf-8'))


def accept(srv, serve):
    while True:
        threading.Thread(target=serve, args=(srv.accept()[0],), daemon=True).start()


def listen(port, serve):
    srv = socket.create_server(('127.0.0.1', int(port)))
    threading.Thread(target=accept, args=(srv, serve), daemon=True).start()
    return srv.getsockname()[1]


def dial(port):
    while True:
        try:
            laser(socket.create_connection(('127.0.0.1', port)))
        except OSError:
            time.sleep(0.2)


a = sys.argv
ports = [listen(a[1], plc), listen(a[2], rfid), listen(a[3], rfid), a[4][2:] if a[4].startswith('c:') else listen(a[4], laser), listen(a[5], camera)]
if a[4].startswith('c:'):
    threading.Thread(target=dial, args=(int(ports[3]),), daemon=True).start()
out(' '.join(map(str, ports)))
for line in sys.stdin:
    cmd = line.split()
    with lock:
        if cmd[:1] == ['set']:
            bits[cmd[1]] = cmd[2]
        elif cmd:
            faults.add(' '.join(cmd))
