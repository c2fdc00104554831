#!/usr/bin/env python3
# Stand-in for the Kingdee JDY open API that jindie.cs calls (AppSettings jdy_api_url).
# jdy.py PORT FILE CLIENT_ID CLIENT_SECRET APP_KEY: serves http://127.0.0.1:PORT (PORT 0: any free port) and prints
# the port on its first line. Each request must carry X-Api-ClientID = CLIENT_ID, X-Api-Auth-Version 2.0 and the
# X-Api-Signature recomputed here from method, path, query, X-Api-Nonce and X-Api-TimeStamp with CLIENT_SECRET (else
# code/errcode 401). push_app_authorize gives APP_KEY, a fresh app secret and the domain; kingdee_auth_token checks app_key and
# app_signature and gives an app-token; the other calls need that app-token and the domain in X-GW-Router-Addr.
# FILE (JSON): {"mo_taskbill": [...], "sal_order": [...]}, orders with their material_entity lines; the bills posted
# (inv_product, sal_out_bound, and sal_out_bound made by bill_push from a sales order) are kept in it.
import base64, hashlib, hmac, json, os, sys, uuid
from datetime import date
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, quote_plus

FILE, CLIENT_ID, CLIENT_SECRET, APP_KEY = sys.argv[2:6]
data = json.load(open(FILE, encoding='utf-8'))
for k in ('mo_taskbill', 'sal_order', 'inv_product', 'sal_out_bound'):
    data.setdefault(k, [])
secrets, tokens = set(), set()


def enc(s):
    return quote_plus(s, safe='-_.!*()')


def b64hmac(key, text):
    return base64.b64encode(hmac.new(key.encode(), text.encode(), hashlib.sha256).hexdigest().encode()).decode()


def signature(method, path, query, h):
    params = '&'.join(k + '=' + enc(enc(v)) for k, v in sorted(query))
    return b64hmac(CLIENT_SECRET, '\n'.join([method, enc(path), params, 'x-api-nonce:' + (h.get('X-Api-Nonce') or ''),
                                            'x-api-timestamp:' + (h.get('X-Api-TimeStamp') or ''), '']))


def fail(text):
    return {'errcode': 1001, 'description': text}


def page(rows):
    rows = [{k: v for k, v in r.items() if k != 'material_entity'} for r in rows]
    return {'errcode': 0, 'description': '成功', 'data': {'count': len(rows), 'cur_page_size': len(rows), 'current_page_size': len(rows),
                                                        'page': 1, 'page_size': 100, 'total_page': 1, 'rows': rows}}


def find(kind, id):
    return next((r for r in data[kind] if r.get('id') == id), None)


def listed(kind, q, no):
    return page([r for r in data[kind] if (q.get(no) or '') in r.get('bill_no', '')
                 and all(not q.get(f) or r.get(f) == q[f] for f in ('bill_status', 'bill_close_state'))])


def detail(kind, q):
    r = find(kind, q.get('id'))
    return {'errcode': 0, 'description': '成功', 'data': r} if r else fail('单据不存在')


def keep(kind, prefix, bill):
    bill.update(id=uuid.uuid4().hex, bill_no=prefix + str(len(data[kind]) + 1).zfill(6))
    data[kind].append(bill)
    json.dump(data, open(FILE + '.tmp', 'w', encoding='utf-8'), ensure_ascii=False)
    os.replace(FILE + '.tmp', FILE)
    return {'errcode': 0, 'description': '成功', 'data': {'ids': [bill['id']], 'id_number_map': {bill['id']: bill['bill_no']}}}


def post(kind, prefix, src, body):
    lines = body.get('material_entity') or []
    if not lines:
        return fail('分录不能为空')
    for m in lines:
        order = find(src, m.get('src_inter_id'))
        if not order or m.get('src_entry_id') not in [e.get('id') for e in order.get('material_entity') or []]:
            return fail('源单不存在: ' + str(m.get('src_inter_id')))
        if kind == 'sal_out_bound' and body.get('customer_id') != order.get('customer_id'):
            return fail('客户与源单不一致')
    return keep(kind, prefix, body)


def push(body):
    order = find('sal_order', body.get('id'))
    if body.get('source_bill') != 'sal_bill_order' or body.get('target_bill') != 'sal_bill_outbound' or not order:
        return fail('下推源单不存在')
    return keep('sal_out_bound', 'XSCK', {'bill_date': date.today().isoformat(), 'customer_id': order.get('customer_id'), 'material_entity': [
        dict({k: e.get(k) for k in ('material_id', 'qty', 'stock_id', 'unit_id', 'batch_no', 'price')},
             src_bill_type_id='sal_bill_order', src_entry_id=e.get('id'), src_inter_id=order['id'])
        for e in order.get('material_entity') or []]})


class Handler(BaseHTTPRequestHandler):
    def handle_one(self, method):
        path, _, qs = self.path.partition('?')
        query = parse_qsl(qs, keep_blank_values=True)
        q = dict(query)
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8')
        h = self.headers
        if h.get('X-Api-ClientID') != CLIENT_ID or h.get('X-Api-Auth-Version') != '2.0' \
                or h.get('X-Api-Signature') != signature(method, path, query, h):
            return self.reply({'code': 401, 'msg': '签名校验失败', 'errcode': 401, 'description': '签名校验失败'})
        if path == '/jdyconnector/app_management/push_app_authorize' and method == 'POST':
            secret = uuid.uuid4().hex
            secrets.add(secret)
            return self.reply({'code': 200, 'msg': 'success', 'data': [{'domain': DOMAIN, 'appKey': APP_KEY, 'appSecret': secret, 'clientId': CLIENT_ID,
                                                                        'outerInstanceId': q.get('outerInstanceId'), 'status': 1}]})
        if path == '/jdyconnector/app_management/kingdee_auth_token' and method == 'GET':
            if q.get('app_key') != APP_KEY or not any(q.get('app_signature') == b64hmac(s, APP_KEY) for s in secrets):
                return self.reply(fail('app_signature错误'))
            token = uuid.uuid4().hex
            tokens.add(token)
            return self.reply({'errcode': 0, 'description': '成功', 'data': {'uid': 1, 'app-token': token, 'access_token': token}})
        if h.get('app-token') not in tokens or h.get('X-GW-Router-Addr') != DOMAIN:
            return self.reply(fail('app-token无效'))
        gets = {'/jdy/v2/pm/mo_taskbill': lambda: listed('mo_taskbill', q, 'search'),
                '/jdy/v2/pm/mo_taskbill_detail': lambda: detail('mo_taskbill', q),
                '/jdy/v2/scm/sal_order': lambda: listed('sal_order', q, 'bill_no'),
                '/jdy/v2/scm/sal_order_detail': lambda: detail('sal_order', q),
                '/jdy/v2/scm/inv_product': lambda: page([r for r in data['inv_product'] if r['bill_no'] == q.get('bill_no')]),
                '/jdy/v2/scm/inv_product_detail': lambda: detail('inv_product', q),
                '/jdy/v2/scm/sal_out_bound_detail': lambda: detail('sal_out_bound', q)}
        posts = {'/jdy/v2/scm/inv_product': lambda b: post('inv_product', 'CPRK', 'mo_taskbill', b),
                 '/jdy/v2/scm/sal_out_bound': lambda b: post('sal_out_bound', 'XSCK', 'sal_order', b),
                 '/jdy/v2/sys/bill_push': push}
        if method == 'GET' and path in gets:
            return self.reply(gets[path]())
        if method == 'POST' and path in posts:
            return self.reply(posts[path](json.loads(body or '{}')))
        self.send_error(404)

    def do_GET(self):
        self.handle_one('GET')

    def do_POST(self):
        self.handle_one('POST')

    def reply(self, res, status=200):
        out = json.dumps(res, ensure_ascii=False).encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(out)))
        self.end_headers()
        self.wfile.write(out)

    def log_message(self, *args):
        pass


server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
DOMAIN = '127.0.0.1:%d' % server.server_address[1]
print(server.server_address[1], flush=True)
server.serve_forever()
