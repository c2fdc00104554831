#!/usr/bin/env python3
# Stand-in for the inkjet coder and the camera of IMPORT_BARCODE_FOR_CAMERA_PAGE (相机喷码).
# inkjet.py CODER_PORT CAMERA_PORT [UNREADABLE [TEMPLATE]]: the coder takes {"KEY":67,"DATA":[{"MID":1,"SID":n,"VAL":text}]}
# on 127.0.0.1:CODER_PORT (one connection per code), answers {"KEY":67,"RESULT":0} and prints one code from its
# template for box 1: the fixed text before each {} followed by the n-th SID's text (SIDs in order; a {} with
# no text prints nothing), default '01{}21{}\x1d91{}\x1d92{}' (Python escapes). The camera on
# 127.0.0.1:CAMERA_PORT sends each printed code to its client as it reads it (ASCII), or "NG" for a code that
# contains UNREADABLE (when not empty), one read each half second. Prints "ready" once both listen.
import json, queue, socket, sys, threading, time

camera, codes = [], queue.Queue()
bad = sys.argv[3] if len(sys.argv) > 3 else ''
template = (sys.argv[4] if len(sys.argv) > 4 else r'01{}21{}\x1d91{}\x1d92{}').encode().decode('unicode_escape').split('{}')


def serve(port, handle):
    s = socket.socket()
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind(('127.0.0.1', int(port)))
    s.listen()
    threading.Thread(target=lambda: [handle(s.accept()[0]) for _ in iter(int, 1)], daemon=True).start()


def coder(c):
    with c:
        texts = [i['VAL'] for i in sorted(json.loads(c.recv(65536).decode('utf-8'))['DATA'], key=lambda i: i['SID']) if i['MID'] == 1]
        code = ''.join(fixed + text for fixed, text in zip(template, texts))
        codes.put('NG' if bad and bad in code else code)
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
