#!/usr/bin/env python3
# Stand-in for the inkjet coder and the camera of IMPORT_BARCODE_FOR_CAMERA_PAGE (相机喷码).
# inkjet.py CODER_PORT CAMERA_PORT [UNREADABLE]: the coder takes {"KEY":67,"DATA":[{"MID":1,"SID":n,"VAL":code}]}
# on 127.0.0.1:CODER_PORT (one connection per code) and answers {"KEY":67,"RESULT":0}; the camera on
# 127.0.0.1:CAMERA_PORT sends each coded code to its client as it reads it (ASCII), or "NG" for a code that
# contains UNREADABLE, one read each half second. Prints "ready" once both listen.
import json, queue, socket, sys, threading, time

camera, codes = [], queue.Queue()


def serve(port, handle):
    s = socket.socket()
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind(('127.0.0.1', int(port)))
    s.listen()
    threading.Thread(target=lambda: [handle(s.accept()[0]) for _ in iter(int, 1)], daemon=True).start()


def coder(c):
    with c:
        for item in json.loads(c.recv(65536).decode('utf-8'))['DATA']:
            codes.put('NG' if len(sys.argv) > 3 and sys.argv[3] in item['VAL'] else item['VAL'])
        c.sendall(b'{"KEY":67,"RESULT":0}')


def read():
    while True:
        code = codes.get()
        time.sleep(0.5)
        for cam in camera:
            cam.sendall(code.encode('ascii'))


serve(sys.argv[1], coder)
serve(sys.argv[2], camera.append)
threading.Thread(target=read, daemon=True).start()
print('ready', flush=True)
threading.Event().wait()
