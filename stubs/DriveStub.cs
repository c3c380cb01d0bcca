// Stand-in for the closed-loop servo drive (a device, not rebuilt): a Modbus RTU slave on its
// standard streams, which socat joins to a pty. It holds 256 16-bit registers, all 0 at start,
// answers function 0x03 (read) and 0x10 (write) at its own address (argument, default 1),
// ignores other frames, and prints every frame it gets and sends on stderr.
using System;
using System.Collections.Generic;
using System.IO;

class DriveStub
{
    static ushort[] regs = new ushort[256];

    static void Main(string[] args)
    {
        byte addr = args.Length > 0 ? byte.Parse(args[0]) : (byte)1;
        Stream input = Console.OpenStandardInput(), output = Console.OpenStandardOutput();
        List<byte> buf = new List<byte>();
        byte[] chunk = new byte[512];
        int n, len;
        while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
        {
            for (int i = 0; i < n; i++) buf.Add(chunk[i]);
            // a frame's length follows from its function code (and the byte count of 0x10)
            while ((len = buf.Count < 2 ? 0 : buf[1] == 0x03 ? 8 : buf[1] != 0x10 ? -1 : buf.Count < 7 ? 0 : 9 + buf[6]) > 0 && buf.Count >= len)
            {
                byte[] frame = buf.GetRange(0, len).ToArray();
                buf.RemoveRange(0, len);
                Log("<-", frame);
                byte[] reply = Answer(addr, frame);
                if (reply == null) continue;
                Log("->", reply);
                output.Write(reply, 0, reply.Length);
                output.Flush();
            }
            if (len < 0) buf.Clear();
        }
    }

    static byte[] Answer(byte addr, byte[] f)
    {
        int start = f[2] << 8 | f[3], count = f[4] << 8 | f[5];
        if (f[0] != addr || Crc(f, f.Length - 2) != (f[f.Length - 1] << 8 | f[f.Length - 2])
            || start + count > regs.Length || f[1] == 0x10 && f[6] != 2 * count) return null;
        byte[] r;
        if (f[1] == 0x03)
        {
            r = new byte[5 + 2 * count];
            r[2] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                r[3 + 2 * i] = (byte)(regs[start + i] >> 8);
                r[4 + 2 * i] = (byte)regs[start + i];
            }
        }
        else
        {
            for (int i = 0; i < count; i++) regs[start + i] = (ushort)(f[7 + 2 * i] << 8 | f[8 + 2 * i]);
            r = new byte[8];
            Array.Copy(f, 2, r, 2, 4);
        }
        r[0] = f[0];
        r[1] = f[1];
        ushort crc = Crc(r, r.Length - 2);
        r[r.Length - 2] = (byte)crc;
        r[r.Length - 1] = (byte)(crc >> 8);
        return r;
    }

    // Modbus RTU CRC-16: start 0xFFFF, reflected polynomial 0xA001, sent low byte first
    static ushort Crc(byte[] data, int length)
    {
        ushort crc = 0xFFFF;
        for (int j = 0; j < length; j++)
        {
            crc ^= data[j];
            for (int i = 0; i < 8; i++) crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
        }
        return crc;
    }

    static void Log(string dir, byte[] frame)
    {
        Console.Error.WriteLine("drive " + dir + " " + BitConverter.ToString(frame).Replace('-', ' '));
    }
}
