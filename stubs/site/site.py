#!/usr/bin/env python3
"""Stand-in for the maker's site, which can't be reached from here.

It is reached as an HTTP proxy: start the program with http_proxy pointing at it, and the
program's requests to http://www.notes.example/pellemex/... come here unchanged.

  ver-info      answers the latest version (--latest, or the first line of --latest-file)
  copyadd.php   records each copy registration (guid, ver) in --log and answers OK
  pellemex      a plain page for the update balloon's link
"""
import argparse
import datetime
import http.server
import urllib.parse


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("--port", type=int, default=8642)
    parser.add_argument("--latest", default="1.20.12", help="version that ver-info answers")
    parser.add_argument("--latest-file", help="file whose first line is the version (read on every request)")
    parser.add_argument("--log", default="registrations.log", help="where copy registrations are recorded")
    args = parser.parse_args()

    class Site(http.server.BaseHTTPRequestHandler):
        def do_GET(self):
            url = urllib.parse.urlsplit(self.path)
            path = url.path.rstrip("/")
            if path.endswith("/pellemex/ver-info"):
                latest = args.latest
                if args.latest_file:
                    with open(args.latest_file) as f:
                        latest = f.readline().strip()
                self.answer(200, "text/plain", latest)
            elif path.endswith("/pellemex/copyadd.php"):
                query = urllib.parse.parse_qs(url.query)
                line = "%s guid=%s ver=%s\n" % (datetime.datetime.now().isoformat(timespec="seconds"),
                                               query.get("guid", [""])[0], query.get("ver", [""])[0])
                with open(args.log, "a") as f:
                    f.write(line)
                print("registration:", line.strip(), flush=True)
                self.answer(200, "text/plain", "OK")
            elif path.endswith("/pellemex"):
                self.answer(200, "text/html", "<html><body><h1>Pellemex</h1><p>Stand-in page.</p></body></html>")
            else:
                self.answer(404, "text/plain", "not found")

        def answer(self, status, kind, body):
            data = body.encode("utf-8")
            self.send_response(status)
            self.send_header("Content-Type", kind)
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Site)
    print("site stand-in on 127.0.0.1:%d, latest version %s" % (args.port, args.latest), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
