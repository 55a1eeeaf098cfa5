#!/usr/bin/env python3
"""Stand-in for a DX cluster node (telnet, DX Spider style), for LogBook.Cluster.ClusterClient.

Asks for a login, greets the user, echoes every command, and sends every "DX <freq> <call> <comment>"
a user posts to all logged-in users as a "DX de" line. "bye" closes the connection.
Usage: python3 stubs/cluster_node.py [PORT]   (default 7300, 127.0.0.1; prints "listening PORT")
"""
import socketserver, sys, threading, time

users = set()
lock = threading.Lock()


def send(wfile, text):
    try:
        wfile.write(text.encode())
        wfile.flush()
    except OSError:
        pass


class Node(socketserver.StreamRequestHandler):
    def handle(self):
        send(self.wfile, "login: ")
        call = self.rfile.readline().decode(errors="replace").strip().upper()
        if not call:
            return
        send(self.wfile, f"\r\nHello {call}, this is STANDIN cluster node\r\n{call} de STANDIN >\r\n")
        with lock:
            users.add(self.wfile)
        try:
            for raw in self.rfile:
                line = raw.decode(errors="replace").strip()
                if line.lower() in ("bye", "quit"):
                    break
                send(self.wfile, line + "\r\n")  # eco del comando
                words = line.split(None, 3)
                if len(words) >= 3 and words[0].upper() == "DX":
                    comment = words[3] if len(words) > 3 else ""
                    spot = f"DX de {call + ':':<10}{float(words[1]):>8.1f}  {words[2].upper():<12} {comment:<30} {time.strftime('%H%MZ', time.gmtime())}\r\n"
                    with lock:
                        for w in list(users):
                            send(w, spot)
        finally:
            with lock:
                users.discard(self.wfile)


socketserver.ThreadingTCPServer.allow_reuse_address = True
server = socketserver.ThreadingTCPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 7300), Node)
server.daemon_threads = True
print("listening", server.server_address[1], flush=True)
server.serve_forever()
