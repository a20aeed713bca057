/*
 * Reads and writes a binary log made of a 40-byte header followed by fixed 41-byte tick records,
 * all multi-byte values little-endian. A LogFile is opened once in one mode, then WriteTick
 * appends records, or ReadTick returns them in file order. Both counting methods share the single
 * stream and TickCount. Close releases the stream. In read mode Open checks the header and
 * requires the file length to be the header plus a whole, nonzero number of records. Each record
 * carries a sum-based checksum that ReadTick verifies before handing data back.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace adc_monitor_gui.Log
{
    /// <summary>
    /// Chooses whether Open validates an existing log or creates and truncates a new one.
    /// </summary>
    enum LogMode { Read, Write }
    /// <summary>
    /// WriteTick keeps only two bytes of Year and Millisecond and one byte of each other field, so
    /// larger values are cut to those widths.
    /// </summary>
    struct TickDate
    {
        public int Year;
        public int Month;
        public int Day;
        public int Hour;
        public int Minute;
        public int Second;
        public int Millisecond;
    }

    sealed class LogFile
    {
        /// <summary>
        /// Occupies header bytes 0–3; a file whose value differs is rejected in read mode.
        /// </summary>
        const int SIGNATURE = 0x00666777;
        const int FORMAT_VER = 0x00000001;
        /// <summary>
        /// Only bytes 0–7 carry data; write mode leaves the remaining 32 bytes zero.
        /// </summary>
        const int HEADER_SIZE = 40;
        /// <summary>
        /// 8 checksum bytes, 9 date bytes and 8 elapsed-ms bytes make 25, leaving 16 bytes for at
        /// most eight 16-bit ADC values.
        /// </summary>
        const int TICK_SIZE = 41;

        /// <summary>
        /// Null whenever no file is open; each failure path in Open closes and clears it.
        /// </summary>
        FileStream fs;

        /// <summary>
        /// Counts records successfully written or read since the last successful Open, which resets
        /// it to 0.
        /// </summary>
        public long TickCount { get; private set; }
        /// <summary>
        /// Set only in read mode: the record count, or 0 when the length is not header plus whole
        /// records.
        /// </summary>
        public long TotalTicksForRead { get; private set; }

        public LogFile()
        {
            fs = null;
            TickCount = 0;
        }

        /// <summary>
        /// Closes a stream still open when the object is collected without Close having been
        /// called.
        /// </summary>
        ~LogFile()
        {
            if (fs != null)
            {
                fs.Close();
            }
        }

        public void Close()
        {
            if (fs != null)
            {
                fs.Close();
                fs = null;
            }
        }

        /// <summary>
        /// Returns true only with fs positioned for use. IOException and
        /// UnauthorizedAccessException are reported in a message box and yield false, and other
        /// exceptions propagate.
        /// </summary>
        public bool Open(string filename, LogMode mode)
        {
            bool ok = false;
            try
            {
                switch (mode)
                {
                    case LogMode.Read:
                        fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                        if (fs.CanRead)
                        {
                            if (fs.Length >= HEADER_SIZE)
                            {
                                byte[] buf = new byte[HEADER_SIZE];
                                fs.Read(buf, 0, HEADER_SIZE);
                                // Rebuilds the little-endian ints in the same byte order that
                                // write mode uses.
                                int signature = (buf[3] << 24) | (buf[2] << 16) | (buf[1] << 8) | buf[0];
                                int version = (buf[7] << 24) | (buf[6] << 16) | (buf[5] << 8) | buf[4];

                                // Example: length 122 gives 82 bytes after the header, which is 2
                                // records with remainder 0, so the total is 2. Length 123 leaves
                                // remainder 1 and forces the total to 0, which fails the check
                                // below.
                                long remain_bytes = (fs.Length - HEADER_SIZE) % TICK_SIZE;
                                long ticks = (fs.Length - HEADER_SIZE) / TICK_SIZE;
                                TotalTicksForRead = ((ticks > 0) && (remain_bytes == 0)) ? ticks : 0;

                                if ((SIGNATURE == signature) && (FORMAT_VER == version) && (TotalTicksForRead > 0)) ok = true;
                            }
                            if (!ok)
                            {
                                MessageBox.Show("Incorrect file format", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        
                        // On success the stream sits right after the header, at the first record.
                        if (ok)
                        {
                            TickCount = 0;
                        }
                        else
                        {
                            fs.Close();
                            fs = null;
                        }
                        break;
                    case LogMode.Write:
                        fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                        if (fs.CanWrite)
                        {
                            byte[] buf = new byte[HEADER_SIZE];
                            int signature = SIGNATURE, version = FORMAT_VER;
                            // Signature and version go out low byte first into bytes 0–7.
                            buf[0] = (byte)signature; buf[1] = (byte)(signature >> 8); buf[2] = (byte)(signature >> 16); buf[3] = (byte)(signature >> 24);
                            buf[4] = (byte)version;   buf[5] = (byte)(version >> 8);   buf[6] = (byte)(version >> 16);   buf[7] = (byte)(version >> 24);

                            fs.Write(buf, 0, HEADER_SIZE);
                            TickCount = 0;
                            ok = true;
                        }
                        else
                        {
                            fs.Close();
                            fs = null;
                        }
                        break;
                }
            }
            catch (Exception ex) when ((ex is IOException) || (ex is UnauthorizedAccessException))
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if(fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }

            return ok;
        }

        /// <summary>
        /// Appends one record at the current position and needs a prior successful write-mode Open.
        /// It returns false only when the stream write throws, and TickCount grows only on success.
        /// </summary>
        public bool WriteTick(TickDate time, long ms_from_start, UInt16[] adc_value)
        {
            bool ok = true;
            // Sums every timestamp field, the elapsed ms and each ADC value into a 64-bit long.
            // Example: 2024-5-1 10:20:30.500, 1000 ms, ADC {100,200} gives 3890.
            long chksum = time.Year + time.Month + time.Day + time.Hour + time.Minute + time.Second + time.Millisecond + ms_from_start;
            for (int ch = 0; ch < adc_value.Length; ch++) chksum += adc_value[ch];

            byte[] buf = new byte[TICK_SIZE];
            buf[0]  = (byte)chksum;           buf[1]  = (byte)(chksum >> 8);
            buf[2]  = (byte)(chksum >> 16);   buf[3]  = (byte)(chksum >> 24);
            buf[4]  = (byte)(chksum >> 32);   buf[5]  = (byte)(chksum >> 40);
            buf[6]  = (byte)(chksum >> 48);   buf[7]  = (byte)(chksum >> 56);

            buf[8]  = (byte)time.Year;        buf[9]  = (byte)(time.Year >> 8);
            buf[10] = (byte)time.Month;       buf[11] = (byte)time.Day;
            buf[12] = (byte)time.Hour;        buf[13] = (byte)time.Minute;      buf[14] = (byte)time.Second;       buf[15] = (byte)time.Millisecond;
            buf[16] = (byte)(time.Millisecond >> 8);

            buf[17] = (byte)ms_from_start;    buf[18] = (byte)(ms_from_start >> 8);
            buf[19] = (byte)(ms_from_start >> 16);  buf[20] = (byte)(ms_from_start >> 24);
            buf[21] = (byte)(ms_from_start >> 32);  buf[22] = (byte)(ms_from_start >> 40);
            buf[23] = (byte)(ms_from_start >> 48);  buf[24] = (byte)(ms_from_start >> 56);

            // Channel ch fills bytes 25+2ch (low) and 26+2ch (high), so channel 7 ends at byte 40.
            for (int ch = 0; ch < adc_value.Length; ch++)
            {
                buf[25 + ch * 2]     = (byte)adc_value[ch];
                buf[25 + ch * 2 + 1] = (byte)(adc_value[ch] >> 8);
            }

            try
            {
                fs.Write(buf, 0, buf.Length);
            }
            catch
            {
                ok = false;
            }

            if (ok) TickCount++;

            return ok;
        }

        /// <summary>
        /// Reads the next record in sequence. The length of adc_value sets how many channels are
        /// decoded, and leaving out nonzero channels that were written makes the checksum disagree.
        /// </summary>
        public bool ReadTick(ref TickDate time, ref long ms_from_start, UInt16[] adc_value)
        {
            bool ok = true;
            byte[] buf = new byte[TICK_SIZE];

            try
            {
                fs.Read(buf, 0, buf.Length);
            }
            catch
            {
                ok = false;
            }

            if (ok)
            {
                // Decodes the layout that WriteTick writes, byte for byte.
                long chksum =               (long)buf[0] | ((long)buf[1] << 8) | ((long)buf[2] << 16) | ((long)buf[3] << 24) |
                                            ((long)buf[4] << 32) | ((long)buf[5] << 40) | ((long)buf[6] << 48) | ((long)buf[7] << 56);
                int Year =                  (buf[8])  | (buf[9] << 8);
                int Month =                 (buf[10]);
                int Day =                   (buf[11]);
                int Hour =                  (buf[12]);
                int Minute =                (buf[13]);
                int Second =                (buf[14]);
                int Millisecond =           (buf[15]) | (buf[16] << 8);
                long ms_from_startlong =    (long)buf[17] | ((long)buf[18] << 8) | ((long)buf[19] << 16) | ((long)buf[20] << 24) |
                                            ((long)buf[21] << 32) | ((long)buf[22] << 40) | ((long)buf[23] << 48) | ((long)buf[24] << 56);

                long chk = Year + Month + Day + Hour + Minute + Second + Millisecond + ms_from_startlong;
                // Values are staged here so the caller's array changes only when the checksum
                // matches.
                UInt16[] adc = new UInt16[adc_value.Length];
                for (int ch = 0; ch < adc.Length; ch++)
                {
                    adc[ch] = (UInt16)((buf[25 + ch * 2]) | (buf[25 + ch * 2 + 1] << 8));
                    chk += adc[ch];
                }

                // On mismatch the ref outputs and adc_value stay untouched, but the stream has
                // already moved past this record.
                if (chk != chksum)
                {
                    ok = false;
                }
                else
                {
                    time.Year = Year;
                    time.Month = Month;
                    time.Day = Day;
                    time.Hour = Hour;
                    time.Minute = Minute;
                    time.Second = Second;
                    time.Millisecond = Millisecond;
                    ms_from_start = ms_from_startlong;

                    for (int ch = 0; ch < adc.Length; ch++)
                    {
                        adc_value[ch] = adc[ch];
                    }
                }
            }

            // Counts only records whose checksum matched.
            if (ok) TickCount++;

            return ok;
        }
    }
}
