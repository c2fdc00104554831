#!/usr/bin/env python3
# Stand-in for the SAP REST endpoint of UDI_UDISC's 捞取SAP (AppSettings sap_order_url).
# sap.py PORT FILE: answers POSTs on http://127.0.0.1:PORT (any path; PORT 0: any free port) and prints the port on its
# first line. FILE (JSON) maps a production order number to its items (ZPMBZCJ,
# ZDI, ZBMSCRQ, ZBMSXRQ, ZBMPC, ZPMSL, ZDUIBS, ZSPTMBM); a request {"IV_AUFNR": order} with Basic auth gets
# {"ET_ITEM": items}, an unknown order {}, a request without Basic auth 401.
import json, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

orders = json.load(open(sys.argv[2], encoding='utf-8'))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = json.loads(self.rfile.read(int(self.headers.get('Content-Length') or 0)) or b'{}')
        if not (self.headers.get('Authorization') or '').startswith('Basic '):
            self.send_response(401)
            self.end_headers()
            return
        items = orders.get(body.get('IV_AUFNR'))
        data = json.dumps({'ET_ITEM': items} if items is not None else {}, ensure_ascii=False).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'application/json;charset=UTF-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
