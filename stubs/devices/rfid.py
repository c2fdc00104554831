#!/usr/bin/env python3
# Stand-in for the ModuleTech UHF RFID reader that Forms/RFID_SCAN.cs reaches through stubs/ModuleTech (AppSettings
# rfid_reader_address). rfid.py PORT: listens on 127.0.0.1:PORT (0: any free port) and prints the port on its first
# line; speaks the stand-in SDK's lines: "GET <param>" -> value, "START" -> one EPC hex per line, "STOP" -> "STOPPED".
# Each stdin line is the EPC (hex) of a tag entering the field: a running inventory reads it at once, else the next START.
import socket, sys, threading

PARAMS = {'RfPowerMax': '3000'}
lock = threading.Lock()
field, reading = [], set()


def send(w, line):
    w.write(line + '\n')
    w.flush()


def serve(conn):
    r, w = conn.makefile('r'), conn.makefile('w')
    for line in r:
        cmd = line.split()
        with lock:
            if cmd[:1] == ['GET']:
                send(w, PARAMS.get(cmd[1], '0'))
            elif cmd == ['START']:
                reading.add(w)
                for epc in field:
                    send(w, epc)
                field.clear()
            elif cmd == ['STOP']:
                reading.discard(w)
                send(w, 'STOPPED')
    with lock:
        reading.discard(w)
    conn.close()


def tags():
    for line in sys.stdin:
        with lock:
            if not reading:
                field.append(line.strip())
            for w in list(reading):
                try:
                    send(w, line.strip())
                except OSError:
                    reading.discard(w)


srv = socket.create_server(('127.0.0.1', int(sys.argv[1])))
print(srv.getsockname()[1], flush=True)
threading.Thread(target=tags, daemon=True).start()
while True:
    threading.Thread(target=serve, args=(srv.accept()[0],), daemon=True).start()
