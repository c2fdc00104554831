#!/usr/bin/env python3
# Stand-in for the network barcode scanner of UDI抽检 (UDI_CJSM's 打开网口, AppSettings cjsm_net_ip/cjsm_net_port).
# netscanner.py PORT: listens on 127.0.0.1:PORT (0: any free port) and prints the port on its first line; each stdin
# line is one scan, sent to every connected client ended by CR as scanner.sh does (\x1d for GS); lines read before
# a client connects are kept for the first one.
import socket, sys, threading

lock = threading.Lock()
clients, held = [], []


def accept(srv):
    while True:
        conn, _ = srv.accept()
        with lock:
            for data in held:
                conn.sendall(data)
            held.clear()
            clients.append(conn)


srv = socket.create_server(('127.0.0.1', int(sys.argv[1])))
print(srv.getsockname()[1], flush=True)
threading.Thread(target=accept, args=(srv,), daemon=True).start()
for line in sys.stdin:
    data = (line.rstrip('\r\n').encode('latin-1').decode('unicode_escape') + '\r').encode('latin-1')
    with lock:
        if not clients:
            held.append(data)
        for c in list(clients):
            try:
                c.sendall(data)
            except OSError:
                clients.remove(c)
