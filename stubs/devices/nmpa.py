#!/usr/bin/env python3
# Stand-in for the NMPA UDI registry API that Utilities/UDIUpload.cs calls (AppSettings udi_nmpa_url).
# nmpa.py PORT [FILE]: serves http://127.0.0.1:PORT/api/v3 (PORT 0: any free port) and prints the port on its
# first line. /token/get gives tokens; /company/identifier/save keeps each DI (new deviceRecordKey, or an update
# of a known one) as 草稿; /company/identifier/submit publishes (已发布); /company/identifier/get returns the kept
# DIs of a status changed within [startTime, endTime], 100 a page, in the registry's download form.
# Kept DIs live in FILE (JSON) when given, else in memory.
import json, os, sys, uuid
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

FILE = sys.argv[2] if len(sys.argv) > 2 else None
records = json.load(open(FILE, encoding='utf-8')) if FILE and os.path.exists(FILE) else {}
tokens = set()
STATUS = {0: '草稿', 1: '未发布', 2: '已发布', 4: '发布待纠错'}
YESNO = {1: '是', 0: '否'}
TEXT = {'sfyzcbayz': YESNO, 'sfwwjbz': YESNO, 'syqsfxyjxmj': YESNO, 'scbssfbhph': YESNO, 'scbssfbhxlh': YESNO,
        'scbssfbhscrq': YESNO, 'scbssfbhsxrq': YESNO, 'cplx': {1: '器械', 2: '体外诊断试剂'}, 'hchzsb': {0: '耗材', 1: '设备'},
        'cgzmraqxgxx': {0: '安全', 1: '条件安全', 2: '不安全', 3: '说明书或标签上面不包括MR安全信息'}}
CARRIER = ['一维码', '二维码', 'RFID', '其他']


def now():
    return datetime.now().strftime('%Y-%m-%d %H:%M:%S')


def lower(d, key):
    return dict({k.lower(): v for k, v in d.items()}, deviceRecordKey=key)


def device(key, r):
    d = lower(r['data'], key)
    for k, m in TEXT.items():
        d[k] = m.get(d.get(k), '')
    d['bszt'] = ','.join(CARRIER[int(c) - 1] for c in (d.get('bszt') or '').split(',') if c)
    d['cpbsfbrq'] = (d.get('cpbsfbrq') or '')[:10]
    d['bssjzt'] = STATUS[r['status']]
    return d


def save(req):
    ok, errors = [], []
    for item in req.get('dataSet') or []:
        key = item.get('deviceRecordKey') or uuid.uuid4().hex
        if item.get('deviceRecordKey') and key not in records:
            errors.append({'zxxsdycpbs': item.get('ZXXSDYCPBS'), 'errorMsg': '未找到deviceRecordKey'})
            continue
        records[key] = {'data': item, 'status': records.get(key, {}).get('status', 0), 'time': now()}
        ok.append({'deviceRecordKey': key, 'ZXXSDYCPBS': item.get('ZXXSDYCPBS'), 'TYSHXYDM': item.get('TYSHXYDM')})
    return {'returnCode': 1 if not errors else 0, 'returnMsg': '成功' if not errors else '部分数据保存失败',
            'successList': ok, 'errorList': errors}


def submit(req):
    keys = req.get('deviceRecordKeyList') or []
    if not keys or any(k not in records for k in keys):
        return {'returnCode': 0, 'returnMsg': '未找到deviceRecordKey'}
    for k in keys:
        records[k].update(status=2, time=now())
    return {'returnCode': 1, 'returnMsg': '成功'}


def get(req):
    found = sorted((k, r) for k, r in records.items()
                   if r['status'] == req.get('deviceStatus') and req.get('startTime', '') <= r['time'] <= req.get('endTime', ''))
    page = int(req.get('currentPageNumber') or 1)
    rows = found[(page - 1) * 100:page * 100]
    child = lambda name: [lower(c, k) for k, r in rows for c in r['data'].get(name) or []]
    return {'returnCode': 1, 'returnMsg': '成功', 'totalRecordCount': len(found), 'totalPageCount': (len(found) + 99) // 100,
            'currentPageNumber': page, 'dataSet': {'deviceInfo': [device(k, r) for k, r in rows], 'packingInfo': child('devicePackage'),
                                                   'storageInfo': child('deviceStorage'), 'clinicalInfo': child('deviceClinical')}}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8')
        req = json.loads(body[len('params='):] if body.startswith('params=') else body or '{}')
        path = self.path.split('?')[0]
        if path == '/api/v3/token/get':
            if req.get('appId') and req.get('appSecret') and req.get('TYSHXYDM'):
                token = uuid.uuid4().hex
                tokens.add(token)
                res = {'returnCode': 1, 'returnMsg': '成功', 'accessToken': token, 'currentTime': now()}
            else:
                res = {'returnCode': 0, 'returnMsg': 'appId、appSecret或统一社会信用代码错误'}
        elif (self.headers.get('accessToken') or req.get('accessToken')) not in tokens:
            res = {'returnCode': 0, 'returnMsg': 'accessToken无效'}
        elif path in ('/api/v3/company/identifier/save', '/api/v3/company/identifier/submit', '/api/v3/company/identifier/get'):
            res = {'save': save, 'submit': submit, 'get': get}[path.rsplit('/', 1)[1]](req)
            if FILE and not path.endswith('get'):
                json.dump(records, open(FILE, 'w', encoding='utf-8'), ensure_ascii=False)
        else:
            self.send_error(404)
            return
        data = json.dumps(res, ensure_ascii=False).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 16030), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
