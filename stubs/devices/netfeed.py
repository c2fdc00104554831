#!/usr/bin/env python3
# Stand-in for a network scanner that connects to the program as a TCP client: the 质检报告 batch check
# (Forms/UDI_CHECK_2.NetServer.cs) and kit check (Forms/UDI_CHECK_3.cs) listen at AppSettings uc_net_ip/uc_net_port.
# netfeed.py PORT: connects to 127.0.0.1:PORT at the first stdin line (retrying for 10 s until the program listens);
# each stdin line is one message ended by CR (\x1d for GS), sent as one TCP segment.
import socket, sys, time

conn = None
for line in sys.stdin:
    for _ in range(100):
        if conn:
            break
        try:
            conn = socket.create_connection(('127.0.0.1', int(sys.argv[1])))
            conn.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
        except OSError:
            time.sleep(0.1)
    conn.sendall((line.rstrip('\r\n').encode('latin-1').decode('unicode_escape') + '\r').encode('latin-1'))
    time.sleep(0.2)
