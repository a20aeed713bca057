using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using adc_monitor_gui.Log;
using Xunit;

namespace adc_monitor_gui.Tests
{
    public class LogTests
    {
        // The last tick comes after 2^31 ms, about 35 days.
        static readonly long[] tickMs = { 120, 250, 3000000000 };
        /// <summary>
        /// Tick 1 gives channel 1 the code 1023, which reads back as exactly 5.00 V at Vref 5.
        /// Codes differ from tick to tick, so showing the wrong tick index changes every cell.
        /// </summary>
        static readonly ushort[][] tickCodes =
        {
            new ushort[] { 10, 20, 30, 40, 50, 60, 70, 80 },
            new ushort[] { 0, 1023, 512, 1, 2, 3, 4, 5 },
            new ushort[] { 300, 301, 302, 303, 304, 305, 306, 307 },
        };

        /// <summary>
        /// All three ticks carry the same date. The file goes into the current directory, which is
        /// the driver's temporary one, and the full path is returned because that path is typed
        /// into the open dialog.
        /// </summary>
        static string WriteLog(string name)
        {
            LogFile log = new LogFile();
            Assert.True(log.Open(name, LogMode.Write));
            for (int t = 0; t < tickMs.Length; t++) Assert.True(log.WriteTick(new TickDate { Year = 2026, Month = 12, Day = 14 }, tickMs[t], tickCodes[t]));
            log.Close();
            return Path.GetFullPath(name);
        }

        static FormDriver LoadLog()
        {
            FormDriver driver = new FormDriver();
            driver.Get<TextBox>("textBoxVref").Text = "5";
            driver.EditCell(1, ColumnIndex.Multiplier, "3");
            driver.EditCell(1, ColumnIndex.Offset, "2");
            string file = WriteLog("three.bin");
            // The only modal window may be the open dialog, answered with the log's path; any
            // message box fails the load.
            Assert.Empty(driver.AnswerModals(() => driver.Click("buttonLoadLog"), file));
            return driver;
        }

        /// <summary>
        /// For tick 0 the label must read "0.12 s / 3000000 s" and the cursor must sit at 0.12.
        /// Channel 0's code 10 must show as "0x000A", and 10 × 5 / 1023 ≈ 0.049 as "0.05": the
        /// format pads to width 2 with two decimals.
        /// </summary>
        static void AssertShowsTick(FormDriver driver, int t)
        {
            Assert.Equal(string.Format("{0} s / {1} s", (tickMs[t] * 0.001).ToString(), (tickMs.Last() * 0.001).ToString()), driver.Get<Label>("labelNaviX").Text);
            Assert.Equal(tickMs[t] * 0.001, driver.Chart.ChartAreas[0].CursorX.Position, 9);
            for (int i = 0; i < 8; i++)
            {
                Assert.Equal(string.Format("0x{0:X4}", tickCodes[t][i]), driver.Cell(i, ColumnIndex.AdcValue));
                Assert.Equal(string.Format("{0,2:F}", tickCodes[t][i] * (5.0 / 1023)), driver.Cell(i, ColumnIndex.AdcVoltage));
            }
        }

        [Fact]
        public void RecordingIsSavedUnderTheChosenName()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Get<ComboBox>("comboBoxComList").Text = driver.StartBoard("1 2 3 4 5 6 7 8", "9 10 11 12 13 14 15 16");
                driver.Get<TextBox>("textBoxVref").Text = "5";
                driver.Click("buttonConnect");
                driver.Get<CheckBox>("checkBoxWrite").Checked = true;

                // Where the temporary log cannot be created, measuring goes on without it.
                Directory.CreateDirectory("adcmonitor_temp_log.bin");
                // Start must raise exactly two message boxes; the first is skipped and the second
                // must be the file error.
                Assert.Equal("Create temporary log file error. Process will be run without file writing",
                    Assert.Single(driver.AnswerModals(() => driver.Click("buttonStart")).Skip(1)));
                driver.Click("buttonStop");
                Directory.Delete("adcmonitor_temp_log.bin");

                // The second Start comes after the blocking directory is gone, so this run writes
                // its temporary log.
                driver.Click("buttonStart");
                driver.Pump(600);
                string saved = Path.Combine(driver.Dir, "run.bin");
                // Stopping with writing on opens the save dialog. Answered with run.bin, it must
                // raise no message, and afterwards the temporary log must no longer exist in the
                // current directory.
                Assert.Empty(driver.AnswerModals(() => driver.Click("buttonStop"), saved));

                Assert.False(File.Exists("adcmonitor_temp_log.bin"));
                LogFile log = new LogFile();
                Assert.True(log.Open(saved, LogMode.Read));
                DataPointCollection points = driver.Chart.Series[7].Points;
                // Every charted tick must be in the file, in order. X is the tick's milliseconds
                // as seconds, and Y is channel 7's code × 5 / 1023 × 10; for example, 8 gives
                // about 0.391.
                Assert.Equal(points.Count, log.TotalTicksForRead);
                TickDate date = new TickDate();
                long ms = 0;
                ushort[] codes = new ushort[8];
                foreach (DataPoint point in points)
                {
                    Assert.True(log.ReadTick(ref date, ref ms, codes));
                    Assert.Equal(point.XValue, ms * 0.001, 9);
                    Assert.Contains(codes[7], new ushort[] { 8, 16 });
                    Assert.Equal(codes[7] * (5.0 / 1023) * 10, point.YValues[0], 9);
                }
                log.Close();
            }
        }

        [Fact]
        public void OpenedLogIsChartedScaledAndNavigatedTickByTick()
        {
            // Channel 1 is scaled as code × 5 / 1023 × 3 + 2 and each other channel as code × 5 /
            // 1023 × 10. Tick 1's 1023 on channel 1 gives 5 × 3 + 2 = 17.
            using (FormDriver driver = LoadLog())
            {
                for (int i = 0; i < 8; i++)
                {
                    DataPoint[] points = driver.Chart.Series[i].Points.ToArray();
                    Assert.Equal(tickMs.Select(ms => ms * 0.001), points.Select(p => p.XValue));
                    Assert.Equal(tickCodes.Select(codes => codes[i] * (5.0 / 1023) * (i == 1 ? 3 : 10) + (i == 1 ? 2 : 0)), points.Select(p => p.YValues[0]));
                }
                TrackBar navigation = driver.Get<TrackBar>("trackBarNaviX");
                Assert.True(navigation.Enabled && driver.Get<Button>("buttonNaviX_fwd").Enabled && driver.Get<Button>("buttonNaviX_back").Enabled);
                Assert.True(driver.Get<Button>("buttonCloseLog").Enabled);
                // While a log is open, connecting and loading again are blocked, and the
                // multipliers are read-only.
                Assert.False(driver.Get<Button>("buttonLoadLog").Enabled || driver.Get<Button>("buttonConnect").Enabled);
                Assert.True(driver.Grid.Rows[1].Cells[(int)ColumnIndex.Multiplier].ReadOnly);
                AssertShowsTick(driver, 0);

                driver.Click("buttonNaviX_fwd");
                AssertShowsTick(driver, 1);
                Assert.Equal(string.Format("{0,2:F}", 1023 * (5.0 / 1023) * 3 + 2), driver.Cell(1, ColumnIndex.Voltage));
                // Two steps back from tick 1 still show tick 0, so navigation stops at the first
                // tick.
                driver.Click("buttonNaviX_back");
                driver.Click("buttonNaviX_back");
                AssertShowsTick(driver, 0);
                // With the track bar at 3, a step forward must still show the last tick, index 2.
                // The scale view must then be centred on it: Position = 3000000 − Size / 2.
                navigation.Value = 3;
                driver.Click("buttonNaviX_fwd");
                AssertShowsTick(driver, 2);
                Assert.Equal(tickMs[2] * 0.001 - driver.Chart.ChartAreas[0].AxisX.ScaleView.Size / 2, driver.Chart.ChartAreas[0].AxisX.ScaleView.Position, 9);
            }
        }

        [Fact]
        public void ClosingTheLogClearsTheChartAndRestoresTheControls()
        {
            using (FormDriver driver = LoadLog())
            {
                // Closing must empty every series and give back the controls that loading locked.
                driver.Click("buttonCloseLog");

                Assert.All(driver.Chart.Series, series => Assert.Empty(series.Points));
                Assert.True(driver.Get<Button>("buttonLoadLog").Enabled && driver.Get<Button>("buttonConnect").Enabled);
                Assert.False(driver.Get<Button>("buttonCloseLog").Enabled || driver.Get<TrackBar>("trackBarNaviX").Enabled);
                Assert.False(driver.Get<Button>("buttonNaviX_fwd").Enabled || driver.Get<Button>("buttonNaviX_back").Enabled);
                Assert.True(driver.Get<TextBox>("textBoxVref").Enabled);
                Assert.False(driver.Grid.Rows[1].Cells[(int)ColumnIndex.Multiplier].ReadOnly);
            }
        }

        [Fact]
        public void BadLogsAndMissingSettingsAreRefused()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Three damaged copies of a good log are made: one with a bit flipped in the first
                // byte, one with the last byte cut off, and one with only the first 40 bytes kept.
                // Each must give the same two messages, in this order.
                byte[] good = File.ReadAllBytes(WriteLog("good.bin"));
                byte[] signature = (byte[])good.Clone();
                signature[0] ^= 1;
                File.WriteAllBytes("signature.bin", signature);
                File.WriteAllBytes("partial.bin", good.Take(good.Length - 1).ToArray());
                File.WriteAllBytes("header.bin", good.Take(40).ToArray());

                foreach (string bad in new[] { "signature.bin", "partial.bin", "header.bin" })
                    Assert.Equal(new[] { "Incorrect file format", "Log file open error" },
                        driver.AnswerModals(() => driver.Click("buttonLoadLog"), Path.GetFullPath(bad)));

                // With Vref empty, even the good log is refused with a single message, and nothing
                // is loaded.
                driver.Get<TextBox>("textBoxVref").Text = "";
                Assert.Equal(new[] { "Vref or ADC resolution not defined" },
                    driver.AnswerModals(() => driver.Click("buttonLoadLog"), Path.GetFullPath("good.bin")));

                Assert.False(driver.Get<Button>("buttonCloseLog").Enabled);
                Assert.Empty(driver.Chart.Series[0].Points);
            }
        }

        [Fact]
        public void ReadTickRefusesAMismatchedChecksumAndKeepsTheCallersValues()
        {
            // The driver is used only to move into a temporary current directory and delete it
            // afterwards; the form is not touched.
            using (new FormDriver())
            {
                byte[] bytes = File.ReadAllBytes(WriteLog("log.bin"));
                // One bit is flipped 106 bytes into the file. The test expects this to fall in the
                // second tick, so the first read succeeds and the second fails its checksum.
                bytes[40 + 41 + 25] ^= 4;
                File.WriteAllBytes("log.bin", bytes);

                LogFile log = new LogFile();
                Assert.True(log.Open("log.bin", LogMode.Read));
                TickDate date = new TickDate();
                long ms = 0;
                ushort[] codes = new ushort[8];
                Assert.True(log.ReadTick(ref date, ref ms, codes));
                Assert.False(log.ReadTick(ref date, ref ms, codes));
                log.Close();

                // After the failed read, the caller's ms, codes and date still hold tick 0, and
                // TickCount counts only the tick that was read.
                Assert.Equal(tickMs[0], ms);
                Assert.Equal(tickCodes[0], codes);
                Assert.Equal(2026, date.Year);
                Assert.Equal(1, log.TickCount);
            }
        }
    }
}
