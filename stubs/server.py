# Stand-in for the server's printing queue, which can't be had here.
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

port, username, password, queue = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4:]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        login = parse_qs(url.query)
        barcode = url.path.split("/api/printing/queues/update/")[-1]
        if url.path == "/api/printing/queues":
            status, body = 200, [{"barcode": code} for code in queue]
        elif login.get("Username") != [username] or login.get("Password") != [password]:
            status, body = 401, {"message": "Wrong username or password"}
        elif barcode not in queue:
            status, body = 404, {"message": barcode + " is not queued"}
        else:
            queue.remove(barcode)
            status, body = 200, {"message": barcode + " is printed"}
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.end_headers()
        self.wfile.write(json.dumps(body).encode())


server = HTTPServer(("127.0.0.1", port), Handler)
print("Listening on 127.0.0.1:%d" % server.server_port, flush=True)
server.serve_forever()
