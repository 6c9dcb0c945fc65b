#!/usr/bin/env python3
"""Stand-in for an elevator multimedia display unit (a device, not rebuilt here).

It answers the unit's side of the program's UDP protocol on port 9101, from the bytes it
receives: a frame is 0x4C 0x44, version 0x01, a 4-byte big-endian length counting the code byte
and what follows, the code byte, the payload. Codes are MultiMediaManagement.MSG_CODE's values.
It prints a line for each frame it handles.
"""
import argparse
import ftplib
import os
import socket
import struct
from urllib.parse import urlparse

PORT = 9101
MSG_SEARCH, MSG_SEARCH_RESP = 0x01, 0x02
MSG_PARAM, MSG_PARAM_RESP, MSG_REBOOT = 0x03, 0x04, 0x05
# one-value settings: request code -> (setting, answer code)
SETTINGS = {0x15: ("backlight", 0x16), 0x11: ("volume", 0x12), 0x13: ("OPB type", 0x14),
            0x19: ("screen saving", 0x1A), 0x1B: ("demo mode", 0x1C), 0x1D: ("floor display mode", 0x1E)}
MSG_SET_FLOOR_MAP, MSG_FLOOR_MAP_RESP = 0x1F, 0x20
FLOOR_TEXT_LEN = 3  # a floor: index (1), COP floor, user floor, extended picture (3 each)
MSG_ROLLTXT, MSG_ROLLTXT_RESP = 0x17, 0x18
MSG_APP_UPDATA, MSG_APP_UPDATA_RESP = 0x51, 0x52
MSG_RES_UPDATA, MSG_RES_UPDATA_RESP = 0x61, 0x62
MSG_RES_UPDATA_END = 0x80
# upgrade request after its code: file type (1), FTP URL (100), file name (30), user (10), password (10)
UPGRADE_FIELDS = ((1, 101), (101, 131), (131, 141), (141, 151))


def frame(code, payload=b""):
    return bytes([0x4C, 0x44, 0x01]) + struct.pack(">I", len(payload) + 1) + bytes([code]) + payload


def field(text, width):
    return text.encode("utf-8")[:width].ljust(width, b"\0")


def text(data):
    return data.split(b"\0", 1)[0].decode("utf-8", "replace")


class Unit:
    def __init__(self, args):
        self.args = args
        self.sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        self.sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        self.sock.bind(("0.0.0.0", PORT))
        self.rolltext = ""
        self.settings = {}
        self.floors = []

    def log(self, line):
        print("[%s] %s" % (self.args.name, line), flush=True)

    def answer(self, peer, code, payload=b""):
        self.sock.sendto(frame(code, payload), (peer[0], PORT))

    def on_search(self, peer, payload):
        a = self.args
        mac = bytes(int(x, 16) for x in a.mac.split(":"))
        body = (mac + field(a.name, 30) + field(a.ip, 15) + field(a.mask, 15) + field(a.gateway, 15)
                + field(a.dns1, 15) + field(a.dns2, 15) + bytes([1 if a.static else 0])
                + field(a.equip, 32) + field(a.ver, 10))
        self.answer(peer, MSG_SEARCH_RESP, body)
        self.log("search from %s: answered %s %s %s %s" % (peer[0], a.equip, a.mac, a.ip, a.ver))

    def on_param(self, peer, payload):
        a = self.args
        equip = text(payload[0:32])
        a.ip, a.mask, a.gateway, a.dns1, a.dns2 = (text(payload[32 + i * 15:47 + i * 15]) for i in range(5))
        self.answer(peer, MSG_PARAM_RESP, b"\0")
        self.log("network settings for %s: ip %s mask %s gateway %s dns %s %s"
                 % (equip, a.ip, a.mask, a.gateway, a.dns1, a.dns2))

    def on_setting(self, peer, payload, code):
        name, resp = SETTINGS[code]
        self.settings[name] = payload[0]
        self.answer(peer, resp, b"\0")
        self.log("%s set to %d" % (name, payload[0]))

    def on_floor_map(self, peer, payload):
        size = 1 + 3 * FLOOR_TEXT_LEN
        self.floors = []
        for i in range(payload[0]):
            item = payload[1 + i * size:1 + (i + 1) * size]
            self.floors.append((item[0],) + tuple(text(item[1 + j * FLOOR_TEXT_LEN:1 + (j + 1) * FLOOR_TEXT_LEN])
                                                  for j in range(3)))
        self.answer(peer, MSG_FLOOR_MAP_RESP, b"\0")
        self.log("floor table of %d floors: %s" % (len(self.floors), self.floors))

    def on_rolltext(self, peer, payload):
        self.rolltext = payload.decode("utf-8", "replace")
        self.answer(peer, MSG_ROLLTXT_RESP, b"\0")
        self.log("rolling text: %s" % self.rolltext)

    def download(self, url, name, user, pwd):
        """Fetches the file into the storage folder: 0 done, 1 download failed, 2 no server or login."""
        target = urlparse(url)
        try:
            ftp = ftplib.FTP(target.hostname, timeout=10)
            ftp.login(user, pwd)
        except (OSError, ftplib.Error) as e:
            self.log("FTP %s unreachable or login refused: %s" % (target.hostname, e))
            return 2
        path = os.path.join(self.args.store, name)
        try:
            ftp.cwd(target.path or "/")
            with open(path, "wb") as f:
                ftp.retrbinary("RETR " + name, f.write)
            return 0
        except (OSError, ftplib.Error) as e:
            if os.path.exists(path):
                os.remove(path)
            self.log("download of %s/%s failed: %s" % (url, name, e))
            return 1
        finally:
            ftp.close()

    def on_upgrade(self, peer, payload, resp):
        ftype = payload[0]
        url, name, user, pwd = (text(payload[a:b]) for a, b in UPGRADE_FIELDS)
        err = self.download(url, name, user, pwd)
        self.answer(peer, resp, bytes([err]))
        self.log("upgrade type %d %s/%s: error %d" % (ftype, url, name, err))

    def run(self):
        handlers = {
            MSG_SEARCH: self.on_search,
            MSG_RES_UPDATA: lambda peer, p: self.on_upgrade(peer, p, MSG_RES_UPDATA_RESP),
            MSG_APP_UPDATA: lambda peer, p: self.on_upgrade(peer, p, MSG_APP_UPDATA_RESP),
            MSG_RES_UPDATA_END: lambda peer, p: self.log("resource upgrade ended: restart"),
            MSG_ROLLTXT: self.on_rolltext,
            MSG_PARAM: self.on_param,
            MSG_REBOOT: lambda peer, p: self.log("restart requested by %s" % peer[0]),
            MSG_SET_FLOOR_MAP: self.on_floor_map,
        }
        for code in SETTINGS:
            handlers[code] = lambda peer, p, code=code: self.on_setting(peer, p, code)
        self.log("listening on udp %d" % PORT)
        while True:
            data, peer = self.sock.recvfrom(2048)
            if len(data) < 8 or data[0] != 0x4C or data[1] != 0x44:
                self.log("ignored %d bytes from %s: not a frame" % (len(data), peer[0]))
                continue
            length = struct.unpack(">I", data[3:7])[0]
            code, payload = data[7], data[8:7 + length]
            handler = handlers.get(code)
            if handler is None:
                self.log("code 0x%02X from %s: ignored" % (code, peer[0]))
            else:
                handler(peer, payload)


def main():
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument("--name", default="unit")
    p.add_argument("--mac", default="02:00:00:00:00:01")
    p.add_argument("--equip", default="EQ0001")
    p.add_argument("--ver", default="V1.0.0")
    p.add_argument("--ip", default="127.0.0.1")
    p.add_argument("--mask", default="255.255.255.0")
    p.add_argument("--gateway", default="")
    p.add_argument("--dns1", default="")
    p.add_argument("--dns2", default="")
    p.add_argument("--static", action="store_true")
    p.add_argument("--store", default=".", help="storage folder for downloaded files")
    Unit(p.parse_args()).run()


if __name__ == "__main__":
    main()
