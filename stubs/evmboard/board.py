#!/usr/bin/env python3
"""Stand-in for a Programming EVM board with a CDCE9xx chip in its socket, for ProgrammingEVMDevice.

It is no driver and talks to no hardware: each board is a process on a pseudo-terminal that
/dev/ttyUSB<n> links to (where SerialPort.GetPortNames finds it under Mono) and answers the line
protocol written at the top of src/ProgrammingEVMDevice.cs with a register file kept in memory.

  board.py start TYPE [locked]   start one board (TYPE: CDCE913, CDCE925, CDCE937, CDCE949,
                                 CDCE706 or CDCE906); prints its port
  board.py stop [PORT]           stop the board on PORT (e.g. /dev/ttyUSB0), or every board

The registers start as src/MemoryComunications.cs's register initializer cut to 32/48/64/80
registers (CDCE913/925/937/949) or 27 (CDCE706/906). "locked" sets the EEPROM lock bit (register
1 bit 5; register 25 bit 7 on the CDCE706/906). The lock guards the EEPROM: writes are refused
while the chip holds the lock it powered up with (P1) or was given by L 1; a lock bit written by W
takes effect at the next power-up. Register 0 (the chip's ID) is read-only. The registers last
until the board is stopped.

Mono 6.8 refuses to open a pseudo-terminal as a serial port on Linux 5.13 and later (setting
DTR/RTS fails with ENOTTY), so while boards run, ~/.mono/config (if it did not exist) maps that
one call of Mono's serial helper to a harmless one; stopping the last board removes it again.
A process started before the first board (e.g. a test) must add the same map itself.
"""
import os, signal, subprocess, sys, time, tty

RUN = '/tmp/evmboard'
MONO_CONFIG = os.path.expanduser('~/.mono/config')
DLLMAP = """<configuration>
	<dllmap dll="MonoPosixHelper" target="libMonoPosixHelper.so">
		<dllentry dll="libMonoPosixHelper.so" name="set_signal" target="getpid" />
	</dllmap>
</configuration>
"""
TYPES = {'CDCE913': 1, 'CDCE925': 2, 'CDCE937': 3, 'CDCE949': 4, 'CDCE706': 5, 'CDCE906': 5}
REGISTERS = [0x81, 0x00, 0xb4, 0x01, 0x02, 0x50, 0xa0, 0x00,
             0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
             0x00, 0x00, 0x00, 0x00, 0xed, 0x02, 0x01, 0x01,
             0x00, 0x40, 0x02, 0x08, 0x00, 0x40, 0x02, 0x08] + \
            [0x00, 0x00, 0x00, 0x00, 0xed, 0x02, 0x01, 0x01,
             0x00, 0x40, 0x02, 0x08, 0x00, 0x40, 0x02, 0x08] * 3


def serve(chip, locked, link):
    master, slave = os.openpty()
    tty.setraw(slave)   # no echo: what the board writes must not come back to it
    regs = REGISTERS[:27 if chip == 5 else 16 * chip + 16]
    lock = (25, 0x80) if chip == 5 else (1, 0x20)
    if locked:
        regs[lock[0]] |= lock[1]
    os.symlink(os.ttyname(slave), link)
    powered, guard, data = False, False, b''
    while True:
        data += os.read(master, 4096)
        while b'\n' in data:
            line, data = data.split(b'\n', 1)
            f = line.decode(errors='replace').split()
            answer = 'ER'
            try:
                if f == ['P1'] or f == ['P0']:
                    powered, answer, guard = f[0] == 'P1', 'OK', regs[lock[0]] & lock[1]
                elif not powered or not f:
                    pass
                elif f == ['I']:
                    answer = '%d %d' % (chip, regs[lock[0]] & lock[1] != 0)
                elif f[0] == 'R' and len(f) in (2, 3):
                    a, n = int(f[1], 16), int(f[2], 16) if len(f) == 3 else 1
                    if a + n <= len(regs):
                        answer = ' '.join('%02X' % v for v in regs[a:a + n])
                elif f[0] == 'W' and len(f) > 2 and not guard:
                    a, values = int(f[1], 16), [int(v, 16) & 0xff for v in f[2:]]
                    if a + len(values) <= len(regs):
                        for i, v in enumerate(values):
                            if a + i != 0:
                                regs[a + i] = v
                        answer = 'OK'
                elif f[0] == 'L' and len(f) == 2 and f[1] in ('0', '1'):
                    regs[lock[0]] = regs[lock[0]] & ~lock[1] | (lock[1] if f[1] == '1' else 0)
                    answer, guard = 'OK', f[1] == '1'
            except ValueError:
                pass
            os.write(master, (answer + '\n').encode())


def start(name, locked):
    os.makedirs(RUN, exist_ok=True)
    if not os.path.exists(MONO_CONFIG):
        os.makedirs(os.path.dirname(MONO_CONFIG), exist_ok=True)
        with open(MONO_CONFIG, 'w') as f:
            f.write(DLLMAP)
    n = 0
    while os.path.lexists('/dev/ttyUSB%d' % n):
        n += 1
    link = '/dev/ttyUSB%d' % n
    p = subprocess.Popen([sys.executable, os.path.abspath(__file__), 'serve', str(TYPES[name]),
                          str(int(locked)), link], start_new_session=True, stdin=subprocess.DEVNULL,
                         stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    with open(os.path.join(RUN, 'ttyUSB%d.pid' % n), 'w') as f:
        f.write(str(p.pid))
    while not os.path.lexists(link) and p.poll() is None:
        time.sleep(0.05)
    print(link)


def stop(port):
    if not os.path.isdir(RUN):
        return
    for pidfile in os.listdir(RUN):
        link = '/dev/' + pidfile[:-4]
        if port not in (None, link):
            continue
        with open(os.path.join(RUN, pidfile)) as f:
            try:
                os.kill(int(f.read()), signal.SIGTERM)
            except ProcessLookupError:
                pass
        os.remove(os.path.join(RUN, pidfile))
        if os.path.islink(link):
            os.remove(link)
    if not os.listdir(RUN) and os.path.exists(MONO_CONFIG) and open(MONO_CONFIG).read() == DLLMAP:
        os.remove(MONO_CONFIG)


if __name__ == '__main__':
    a = sys.argv[1:]
    if len(a) == 4 and a[0] == 'serve':
        serve(int(a[1]), a[2] == '1', a[3])
    elif len(a) in (2, 3) and a[0] == 'start' and a[1].upper() in TYPES and a[2:] in ([], ['locked']):
        start(a[1].upper(), len(a) == 3)
    elif len(a) in (1, 2) and a[0] == 'stop':
        stop(a[1] if len(a) == 2 else None)
    else:
        sys.exit(__doc__)
