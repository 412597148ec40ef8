# Test peer on COM1 in the current folder: answers each frame it gets with the next reply given
# (hex, empty for none) and prints each frame as hex.
import os
import select
import sys
import tty

master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists('COM1'):
    os.unlink('COM1')
os.symlink(os.ttyname(slave), 'COM1')
print('ready', flush=True)
for reply in sys.argv[1:] + [''] * 99:
    select.select([master], [], [])
    frame = os.read(master, 1024)
    while select.select([master], [], [], 0.03)[0]:
        frame += os.read(master, 1024)
    print(frame.hex(), flush=True)
    os.write(master, bytes.fromhex(reply))
