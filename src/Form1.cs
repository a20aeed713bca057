/*
 * Drives an eight-channel ADC monitor in two exclusive modes: real-time polling over a serial
 * port, and playback of a recorded binary log. In real-time mode each timer tick writes a
 * one-character request and reads a 20-byte checksummed reply. It then converts the raw counts
 * with the shared vref, adc_res, multiplier and offset fields, plots them, and can append them to
 * a temporary log that Stop offers to save. Playback reads every tick of a chosen file into the
 * logmem arrays and the chart, closes the file, and then navigates from memory. Button groups are
 * enabled and disabled so that only one mode runs at a time, and per-channel calibration plus the
 * two ADC text boxes persist in an XML settings file read at construction and written on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Xml.Serialization;

using adc_monitor_gui.Log;

namespace adc_monitor_gui {
    public partial class Form1 : Form {
        /// <summary>
        /// Timer period step in ms. trackBarTimer runs 1..20, so periods are 50..1000 ms; its
        /// default value of 2 gives 100 ms.
        /// </summary>
        const int timer_step = 50;
        /// <summary>
        /// Longest wait in ms for a complete reply inside one timer tick.
        /// </summary>
        const int reply_timeout = 1000;
        SerialPort port;
        /// <summary>
        /// Holds one reply: 4 checksum bytes followed by 2 bytes per channel, 4 + 8 * 2 = 20 bytes.
        /// </summary>
        byte[] recv_buf;
        char[] send_buf;

        /// <summary>
        /// Decoder reused every tick; it is cleared before each reply is unpacked into it.
        /// </summary>
        Datapack datapack;
        /// <summary>
        /// Last raw counts per channel. The live tick, log loading and log navigation all share it,
        /// and each overwrites it before converting.
        /// </summary>
        ushort[] adc_value;
        double[] adc_voltage;
        /// <summary>
        /// Per-channel calibration copied from the grid by LoadMulsAndOffsets when a run or a log
        /// load begins. Cell edits made afterwards do not reach it until the next copy.
        /// </summary>
        double[] multiplier;
        double[] offset;
        double[] voltage;
        /// <summary>
        /// ADC reference voltage and resolution. RenewRangeAndAccuracy also rewrites them on every
        /// text-box or calibration edit, and leaves 0 behind when the text does not parse.
        /// </summary>
        double vref;
        ushort adc_res;
        /// <summary>
        /// Time of the previous tick. ms_from_start grows by the real time elapsed since then, not
        /// by the nominal timer interval.
        /// </summary>
        DateTime datetime_last;

        LogFile logfile;
        /// <summary>
        /// True only while a run writes the temporary log. Stop uses it to decide whether to offer
        /// the save dialog.
        /// </summary>
        bool writelog;
        /// <summary>
        /// Relative names, so both files are read and written in the process's current directory.
        /// </summary>
        const string temp_file = "adcmonitor_temp_log.bin";
        const string settings_file = "adcmonitor_settings.xml";

        /// <summary>
        /// In live mode, milliseconds since Start; while loading a log, the time of the last tick
        /// read. Chart X values are this times 0.001, in seconds.
        /// </summary>
        long ms_from_start;
        /// <summary>
        /// Log contents kept in memory after the file is closed, indexed by tick number minus one.
        /// Navigation reads only these arrays.
        /// </summary>
        long[] logmem_tick_ms;
        ushort[,] logmem_adc_value;

        /// <summary>
        /// Set while a log is shown, so that changing the time-axis length re-centers the view on
        /// the current navigation tick.
        /// </summary>
        bool center_aligned_cursor;

        /// <summary>
        /// Path confirmed in the open dialog; null means nothing was chosen.
        /// </summary>
        string fname_by_dialog;

        public Form1() {
            InitializeComponent();

            RefreshPortsList();

            // Every other per-channel array and the Datapack take their length from adc_value, so
            // it must be created before them.
            recv_buf = new byte[20];
            send_buf = new char[1];
            adc_value = new ushort[8];
            adc_voltage = new double[adc_value.Length];
            multiplier = new double[adc_value.Length];
            offset = new double[adc_value.Length];
            voltage = new double[adc_value.Length];
            // The single character written as the request at every tick.
            send_buf[0] = 'a';
            datapack = new Datapack(adc_value.Length);

            // Starts the visible time window at the scale track bar's default of 60 s.
            chart1.ChartAreas[0].AxisX.ScaleView.Size = trackBarScale.Value;
            // InitializeComponent sets the timer track bar's value before attaching this handler,
            // so it is called here to set the 100 ms interval and its label.
            trackBarTimer_ValueChanged(null, null);
            // The title uses the interval of 10 set in InitializeComponent;
            // trackBarScale_ValueChanged recomputes both interval and title once the scale track
            // bar moves.
            chart1.ChartAreas[0].AxisX.Title = String.Format("Time ({0} s/div)", chart1.ChartAreas[0].AxisX.Interval);
            dataGridView1.Columns[(int)ColumnIndex.Channel].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // One row per channel. Only Multiplier (default 10) and Offset (default 0) stay
            // editable; the other cells are read-only displays.
            for (int i = 0; i < adc_value.Length; i++) {
                dataGridView1.Rows.Add();

                dataGridView1.Rows[i].Height = 16;

                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Channel].Value = String.Format("ADC{0}", i);
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Channel].Style.BackColor = Color.LightSteelBlue;
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Channel].ReadOnly = true;

                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcValue].Value = "0x0000";
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcValue].Style.BackColor = Color.LightGray;
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcValue].ReadOnly = true;

                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcVoltage].Value = "0";
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcVoltage].Style.BackColor = Color.LightGray;
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcVoltage].ReadOnly = true;

                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].Value = "10";
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].Style.BackColor = Color.White;

                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].Value = "0";
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].Style.BackColor = Color.White;

                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Range].Value = "0";
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Range].Style.BackColor = Color.LightGray;
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Range].ReadOnly = true;

                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Accuracy].Value = "0";
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Accuracy].Style.BackColor = Color.LightGray;
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Accuracy].ReadOnly = true;

                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Voltage].Value = "0";
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Voltage].Style.BackColor = Color.LightSteelBlue;
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Voltage].ReadOnly = true;

                dataGridView1.Rows[i].Resizable = DataGridViewTriState.False;
            }

            // Must run after the rows exist, because it writes restored calibration into cells and
            // its text-box changes trigger recomputation of every row.
            RestoreEditableFields();

            // Fills Range and Accuracy for every row from the restored or default values.
            for (int i = 0; i < dataGridView1.Rows.Count; i++) {
                RenewRangeAndAccuracy(i);
            }
        }

        /// <summary>
        /// Writes the resolution, vref and each row's multiplier and offset, as text, to the
        /// settings XML, replacing any earlier file. An empty text box or null cell leaves the
        /// matching field of data as constructed.
        /// </summary>
        void SaveEditableFields() {
            FileStream filestream = new FileStream(settings_file, FileMode.Create, FileAccess.Write);
            UserEditableData data = new UserEditableData(adc_value.Length);

            if (textBoxResolution.Text.Length > 0) data.adc_res = textBoxResolution.Text;
            if (textBoxVref.Text.Length > 0) data.vref = textBoxVref.Text;

            for (int i = 0; i < adc_value.Length; i++) {
                if (dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].Value != null) data.mul[i] = dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].Value.ToString();
                if (dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].Value != null) data.offset[i] = dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].Value.ToString();
            }

            XmlSerializer xmlser = new XmlSerializer(typeof(UserEditableData));
            xmlser.Serialize(filestream, data);

            filestream.Close();
        }

        /// <summary>
        /// Runs only when the settings file exists. DTD processing is prohibited and no resolver is
        /// set, so the reader fetches nothing from outside the file.
        /// </summary>
        void RestoreEditableFields() {
            if (File.Exists(settings_file)) {
                FileStream filestream = new FileStream(settings_file, FileMode.Open, FileAccess.Read);
                XmlSerializer xmlser = new XmlSerializer(typeof(UserEditableData));

                XmlReaderSettings readersettings = new XmlReaderSettings();
                readersettings.DtdProcessing = DtdProcessing.Prohibit;
                readersettings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(filestream, readersettings);

                // A file that does not parse leaves every field at its default.
                UserEditableData data = new UserEditableData(adc_value.Length);
                try {
                    data = (UserEditableData)xmlser.Deserialize(reader);
                }
                catch (InvalidOperationException) { }
                reader.Close();
                filestream.Close();

                // A value longer than the box's MaxLength of 5 is ignored rather than put into the
                // box.
                if ((data.adc_res != null) && (data.adc_res.Length > 0) && (data.adc_res.Length <= textBoxResolution.MaxLength)) {
                    textBoxResolution.Text = data.adc_res;                
                }
                if ((data.vref != null) && (data.vref.Length > 0) && (data.vref.Length <= textBoxVref.MaxLength)) {
                    textBoxVref.Text = data.vref;
                }
                // The bound is the smallest of both arrays and the row count, so a file written
                // for a different channel count fills only the rows that exist.
                for (int i = 0; (i < data.mul.Length) && (i < data.offset.Length) && (i < dataGridView1.RowCount); i++) {
                    if (data.mul[i] != null) dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].Value = data.mul[i];
                    if (data.offset[i] != null) dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].Value = data.offset[i];
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the port names the system reports and selects the first one. With
        /// no ports the box stays empty, and Connect then does nothing.
        /// </summary>
        void RefreshPortsList() {
            if (comboBoxComList.Items.Count > 0) comboBoxComList.Items.Clear();

            foreach (string portname in SerialPort.GetPortNames()) comboBoxComList.Items.Add(portname);
            
            if (comboBoxComList.Items.Count > 0) comboBoxComList.SelectedIndex = 0;
        }

        /// <summary>
        /// Range is offset .. offset + vref * multiplier, and Accuracy is vref * multiplier /
        /// adc_res rounded to 5 places. Example: vref 5, resolution 1024, multiplier 10 and offset
        /// 0 give "0 .. 50" and 50 / 1024 = 0.04883.
        /// </summary>
        void RenewRangeAndAccuracy(int RowIndex) {
            double multiplier = 0, offset = 0;

            // Parses into the shared fields, so a failed parse sets vref or adc_res to 0. With
            // adc_res 0 the double division below yields infinity or NaN instead of throwing.
            double.TryParse(textBoxVref.Text, out vref);
            ushort.TryParse(textBoxResolution.Text, out adc_res);

            // Both cells must be non-null before either is parsed; otherwise both values stay 0.
            if ((dataGridView1.Rows[RowIndex].Cells[(int)ColumnIndex.Multiplier].Value != null) && (dataGridView1.Rows[RowIndex].Cells[(int)ColumnIndex.Offset].Value != null)) {
                double.TryParse(dataGridView1.Rows[RowIndex].Cells[(int)ColumnIndex.Multiplier].Value.ToString(), out multiplier);
                double.TryParse(dataGridView1.Rows[RowIndex].Cells[(int)ColumnIndex.Offset].Value.ToString(), out offset);
            }

            dataGridView1.Rows[RowIndex].Cells[(int)ColumnIndex.Range].Value = String.Format("{0} .. {1}", offset, offset + vref * multiplier);
            dataGridView1.Rows[RowIndex].Cells[(int)ColumnIndex.Accuracy].Value = Math.Round((vref * multiplier) / adc_res, 5);
        }

        /// <summary>
        /// Empties every series and scrolls the time axis back to 0. It is used before a new run or
        /// log load, and when a log is closed.
        /// </summary>
        void ChartClear() {
            for (int i = 0; i < chart1.Series.Count; i++) chart1.Series[i].Points.Clear();
            chart1.ChartAreas[0].AxisX.ScaleView.Position = 0;
        }

        void StopTimer() {
            if (timerMeasure.Enabled) timerMeasure.Enabled = false;
        }

        /// <summary>
        /// Hides the cursor by making its line transparent rather than disabling it, so its
        /// position stays in use.
        /// </summary>
        void CursorEnable(ChartArea chartarea, bool enable) {
            if (enable == true) chartarea.CursorX.LineColor = Color.Red;
            else chartarea.CursorX.LineColor = Color.Transparent;
        }


        /// <summary>
        /// Copies the grid's calibration into the multiplier and offset arrays. A cell that does
        /// not parse gives 0, and the conversion then applies no scaling for that channel.
        /// </summary>
        void LoadMulsAndOffsets() {
            Array.Clear(multiplier, 0, multiplier.Length);
            Array.Clear(offset, 0, offset.Length);
            for (int i = 0; (i < multiplier.Length) && (i < offset.Length); i++) {
                double.TryParse(dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].Value.ToString(), out multiplier[i]);
                double.TryParse(dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].Value.ToString(), out offset[i]);
            }
        }

        /// <summary>
        /// Cells become read-only and gray when locked, and white and editable when released.
        /// </summary>
        void LockMulsAndOffsets(bool toLock) {
            for (int i = 0; i < dataGridView1.Rows.Count; i++) {
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].ReadOnly = toLock;
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].ReadOnly = toLock;

                if (toLock) {
                    dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].Style.BackColor = Color.LightGray;
                    dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].Style.BackColor = Color.LightGray;
                }
                else {
                    dataGridView1.Rows[i].Cells[(int)ColumnIndex.Multiplier].Style.BackColor = Color.White;
                    dataGridView1.Rows[i].Cells[(int)ColumnIndex.Offset].Style.BackColor = Color.White;
                }
            }
        }


        /// <summary>
        /// Replaces any open log, then reads the whole file chosen in the dialog into the chart and
        /// the logmem arrays. Resolution and vref must first parse to positive values, because
        /// every point is converted with them. After a successful open, the file is closed whatever
        /// the outcome, so later navigation depends only on memory.
        /// </summary>
        void LogLoad() {
            if (logfile != null) {
                logfile.Close();
                logfile = null;
            }

            logfile = new LogFile();
            if (logfile.Open(fname_by_dialog, LogMode.Read)) {
                if (logfile.TotalTicksForRead > 0) {
                    // Reset so that empty text boxes fail the positive check below instead of
                    // keeping earlier values.
                    adc_res = 0; vref = 0;
                    if ((textBoxResolution.Text.Length > 0) && (textBoxVref.Text.Length > 0)) {
                        ushort.TryParse(textBoxResolution.Text, out adc_res);
                        double.TryParse(textBoxVref.Text, out vref);
                    }

                    if ((adc_res > 0) && (vref > 0)) {
                        ChartClear();
                        LoadMulsAndOffsets();
                        LockMulsAndOffsets(true);

                        // Locks out live mode and the ADC settings while the log is shown;
                        // buttonCloseLog_Click reverses this group.
                        textBoxResolution.Enabled = false;
                        textBoxVref.Enabled = false;
                        buttonLoadLog.Enabled = false;
                        buttonCloseLog.Enabled = true;
                        checkBoxWrite.Enabled = false;
                        comboBoxComList.Enabled = false;
                        buttonConnect.Enabled = false;
                        buttonRefreshPorts.Enabled = false;
                        trackBarTimer.Enabled = false;

                        progressBarLoad.Visible = true;
                        progressBarLoad.Minimum = 0;
                        progressBarLoad.Maximum = (int)logfile.TotalTicksForRead;
                        progressBarLoad.Value = 0;

                        // Sized to the tick count the file reports. The loop ends once TickCount
                        // reaches that count, and each tick is stored at slot TickCount - 1.
                        logmem_tick_ms = new long[logfile.TotalTicksForRead];
                        logmem_adc_value = new ushort[logfile.TotalTicksForRead, adc_value.Length];

                        while (logfile.TickCount < logfile.TotalTicksForRead) {
                            TickDate read_point = new TickDate();
                            logfile.ReadTick(ref read_point, ref ms_from_start, adc_value);
                            logmem_tick_ms[logfile.TickCount - 1] = ms_from_start;

                            for (int i = 0; i < adc_value.Length; i++) {
                                // Counts become volts through vref / (adc_res - 1). With vref 5
                                // and resolution 1024, a count of 512 gives 512 * 5 / 1023 = 2.502
                                // V, and multiplier 10 makes it 25.02 V. A multiplier of 0 or less
                                // keeps the unscaled ADC voltage.
                                adc_voltage[i] = adc_value[i] * (vref / (adc_res - 1));

                                if (multiplier[i] > 0) voltage[i] = adc_voltage[i] * multiplier[i];
                                else voltage[i] = adc_voltage[i];
                                if (offset[i] > 0) voltage[i] += offset[i];

                                // X is in seconds, so a tick at 1500 ms is plotted at 1.5.
                                chart1.Series[i].Points.AddXY(ms_from_start * 0.001, voltage[i]);
                                // Raw counts are stored rather than volts, so navigation converts
                                // them again with the current settings.
                                logmem_adc_value[logfile.TickCount - 1, i] = adc_value[i];
                            }
                            progressBarLoad.Value = (int)logfile.TickCount;
                        }

                        buttonNaviX_back.Enabled = true;
                        buttonNaviX_fwd.Enabled = true;
                        trackBarNaviX.Enabled = true;
                        // The track bar is 1-based to match the TickCount - 1 indexing used in
                        // trackBarNaviX_ValueChanged. Maximum is set first, so the ValueChanged
                        // that setting Value raises already reads inside this log's arrays.
                        trackBarNaviX.Maximum = (int)logfile.TotalTicksForRead;
                        trackBarNaviX.Minimum = 1;
                        trackBarNaviX.Value = trackBarNaviX.Minimum;
                        labelNaviX.Enabled = true;

                        // Shows the total length from the last tick's time; a last tick at 125000
                        // ms prints 125 s.
                        labelNaviX.Text = String.Format("0 s / {0} s", (logmem_tick_ms[logfile.TotalTicksForRead - 1] * 0.001).ToString());

                        CursorEnable(chart1.ChartAreas[0], true);
                        // Puts the cursor at the middle of the visible window;
                        // trackBarNaviX_ValueChanged keeps it there over the selected tick.
                        chart1.ChartAreas[0].CursorX.Position = chart1.ChartAreas[0].AxisX.ScaleView.Size / 2;
                        center_aligned_cursor = true;
                        // Called directly because setting Value to the value it already holds
                        // raises no ValueChanged, which would leave the view and grid showing
                        // older data.
                        trackBarNaviX_ValueChanged(null, null);
                    }
                    else MessageBox.Show("Vref or ADC resolution not defined", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else MessageBox.Show("Log file empty or incorrect format", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Reached on every path after a successful open, including an empty file and
                // unusable settings.
                logfile.Close();
                logfile = null;
                progressBarLoad.Visible = false;
            }
            else MessageBox.Show("Log file open error", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// One polling cycle: request, wait, decode and verify, then convert, log, plot and refresh
        /// the grid. Any failure stops the timer before anything is plotted or written.
        /// </summary>
        private void timerMeasure_Tick(object sender, EventArgs e) {
            // Cleared so that no bytes from the previous reply remain in the buffer.
            Array.Clear(recv_buf, 0, recv_buf.Length);
            // Waits at most reply_timeout ms for the whole 20-byte reply. A shorter reply, or a port
            // that fails because the device was unplugged, stops the timer.
            bool replied = false;
            DateTime reply_deadline = DateTime.Now.AddMilliseconds(reply_timeout);
            try {
                port.Write(send_buf, 0, 1);
                // Busy-waits on the UI thread, so the form does not repaint for up to
                // reply_timeout ms.
                do { } while ((port.BytesToRead < recv_buf.Length) && (DateTime.Now < reply_deadline));
                // Read can return fewer bytes than requested; anything short of 20 counts as no
                // reply.
                if (port.BytesToRead >= recv_buf.Length) replied = (port.Read(recv_buf, 0, recv_buf.Length) == recv_buf.Length);
            }
            catch (IOException) { }
            catch (TimeoutException) { }
            if (!replied) {
                StopTimer();
                MessageBox.Show("No reply. Timer stopped", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            datapack.Clear();
            // The first four bytes are the checksum, least significant first: bytes 0x78, 0x56,
            // 0x34, 0x12 give 0x12345678.
            datapack.Checksum = (UInt32)(recv_buf[0] | (recv_buf[1] << 8) | (recv_buf[2] << 16) | (recv_buf[3] << 24));

            int i;
            // Channel i sits at bytes 2i+4 (low) and 2i+5 (high), so channel 7 ends at byte 19,
            // the last in the buffer. Bytes 0x34, 0x12 decode as 0x1234.
            for (i = 0; i < datapack.ADC.Length; i++) datapack.ADC[i] = (ushort)(recv_buf[2 * i + 4] | (recv_buf[2 * i + 5] << 8));
            
            // A mismatch drops the whole reply, so no channel is updated.
            if (datapack.ChecksumCalc() != datapack.Checksum) {
                StopTimer();
                MessageBox.Show("Bad checksum. Timer stopped", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            for (i = 0; i < adc_value.Length; i++) adc_value[i] = datapack.ADC[i];
            
            DateTime now = DateTime.Now;
            TimeSpan diff = now - datetime_last;
            datetime_last = now;
            // Adds the real elapsed time truncated to whole ms at each tick; a gap of 100.7 ms
            // adds 100.
            ms_from_start += (long)diff.TotalMilliseconds;

            // Each written tick carries the wall-clock date and time, the elapsed ms and the raw
            // counts.
            if ((writelog == true) && (logfile != null)) {
                TickDate write_point = new TickDate();

                write_point.Year = now.Year;
                write_point.Month = now.Month;
                write_point.Day = now.Day;
                write_point.Hour = now.Hour;
                write_point.Minute = now.Minute;
                write_point.Second = now.Second;
                write_point.Millisecond = now.Millisecond;

                logfile.WriteTick(write_point, ms_from_start, adc_value);
            }

            for (i = 0; i < adc_value.Length; i++) {
                adc_voltage[i] = adc_value[i] * (vref / (adc_res - 1));
                
                if (multiplier[i] > 0) voltage[i] = adc_voltage[i] * multiplier[i];
                else voltage[i] = adc_voltage[i];
                if (offset[i] > 0) voltage[i] += offset[i];

                chart1.Series[i].Points.AddXY(ms_from_start * 0.001, voltage[i]);
            }

            // Counts are shown as four hex digits and voltages with two decimals.
            for (i = 0; i < dataGridView1.Rows.Count; i++) {
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcValue].Value = String.Format("0x{0:X4}", adc_value[i]);
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcVoltage].Value = String.Format("{0,2:F}", adc_voltage[i]);
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Voltage].Value = String.Format("{0,2:F}", voltage[i]);
            }
            // Keeps the newest point 2 s inside the right edge. With a 60 s window, at t = 70 s
            // the view spans 12..72.
            if (ms_from_start * 0.001 > chart1.ChartAreas[0].AxisX.ScaleView.Size - 2) {
                chart1.ChartAreas[0].AxisX.ScaleView.Position = ms_from_start * 0.001 - chart1.ChartAreas[0].AxisX.ScaleView.Size + 2;
            }

            // The cursor follows the newest sample.
            chart1.ChartAreas[0].CursorX.Position = ms_from_start * 0.001;
        }

        /// <summary>
        /// Opens the chosen port at 57600 baud, 8 data bits, no parity and one stop bit. Names of
        /// three characters or fewer are ignored without a message.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e) {
            if (comboBoxComList.Text.Length > 3) {
                port = new SerialPort(comboBoxComList.Text, 57600, Parity.None, 8, StopBits.One);
                // A port that is missing or in use leaves IsOpen false for the message below.
                try {
                    // A failed Open still leaves port assigned but closed, so Disconnect and Start
                    // later report "not opened".
                    port.Open();
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }

                // On success only live-mode controls stay enabled, and log playback stays locked
                // out until Disconnect.
                if (port.IsOpen) {
                    comboBoxComList.Enabled = false;
                    buttonConnect.Enabled = false;
                    buttonRefreshPorts.Enabled = false;
                    buttonDisconnect.Enabled = true;
                    buttonStart.Enabled = true;
                    buttonLoadLog.Enabled = false;
                    checkBoxWrite.Enabled = true;
                    trackBarTimer.Enabled = true;
                }
                else MessageBox.Show("COM port open error", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonDisconnect_Click(object sender, EventArgs e) {
            // Stopped before closing so that no tick runs against a closed port.
            StopTimer();
            if (port.IsOpen) {
                port.Close();
                comboBoxComList.Enabled = true;
                buttonConnect.Enabled = true;
                buttonRefreshPorts.Enabled = true;
                buttonDisconnect.Enabled = false;
                buttonStart.Enabled = false;
                buttonStop.Enabled = false;
                buttonLoadLog.Enabled = true;
            }
            else MessageBox.Show("COM port not opened", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void buttonStart_Click(object sender, EventArgs e) {
            if (port.IsOpen) {
                // Reset so that empty or unparsable text fails the positive check below.
                adc_res = 0; vref = 0;
                if ((textBoxResolution.Text.Length > 0) && (textBoxVref.Text.Length > 0)) {
                    ushort.TryParse(textBoxResolution.Text, out adc_res);
                    double.TryParse(textBoxVref.Text, out vref);
                }

                if ((adc_res > 0) && (vref > 0)) {
                    // Recomputed from the track bar at each start; a value of 4 gives 200 ms.
                    int msec = trackBarTimer.Value * timer_step;
                    if (msec > 0) timerMeasure.Interval = msec;
                    else {
                        timerMeasure.Interval = 100;
                        MessageBox.Show("Parse error. Timer interval set to 100 ms", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    ChartClear();
                    CursorEnable(chart1.ChartAreas[0], true);

                    textBoxVref.Enabled = false;
                    textBoxResolution.Enabled = false;
                    trackBarTimer.Enabled = false;
                    buttonConnect.Enabled = false;
                    buttonRefreshPorts.Enabled = false;
                    buttonDisconnect.Enabled = false;
                    buttonStart.Enabled = false;
                    buttonStop.Enabled = true;
                    checkBoxWrite.Enabled = false;

                    // Calibration is copied before the timer starts, and the cells are then locked
                    // so the copy matches what the grid shows.
                    LoadMulsAndOffsets();
                    LockMulsAndOffsets(true);

                    // The temporary log is opened only when Write file is checked. If it cannot be
                    // opened, the run goes on without writing.
                    if (checkBoxWrite.Checked) {
                        logfile = new LogFile();
                        if (logfile.Open(temp_file, LogMode.Write)) {
                            writelog = true;
                        }
                        else {
                            logfile.Close();
                            logfile = null;
                            writelog = false;
                            MessageBox.Show("Create temporary log file error. Process will be run without file writing", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else writelog = false;

                    // Elapsed time restarts at 0 and datetime_last is taken now, so the first tick
                    // measures from the moment Start was pressed.
                    ms_from_start = 0;
                    timerMeasure.Enabled = true;
                    datetime_last = DateTime.Now;
                } else MessageBox.Show("Vref or ADC resolution parse error", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else MessageBox.Show("COM port not opened", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void buttonStop_Click(object sender, EventArgs e) {
            StopTimer();

            // Closed before the save dialog so that its FileOk handler can move the finished
            // temporary file.
            if (logfile != null) {
                logfile.Close();
                logfile = null;
            }
            if (writelog == true) {
                writelog = false;
                // Shown only after a run that actually wrote the temporary log.
                saveFileDialog1.ShowDialog();
            }

            textBoxVref.Enabled = true;
            textBoxResolution.Enabled = true;
            trackBarTimer.Enabled = true;
            buttonDisconnect.Enabled = true;
            buttonStart.Enabled = true;
            buttonStop.Enabled = false;
            checkBoxWrite.Enabled = true;

            LockMulsAndOffsets(false);
        }

        private void buttonLoadLog_Click(object sender, EventArgs e) {
            // Cleared so that cancelling the dialog does not reload a file chosen earlier.
            fname_by_dialog = null;
            DialogResult result = openFileDialog1.ShowDialog();

            while (result == DialogResult.None) ;
            
            // Loads only when the dialog returned OK, its FileOk recorded a name and that file
            // exists.
            if ((fname_by_dialog != null) && (result == DialogResult.OK) && (File.Exists(fname_by_dialog))) LogLoad();
        }

        private void buttonCloseLog_Click(object sender, EventArgs e) {
            // Cleared first so that later scale changes stop re-centering. The logmem arrays keep
            // the old data until the next load.
            center_aligned_cursor = false;
            ChartClear();

            checkBoxWrite.Enabled = true;
            comboBoxComList.Enabled = true;
            buttonConnect.Enabled = true;
            buttonRefreshPorts.Enabled = true;
            trackBarTimer.Enabled = true;
            textBoxResolution.Enabled = true;
            textBoxVref.Enabled = true;
            buttonLoadLog.Enabled = true;
            buttonCloseLog.Enabled = false;
            trackBarNaviX.Enabled = false;
            labelNaviX.Enabled = false;
            buttonNaviX_back.Enabled = false;
            buttonNaviX_fwd.Enabled = false;

            LockMulsAndOffsets(false);
        }

        /// <summary>
        /// Sets the visible window in seconds (10..1000) and picks the grid interval: up to 60 s
        /// gives 1 s, up to 300 s gives 10 s, up to 1000 s gives 60 s. A value of 120 gives 10
        /// s/div.
        /// </summary>
        private void trackBarScale_ValueChanged(object sender, EventArgs e) {
            chart1.ChartAreas[0].AxisX.ScaleView.Size = trackBarScale.Value;

            if (chart1.ChartAreas[0].AxisX.ScaleView.Size <= 60) chart1.ChartAreas[0].AxisX.Interval = 1;
            else if (chart1.ChartAreas[0].AxisX.ScaleView.Size <= 300) chart1.ChartAreas[0].AxisX.Interval = 10;
            else if (chart1.ChartAreas[0].AxisX.ScaleView.Size <= 1000) chart1.ChartAreas[0].AxisX.Interval = 60;

            chart1.ChartAreas[0].AxisX.Title = String.Format("Time ({0} s/div)", chart1.ChartAreas[0].AxisX.Interval);

            if (center_aligned_cursor == true) trackBarNaviX_ValueChanged(null, null);
        }

        private void trackBarTimer_ValueChanged(object sender, EventArgs e) {
            // Also called from the constructor with null arguments to set the initial interval.
            timerMeasure.Interval = trackBarTimer.Value * timer_step;
            labelPeriod.Text = String.Format("Timer period = {0}", timerMeasure.Interval.ToString()+" ms");
        }

        /// <summary>
        /// Centers the view on the selected tick. Track bar value v maps to array slot v - 1; with
        /// that tick at 30 s and a 60 s window, the view starts at 0 and the cursor sits at 30. The
        /// grid is then refilled from the stored counts using the current settings.
        /// </summary>
        private void trackBarNaviX_ValueChanged(object sender, EventArgs e) {
            chart1.ChartAreas[0].AxisX.ScaleView.Position = logmem_tick_ms[trackBarNaviX.Value - 1] * 0.001 - chart1.ChartAreas[0].AxisX.ScaleView.Size / 2;
            labelNaviX.Text = String.Format("{0} s / {1} s", (logmem_tick_ms[trackBarNaviX.Value - 1] * 0.001).ToString(), (logmem_tick_ms[trackBarNaviX.Maximum - 1] * 0.001).ToString());
            chart1.ChartAreas[0].CursorX.Position = chart1.ChartAreas[0].AxisX.ScaleView.Position + chart1.ChartAreas[0].AxisX.ScaleView.Size / 2;

            for (int i = 0; i < adc_value.Length; i++) adc_value[i] = logmem_adc_value[(trackBarNaviX.Value - 1), i];

            for (int i = 0; i < adc_value.Length; i++) {
                adc_voltage[i] = adc_value[i] * (vref / (adc_res - 1));

                if (multiplier[i] > 0) voltage[i] = adc_voltage[i] * multiplier[i];
                else voltage[i] = adc_voltage[i];
                if (offset[i] > 0) voltage[i] += offset[i];
            }

            for (int i = 0; i < dataGridView1.Rows.Count; i++) {
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcValue].Value = String.Format("0x{0:X4}", adc_value[i]);
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.AdcVoltage].Value = String.Format("{0,2:F}", adc_voltage[i]);
                dataGridView1.Rows[i].Cells[(int)ColumnIndex.Voltage].Value = String.Format("{0,2:F}", voltage[i]);
            }
        }

        /// <summary>
        /// Track bar units are tens of volts, so value 5 gives a 50 V maximum. The maximum is
        /// pushed above the minimum first, and assigning Value raises this handler again with the
        /// corrected value.
        /// </summary>
        private void trackBarYmax_ValueChanged(object sender, EventArgs e) {
            if (trackBarYmax.Value <= trackBarYmin.Value) {
                trackBarYmax.Value = (trackBarYmin.Value + 1);
            }
            // Applied only when it stays above the axis Minimum.
            if ((trackBarYmax.Value * 10) > chart1.ChartAreas[0].AxisY.Minimum) {
                chart1.ChartAreas[0].AxisY.Maximum = trackBarYmax.Value * 10;
            }

            // The minor grid step follows the axis span: up to 20 gives 1, up to 50 gives 5, up to
            // 100 gives 10. An axis of 0..50 gives 5.
            if (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum <= 20) chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 1;
            else if (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum <= 50) chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 5;
            else if (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum <= 100) chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 10;
        }

        /// <summary>
        /// Mirrors trackBarYmax_ValueChanged, pushing the minimum below the maximum and applying it
        /// only below the axis Maximum.
        /// </summary>
        private void trackBarYmin_ValueChanged(object sender, EventArgs e) {
            if (trackBarYmin.Value >= trackBarYmax.Value) {
                trackBarYmin.Value = (trackBarYmax.Value - 1);
            }
            if ((trackBarYmin.Value * 10) < chart1.ChartAreas[0].AxisY.Maximum) {
                chart1.ChartAreas[0].AxisY.Minimum = trackBarYmin.Value * 10;
            }

            if (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum <= 20) chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 1;
            else if (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum <= 50) chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 5;
            else if (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum <= 100) chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 10; 
        }

        /// <summary>
        /// Draws the selected channel's series 5 wide and every other series 1 wide; grid rows and
        /// series share indexes 0..7.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
            if (dataGridView1.CurrentRow == null) return;
            int selected_row = dataGridView1.CurrentRow.Index;
            for (int i = 0; i < 8; i++) {
                if (i == selected_row) chart1.Series[i].BorderWidth = 5;
                else chart1.Series[i].BorderWidth = 1;
            }
        }

        /// <summary>
        /// Runs only when the user confirms, so fname_by_dialog stays null after a cancel.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            fname_by_dialog = openFileDialog1.FileName;
        }

        /// <summary>
        /// Moves the temporary log to the chosen name. On an IOException, for instance when the
        /// target exists, the temporary file stays in place and the message names it.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                File.Move(temp_file, saveFileDialog1.FileName);
            }
            catch (IOException err) {
                MessageBox.Show(String.Format("{0}\n\nTemporary file saved as:\n{1}", err.Message, temp_file), "ERROR", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Changing Value raises trackBarNaviX_ValueChanged, which redraws. The bound check keeps
        /// Value inside the track bar's range, and the forward button does the same at the other
        /// end.
        /// </summary>
        private void buttonNaviX_back_Click(object sender, EventArgs e) {
            if (trackBarNaviX.Value > trackBarNaviX.Minimum) trackBarNaviX.Value--;
        }

        private void buttonNaviX_fwd_Click(object sender, EventArgs e) {
            if (trackBarNaviX.Value < trackBarNaviX.Maximum) trackBarNaviX.Value++;
        }

        /// <summary>
        /// Each EnabledChanged handler swaps its button's image between the active and inactive
        /// versions.
        /// </summary>
        private void buttonStart_EnabledChanged(object sender, EventArgs e) {
            if (buttonStart.Enabled == true) buttonStart.BackgroundImage = Properties.Resources.button_start_32x32;
            else buttonStart.BackgroundImage = Properties.Resources.button_start_inactive_32x32;
        }

        private void buttonStop_EnabledChanged(object sender, EventArgs e) {
            if (buttonStop.Enabled == true) buttonStop.BackgroundImage = Properties.Resources.button_stop_32x32;
            else buttonStop.BackgroundImage = Properties.Resources.button_stop_inactive_32x32;
        }

        private void buttonConnect_EnabledChanged(object sender, EventArgs e) {
            if (buttonConnect.Enabled == true) buttonConnect.BackgroundImage = Properties.Resources.button_start_connect_32x32;
            else buttonConnect.BackgroundImage = Properties.Resources.button_start_connect_inactive_32x32;
        }

        private void buttonDisconnect_EnabledChanged(object sender, EventArgs e) {
            if (buttonDisconnect.Enabled == true) buttonDisconnect.BackgroundImage = Properties.Resources.button_disconnect_32x32;
            else buttonDisconnect.BackgroundImage = Properties.Resources.button_disconnect_inactive_32x32;
        }

        private void buttonLoadLog_EnabledChanged(object sender, EventArgs e) {
            if (buttonLoadLog.Enabled == true) buttonLoadLog.BackgroundImage = Properties.Resources.button_file_play_32x32;
            else buttonLoadLog.BackgroundImage = Properties.Resources.button_file_play_inactive_32x32;
        }

        private void buttonCloseLog_EnabledChanged(object sender, EventArgs e) {
            if (buttonCloseLog.Enabled == true) buttonCloseLog.BackgroundImage = Properties.Resources.buttons_file_close_32x32;
            else buttonCloseLog.BackgroundImage = Properties.Resources.buttons_file_close_inactive_32x32;
        }

        /// <summary>
        /// Rebuilds the list, then sets the image from the button's Enabled state.
        /// </summary>
        private void buttonRefreshPorts_Click(object sender, EventArgs e) {
            RefreshPortsList();
            if (buttonRefreshPorts.Enabled == true) buttonRefreshPorts.BackgroundImage = Properties.Resources.button_refresh_32x32;
            else buttonRefreshPorts.BackgroundImage = Properties.Resources.button_refresh_inactive_32x32;
        }

        /// <summary>
        /// Only edits to Multiplier or Offset change Range and Accuracy, so only those edits
        /// trigger recomputation.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if ((e.ColumnIndex == (int)ColumnIndex.Multiplier) || (e.ColumnIndex == (int)ColumnIndex.Offset)) RenewRangeAndAccuracy(e.RowIndex);
        }

        /// <summary>
        /// Every row depends on resolution and vref, so all rows are recomputed on each change.
        /// </summary>
        private void textBoxResolution_TextChanged(object sender, EventArgs e) {
            for (int i = 0; i < dataGridView1.Rows.Count; i++) RenewRangeAndAccuracy(i);
        }

        private void textBoxVref_TextChanged(object sender, EventArgs e) {
            for (int i = 0; i < dataGridView1.Rows.Count; i++) RenewRangeAndAccuracy(i);
        }

        /// <summary>
        /// Saves the settings on every close, so the next start restores them.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            SaveEditableFields();
        }
    }
}
