#!/usr/bin/env python3
# Stand-in for devices that only send text lines to the program over TCP: the YuYue verify printer of
# Forms/UDI_CHECK_4_OPR.cs ("OK:<udi>" / "NG:<udi>", AppSettings YuYue_Print_IP1/YuYue_Print_Port1) and the network
# camera of Forms/quanjian.cs ("x:<code>;", txt_ip/txt_端口号). linefeed.py PORT: listens on 127.0.0.1:PORT (0: any
# free port) and prints the port on its first line; each stdin line goes to every connected client, ended by CRLF
# (lines read before a client connects are kept for the first one). linefeed.py PORT cr: the network barcode scanner of
# UDI抽检 (UDI_CJSM's 打开网口, cjsm_net_ip/cjsm_net_port): each line is one scan ended by CR as scanner.sh sends it
# (\x1d for GS).
import socket, sys, threading

lock = threading.Lock()
clients, held = [], []


def accept(srv):
    while True:
        conn, _ = srv.accept()
        with lock:
            for line in held:
                conn.sendall(line)
            held.clear()
            clients.append(conn)


srv = socket.create_server(('127.0.0.1', int(sys.argv[1])))
print(srv.getsockname()[1], flush=True)
threading.Thread(target=accept, args=(srv,), daemon=True).start()
scanner = sys.argv[2:] == ['cr']
for line in sys.stdin:
    line = line.rstrip('\r\n')
    data = (line.encode('latin-1').decode('unicode_escape') + '\r' if scanner else line + '\r\n').encode('latin-1')
    with lock:
        if not clients:
            held.append(data)
        for c in list(clients):
            try:
                c.sendall(data)
            except OSError:
                clients.remove(c)
