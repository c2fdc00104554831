#!/usr/bin/env python3
# Stand-in for the vision camera of Forms/UDI_CHECK_spr (质检仪检测), in the SV frames Utilities/SVProtocol.cs parses
# (0x86 ACKData, data type, little-endian length, payload). camera.py CODE_PORT [IMAGE_FILE [CMD_PORT IMAGE_PORT]]:
# listens on 127.0.0.1 at CODE_PORT (AppSettings camera_port; 0: any free port, printed on the first line) and at the
# command and image ports (15354/15355, fixed in the code). Each stdin line (\x1d for GS) is one read: a text frame
# to the CODE_PORT clients, then IMAGE_FILE as an image frame to the image-port clients (kept for the first client).
import socket, struct, sys, threading

args = sys.argv[1:] + [None, 15354, 15355][len(sys.argv) - 2:]
lock = threading.Lock()
ports = {}


def serve(port):
    srv = socket.create_server(('127.0.0.1', int(port)))
    clients, held = [], []
    ports[port] = (clients, held)

    def accept():
        while True:
            conn = srv.accept()[0]
            with lock:
                for frame in held:
                    conn.sendall(frame)
                held.clear()
                clients.append(conn)
    threading.Thread(target=accept, daemon=True).start()
    return srv.getsockname()[1]


def send(port, kind, data):
    frame = bytes([0x86, kind]) + struct.pack('<I', len(data)) + data
    clients, held = ports[port]
    with lock:
        if not clients:
            held.append(frame)
        for c in list(clients):
            try:
                c.sendall(frame)
            except OSError:
                clients.remove(c)


code = serve(args[0])
serve(args[2])
serve(args[3])
print(code, flush=True)
for line in sys.stdin:
    send(args[0], ord('T'), line.rstrip('\r\n').encode('latin-1').decode('unicode_escape').encode('utf-8'))
    if args[1]:
        send(args[3], ord('I'), open(args[1], 'rb').read())
