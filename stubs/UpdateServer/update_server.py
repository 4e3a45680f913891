#!/usr/bin/env python3
# Stand-in for the maker's update server (the real address is a hidden string and cannot be had).
# Serves the content of one file, read afresh on each request, for any GET path, on 127.0.0.1 only.
# The program reaches it through the config setting UpdateAddress (see bSCRIBE.Scan.cs, CheckForUpdate).
# Usage: python3 update_server.py --port 8765 --file version.txt
# The served text: first line "<version> <build>", e.g. "13.04.15 1234" or "130415 1234".
import argparse
import http.server


def main():
	parser = argparse.ArgumentParser(description="serves a version text file on 127.0.0.1")
	parser.add_argument("--port", type=int, required=True)
	parser.add_argument("--file", required=True)
	args = parser.parse_args()

	class Handler(http.server.BaseHTTPRequestHandler):
		def do_GET(self):
			try:
				with open(args.file, "rb") as f:
					body = f.read()
			except OSError:
				self.send_error(404)
				return
			self.send_response(200)
			self.send_header("Content-Type", "text/plain; charset=utf-8")
			self.send_header("Content-Length", str(len(body)))
			self.end_headers()
			self.wfile.write(body)

		def log_message(self, format, *a):
			pass

	server = http.server.HTTPServer(("127.0.0.1", args.port), Handler)
	try:
		server.serve_forever()
	except KeyboardInterrupt:
		pass
	finally:
		server.server_close()


if __name__ == "__main__":
	main()
