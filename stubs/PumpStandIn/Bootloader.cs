// Stand-in for a microcontroller's AVR109 bootloader: a 32 KB flash, erased to 0xFF, addressed in
// 16-bit words with pages of 64 words. It answers the requests AVR109Boot sends.
using System;

namespace PumpStandIn
{
    public class Bootloader : StandIn
    {
        public const int PAGESIZE = 64;
        public readonly ushort[] Flash = new ushort[16384];
        private readonly ushort[] _pagebuffer = new ushort[PAGESIZE];
        private int _address;

        public Bootloader()
        {
            Erase();
        }

        private void Erase()
        {
            for (int i = 0; i < Flash.Length; i++)
                Flash[i] = 0xFFFF;
        }

        protected override void Serve()
        {
            int slot;
            switch ((char)Next())
            {
                case 'v':
                    Send((byte)'1', (byte)'0');
                    return;
                case 'R':
                    Send((byte)(Flash[_address] >> 8), (byte)Flash[_address]);
                    _address++;
                    return;
                case 'A':
                    _address = Next() << 8;
                    _address |= Next();
                    break;
                case 'e':
                    Erase();
                    break;
                case 'B':
                    int size = Next() << 8;
                    size |= Next();
                    Next(); // the memory, 'F' for flash
                    // Memory order: the low byte of each word comes first.
                    for (int i = 0; i < size; i += 2)
                    {
                        int low = Next();
                        Flash[_address++] = (ushort)((Next() << 8) | low);
                    }
                    break;
                case 'c':
                    slot = _address % PAGESIZE;
                    _pagebuffer[slot] = (ushort)((_pagebuffer[slot] & 0xFF00) | Next());
                    break;
                case 'C':
                    slot = _address % PAGESIZE;
                    _pagebuffer[slot] = (ushort)((_pagebuffer[slot] & 0x00FF) | (Next() << 8));
                    _address++;
                    break;
                case 'm':
                    Array.Copy(_pagebuffer, 0, Flash, _address / PAGESIZE * PAGESIZE, PAGESIZE);
                    break;
                case 'L':
                case 'E':
                    break;
                default:
                    // ESC and anything it does not know get no answer.
                    return;
            }
            Send((byte)'\r');
        }
    }
}
