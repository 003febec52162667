#!/usr/bin/env python3
"""Stand-in for a map tile server (written for this project): answers GET /LAYER/Z/X/Y.png with a
256x256 PNG made on request: a plain background (one shade a layer), a border, and "Z/X/Y" drawn
on it. Start: tile_server.py [--port PORT] (0 picks a free one); it prints "LISTENING 127.0.0.1
PORT" when ready. The program's tile address (UI_MapTileUrl) is then
http://127.0.0.1:PORT/{layer}/{z}/{x}/{y}.png.
"""
import argparse
import re
import struct
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SIZE = 256
BACKGROUNDS = {"Map": (236, 232, 220), "Satellite": (200, 214, 190), "Hybrid": (214, 222, 232)}
# 3x5 glyphs, one string of three bits a row.
FONT = {
    "0": ["111", "101", "101", "101", "111"], "1": ["010", "110", "010", "010", "111"],
    "2": ["111", "001", "111", "100", "111"], "3": ["111", "001", "111", "001", "111"],
    "4": ["101", "101", "111", "001", "001"], "5": ["111", "100", "111", "001", "111"],
    "6": ["111", "100", "111", "101", "111"], "7": ["111", "001", "010", "010", "010"],
    "8": ["111", "101", "111", "101", "111"], "9": ["111", "101", "111", "001", "111"],
    "/": ["001", "001", "010", "100", "100"], "-": ["000", "000", "111", "000", "000"],
}


def png(pixels):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xFFFFFFFF)
    raw = b"".join(b"\x00" + bytes(row) for row in pixels)
    header = struct.pack(">IIBBBBB", SIZE, SIZE, 8, 2, 0, 0, 0)
    return b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", header) + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b"")


def tile(layer, text):
    color = BACKGROUNDS.get(layer, (230, 230, 230))
    pixels = [bytearray(color * SIZE) for _ in range(SIZE)]

    def dot(x, y, rgb):
        pixels[y][3 * x:3 * x + 3] = bytes(rgb)
    for i in range(SIZE):
        for edge in (0, SIZE - 1):
            dot(i, edge, (150, 150, 150))
            dot(edge, i, (150, 150, 150))
    scale = max(1, min(4, (SIZE - 16) // (len(text) * 4)))
    left = (SIZE - len(text) * 4 * scale) // 2
    top = (SIZE - 5 * scale) // 2
    for n, char in enumerate(text):
        for row, bits in enumerate(FONT[char]):
            for col, bit in enumerate(bits):
                if bit == "1":
                    for dy in range(scale):
                        for dx in range(scale):
                            dot(left + (4 * n + col) * scale + dx, top + row * scale + dy, (60, 60, 60))
    return png(pixels)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        match = re.fullmatch(r"/(\w+)/(\d+)/(-?\d+)/(-?\d+)\.png", self.path)
        if not match:
            self.send_error(404)
            return
        layer, z, x, y = match.groups()
        body = tile(layer, "%s/%s/%s" % (z, x, y))
        self.send_response(200)
        self.send_header("Content-Type", "image/png")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


def main():
    parser = argparse.ArgumentParser(description="Map tile server stand-in.")
    parser.add_argument("--port", type=int, default=0)
    server = ThreadingHTTPServer(("127.0.0.1", parser.parse_args().port), Handler)
    print("LISTENING 127.0.0.1 %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
