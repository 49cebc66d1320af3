#!/usr/bin/env python3
"""Stand-in for the controller (a Modbus device) that the program talks to; not a real device.

It opens a pseudo-terminal, links FOLDER/PORT (e.g. $KERNEL32_COM_DIR/COM1) to
its slave side and answers Modbus RTU requests (functions 03 and 16) on the
master side from a table of 65536 holding registers. --ascii takes the ASCII
frames instead; --modem puts a modem in front (AT lines, dial, +++ and ATH).
--tcp PORT answers the RTU frames on 127.0.0.1:PORT instead of a pty.

Usage:
    python3 controller.py [--dir FOLDER] [--port COM1] [--id 1] [--regs FILE]
                          [--ascii] [--modem] [--tcp PORT] [ADDR=VALUE ...]

Prints "ready FOLDER/PORT" (with --tcp, "ready 127.0.0.1:PORT") once it listens,
then "write ADDR V1 V2 ...", "dial NUMBER" and "hangup" as they happen; removes
the link on exit.
"""
import argparse, atexit, functools, os, select, signal, socket, sys, tty

# ---- CRC-16/Modbus, classic table method (auchCRCHi / auchCRCLo) ----------
def _crc_tables():
    hi, lo = [], []
    for i in range(256):
        crc = i
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
        hi.append(crc & 0xFF)   # auchCRCHi: 0x00, 0xC1, 0x81, 0x40, ...
        lo.append(crc >> 8)     # auchCRCLo: 0x00, 0xC0, 0xC1, 0x01, ...
    return hi, lo

auchCRCHi, auchCRCLo = _crc_tables()

def crc16(data):
    """Return the two CRC bytes in wire order (uchCRCHi first, as the program sends them)."""
    uchCRCHi = uchCRCLo = 0xFF
    for b in data:
        index = uchCRCHi ^ b
        uchCRCHi = uchCRCLo ^ auchCRCHi[index]
        uchCRCLo = auchCRCLo[index]
    return bytes([uchCRCHi, uchCRCLo])

def crc_ok(frame):
    return len(frame) >= 4 and crc16(frame[:-2]) == frame[-2:]

# ---- Register memory ------------------------------------------------------
class Registers:
    """65536 holding registers, 16 bits each, all 0 unless set."""
    def __init__(self):
        self.values = [0] * 65536

    def read(self, addr, count):
        return self.values[addr:addr + count]

    def write(self, addr, values):
        for i, v in enumerate(values):
            self.values[addr + i] = v & 0xFFFF

def parse_number(text):
    return int(text, 0) if text.lower().startswith("0x") else int(text, 10)

def load_pair(regs, parts):
    if len(parts) != 2:
        raise ValueError("expected address and value, got %r" % " ".join(parts))
    addr, value = parse_number(parts[0]), parse_number(parts[1])
    if not (0 <= addr <= 0xFFFF and 0 <= value <= 0xFFFF):
        raise ValueError("register %d=%d out of range" % (addr, value))
    regs.write(addr, [value])

# ---- Modbus protocol (framing-independent PDU, then RTU wrapper) ----------
def exception(fc, code):
    return bytes([fc | 0x80, code])

def handle_pdu(regs, pdu):
    """Answer one request PDU (function code + data); return the reply PDU."""
    fc = pdu[0]
    if fc == 0x03 and len(pdu) == 5:
        addr, qty = int.from_bytes(pdu[1:3], "big"), int.from_bytes(pdu[3:5], "big")
        if not 1 <= qty <= 125:
            return exception(fc, 0x03)
        if addr + qty > 65536:
            return exception(fc, 0x02)
        data = b"".join(v.to_bytes(2, "big") for v in regs.read(addr, qty))
        return bytes([fc, 2 * qty]) + data
    if fc == 0x10 and len(pdu) >= 6:
        addr, qty = int.from_bytes(pdu[1:3], "big"), int.from_bytes(pdu[3:5], "big")
        bc = pdu[5]
        if not 1 <= qty <= 123 or bc != 2 * qty or len(pdu) != 6 + bc:
            return exception(fc, 0x03)
        if addr + qty > 65536:
            return exception(fc, 0x02)
        regs.write(addr, [int.from_bytes(pdu[6 + 2 * i:8 + 2 * i], "big") for i in range(qty)])
        print("write %d %s" % (addr, " ".join(str(v) for v in regs.read(addr, qty))), flush=True)
        return pdu[:5]
    if fc in (0x03, 0x10):
        return exception(fc, 0x03)
    return exception(fc, 0x01)

def handle_rtu(regs, station, frame):
    """Answer one RTU frame; return the reply bytes, or None to stay silent."""
    if len(frame) < 4 or not crc_ok(frame) or frame[0] != station:
        return None
    reply = bytes([station]) + handle_pdu(regs, frame[1:-2])
    return reply + crc16(reply)

def rtu_complete(buf):
    """True when buf already holds a whole valid request (no need to wait for the gap)."""
    if len(buf) < 2:
        return False
    if buf[1] == 0x03:
        return len(buf) == 8 and crc_ok(buf)
    if buf[1] == 0x10:
        return len(buf) >= 7 and len(buf) == 9 + buf[6] and crc_ok(buf)
    return False

def handle_ascii(regs, station, frame):
    """Answer ':' SS FF AAAA NN [data] CR LF (hex): the read reply carries NN data bytes, the
    write reply is the header alone. Anything else, or an exception, gets no answer."""
    try:
        text = frame.decode("ascii").strip()
        if text[0] != ":" or int(text[1:3], 16) != station:
            return None
        fc, head, n = int(text[3:5], 16), bytes.fromhex(text[5:9]), int(text[9:11], 16)
        pdu = bytes([fc]) + head + (n // 2).to_bytes(2, "big")
        if fc == 0x10:
            pdu += bytes([n]) + bytes.fromhex(text[11:11 + 2 * n])
    except (ValueError, IndexError):
        return None
    reply = handle_pdu(regs, pdu)
    if reply[0] != fc:
        return None
    data = reply[2:].hex().upper() if fc == 0x03 else ""
    return (text[:11] + data + "\r\n").encode("ascii")

def ascii_complete(buf):
    return buf.endswith(b"\r\n")

class Modem:
    """Answers AT lines with OK until a dial (ATD...) gets CONNECT; then passes the line to the
    controller until "+++" brings the commands back."""
    def __init__(self, handle, complete):
        self.handle, self.inner_complete, self.online = handle, complete, False

    def complete(self, buf):
        return self.inner_complete(buf) if self.online else buf.endswith(b"\r")

    def answer(self, buf):
        if self.online and not buf.startswith(b"+++"):
            return self.handle(buf)
        self.online, reply = False, b"\r\nOK\r\n" if buf.startswith(b"+++") else b""
        for line in buf.lstrip(b"+").decode("ascii", "replace").upper().split("\r"):
            line = line.strip()
            if line.startswith("ATD"):
                print("dial " + line[3:].lstrip("TP"), flush=True)
                self.online = True
                return reply + b"\r\nCONNECT 9600\r\n"
            if line.startswith("AT"):
                if line.startswith("ATH"):
                    print("hangup", flush=True)
                reply += b"\r\nOK\r\n"
        return reply

# ---- Serial side: a pty linked as FOLDER/PORT -----------------------------
GAP = 0.02  # seconds of silence that end a frame (>= 3.5 character times)

def open_port(link):
    master, slave = os.openpty()
    tty.setraw(slave)  # raw mode: no echo, no line editing, 8 bits
    tmp = link + ".tmp%d" % os.getpid()
    os.symlink(os.ttyname(slave), tmp)
    os.replace(tmp, link)  # replaces an existing link atomically
    return master, slave   # caller keeps slave open so master never sees EIO

def serve_serial(master, handle, complete):
    buf = b""
    while True:
        ready, _, _ = select.select([master], [], [], GAP if buf else None)
        if ready:
            data = os.read(master, 4096)
            if not data:  # the TCP peer has closed
                return
            buf += data
            if not complete(buf):
                continue
        if buf:
            reply = handle(buf)
            buf = b""
            if reply:
                os.write(master, reply)

# ---- TCP side: the same RTU frames on 127.0.0.1:PORT, one connection at a time
def serve_tcp(port, handle, complete):
    server = socket.create_server(("127.0.0.1", port))
    print("ready 127.0.0.1:%d" % server.getsockname()[1], flush=True)
    while True:
        conn, _ = server.accept()
        with conn:
            serve_serial(conn.fileno(), handle, complete)

def main():
    ap = argparse.ArgumentParser(description="Modbus RTU controller stand-in on a pty.")
    ap.add_argument("--dir", default=os.environ.get("KERNEL32_COM_DIR"),
                    help="folder for the port link (default: $KERNEL32_COM_DIR)")
    ap.add_argument("--port", default="COM1", help="port name (default COM1)")
    ap.add_argument("--id", type=parse_number, default=1, help="station number (default 1)")
    ap.add_argument("--regs", help="file of 'address value' lines with initial registers")
    ap.add_argument("--ascii", action="store_true", help="ASCII frames instead of RTU")
    ap.add_argument("--modem", action="store_true", help="a modem in front of the controller")
    ap.add_argument("--tcp", type=int, metavar="PORT", help="RTU over TCP on 127.0.0.1:PORT")
    ap.add_argument("pairs", nargs="*", metavar="ADDR=VALUE", help="initial register values")
    args = ap.parse_args()
    if not args.dir and args.tcp is None:
        ap.error("--dir is required when KERNEL32_COM_DIR is not set")

    regs = Registers()
    try:
        if args.regs:
            with open(args.regs) as f:
                for line in f:
                    line = line.strip()
                    if line and not line.startswith("#"):
                        load_pair(regs, line.split())
        for pair in args.pairs:
            load_pair(regs, pair.split("=", 1))
    except ValueError as e:
        ap.error("bad register value: %s" % e)

    if args.tcp is not None:
        serve_tcp(args.tcp, functools.partial(handle_rtu, regs, args.id), rtu_complete)
    os.makedirs(args.dir, exist_ok=True)
    link = os.path.join(args.dir, args.port)
    master, slave = open_port(link)

    def cleanup():
        if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.unlink(link)
    atexit.register(cleanup)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    signal.signal(signal.SIGINT, lambda *_: sys.exit(0))

    print("ready " + link, flush=True)
    handle, complete = (handle_ascii, ascii_complete) if args.ascii else (handle_rtu, rtu_complete)
    handle = functools.partial(handle, regs, args.id)
    if args.modem:
        modem = Modem(handle, complete)
        handle, complete = modem.answer, modem.complete
    serve_serial(master, handle, complete)

if __name__ == "__main__":
    main()
