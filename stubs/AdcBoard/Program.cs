// Stand-in for the 8-channel ADC board. It reads its standard input and, for each byte 'a', writes
// one 20-byte reply: a little-endian UInt32 checksum (the sum of the samples), then eight
// little-endian UInt16 samples. The samples come from the text file named on the command line:
// one reply a line, eight numbers a line, starting again after the last line. A ninth number on a
// line is sent as the checksum in place of the sum, so that a bad frame can be tried.
// socat puts it on a pseudo-terminal:
//   socat pty,raw,echo=0,link=/tmp/ttyADC0 EXEC:"mono AdcBoard.exe samples.txt"
using System;
using System.IO;
using System.Linq;

namespace AdcBoard
{
    static class Program
    {
        static void Main(string[] args)
        {
            uint[][] frames = File.ReadAllLines(args[0])
                .Where(line => line.Trim().Length > 0)
                .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(uint.Parse).ToArray())
                .ToArray();
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            int next = 0, request;

            while ((request = input.ReadByte()) >= 0)
            {
                if (request != 'a') continue;
                uint[] frame = frames[next];
                next = (next + 1) % frames.Length;

                byte[] reply = new byte[20];
                uint checksum = 0;
                for (int i = 0; i < 8; i++)
                {
                    checksum += (ushort)frame[i];
                    reply[4 + 2 * i] = (byte)frame[i];
                    reply[5 + 2 * i] = (byte)(frame[i] >> 8);
                }
                if (frame.Length > 8) checksum = frame[8];
                for (int i = 0; i < 4; i++) reply[i] = (byte)(checksum >> (8 * i));

                output.Write(reply, 0, reply.Length);
                output.Flush();
            }
        }
    }
}
