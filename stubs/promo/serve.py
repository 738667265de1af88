# Stand-in for the promotion server: serves the files beside this script by name on 127.0.0.1 at the port given,
# also when a request names the whole URL, as one sent to a proxy does (GET http://m.elrano.example/ads.txt).
import http.server, os, sys

HERE = os.path.dirname(os.path.abspath(__file__))

class Files(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.join(HERE, os.path.basename(self.path.split("?")[0]))
        if not os.path.isfile(path):
            return self.send_error(404)
        body = open(path, "rb").read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass

http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Files).serve_forever()
