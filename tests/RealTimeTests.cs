using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace adc_monitor_gui.Tests
{
    public class RealTimeTests
    {
        /// <summary>
        /// Channel 7's 1023 is full scale: 1023 × 5 / 1023 = 5.00 V.
        /// </summary>
        static readonly ushort[] codes = { 100, 200, 300, 400, 500, 600, 700, 1023 };

        static void AssertEnabled(FormDriver driver, bool connect, bool disconnect, bool start, bool stop, bool loadLog)
        {
            Assert.Equal(connect, driver.Get<Button>("buttonConnect").Enabled);
            Assert.Equal(disconnect, driver.Get<Button>("buttonDisconnect").Enabled);
            Assert.Equal(start, driver.Get<Button>("buttonStart").Enabled);
            Assert.Equal(stop, driver.Get<Button>("buttonStop").Enabled);
            Assert.Equal(loadLog, driver.Get<Button>("buttonLoadLog").Enabled);
        }

        [Fact]
        public void RefreshListsTheSystemsSerialPorts()
        {
            using (FormDriver driver = new FormDriver())
            {
                ComboBox ports = driver.Get<ComboBox>("comboBoxComList");
                // A fake entry goes in first, so the check shows that Refresh replaces the list
                // instead of adding to it.
                ports.Items.Clear();
                ports.Items.Add("/dev/none");

                driver.Click("buttonRefreshPorts");

                Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>().ToArray());
            }
        }

        [Fact]
        public void ConnectMeasureStopAndDisconnectShowTheBoardsSamples()
        {
            using (FormDriver driver = new FormDriver())
            {
                string link = driver.StartBoard(string.Join(" ", codes));
                driver.Get<TextBox>("textBoxVref").Text = "5";
                // The resolution is 1024, yet the expected voltages below divide by 1023.
                driver.Get<TextBox>("textBoxResolution").Text = "1024";
                driver.EditCell(2, ColumnIndex.Multiplier, "2");
                driver.EditCell(2, ColumnIndex.Offset, "1.5");
                ComboBox ports = driver.Get<ComboBox>("comboBoxComList");

                // Two failed connects, one to a bare name and one to a path that does not exist,
                // must raise exactly one message box between them. The form must then stay
                // disconnected.
                Assert.Equal(new[] { "COM port open error" }, driver.AnswerModals(() =>
                {
                    ports.Text = "COM";
                    driver.Click("buttonConnect");
                    ports.Text = System.IO.Path.Combine(driver.Dir, "ttyNone");
                    driver.Click("buttonConnect");
                }));
                AssertEnabled(driver, connect: true, disconnect: false, start: false, stop: false, loadLog: true);

                ports.Text = link;
                driver.Click("buttonConnect");
                AssertEnabled(driver, connect: false, disconnect: true, start: true, stop: false, loadLog: false);

                driver.Click("buttonStart");
                AssertEnabled(driver, connect: false, disconnect: false, start: false, stop: true, loadLog: false);
                // Start makes the multipliers read-only and Stop makes them editable again.
                Assert.True(driver.Grid.Rows[2].Cells[(int)ColumnIndex.Multiplier].ReadOnly);
                // 700 ms of measuring must chart at least three ticks. Each tick repeats the same
                // sample line, so every point of a channel has the same voltage.
                driver.Pump(700);
                driver.Click("buttonStop");
                AssertEnabled(driver, connect: false, disconnect: true, start: true, stop: false, loadLog: false);
                Assert.False(driver.Grid.Rows[2].Cells[(int)ColumnIndex.Multiplier].ReadOnly);

                for (int i = 0; i < 8; i++)
                {
                    // For channel 2, code 300 gives 300 × 5 / 1023 ≈ 1.47 V at the ADC and 1.466 ×
                    // 2 + 1.5 ≈ 4.43 V shown.
                    double adcVoltage = codes[i] * (5.0 / 1023);
                    double voltage = i == 2 ? adcVoltage * 2 + 1.5 : adcVoltage * 10;
                    Assert.Equal(string.Format("0x{0:X4}", codes[i]), driver.Cell(i, ColumnIndex.AdcValue));
                    Assert.Equal(string.Format("{0,2:F}", adcVoltage), driver.Cell(i, ColumnIndex.AdcVoltage));
                    Assert.Equal(string.Format("{0,2:F}", voltage), driver.Cell(i, ColumnIndex.Voltage));
                    DataPointCollection points = driver.Chart.Series[i].Points;
                    Assert.True(points.Count >= 3, "ticks charted: " + points.Count);
                    Assert.All(points, point => Assert.Equal(voltage, point.YValues[0], 9));
                }
                ChartArea area = driver.Chart.ChartAreas[0];
                // The cursor must sit on the newest tick.
                Assert.Equal(driver.Chart.Series[0].Points.Last().XValue, area.CursorX.Position);

                driver.Click("buttonDisconnect");
                AssertEnabled(driver, connect: true, disconnect: false, start: false, stop: false, loadLog: true);

                // Disconnect is disabled now, so no control reaches the handler's "not opened" branch.
                Assert.Equal(new[] { "COM port not opened" }, driver.AnswerModals(() =>
                    typeof(Form1).GetMethod("buttonDisconnect_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(driver.Form, new object[] { null, EventArgs.Empty })));
            }
        }

        [Fact]
        public void BadSettingsRefuseTheStartAndABadShortOrLostReplyStopsTheTimer()
        {
            using (FormDriver driver = new FormDriver())
            {
                // The ninth number, 12345, is sent in place of the checksum, so every frame from
                // this board fails the check.
                driver.Get<ComboBox>("comboBoxComList").Text = driver.StartBoard(string.Join(" ", codes) + " 12345");
                driver.Click("buttonConnect");
                TextBox vref = driver.Get<TextBox>("textBoxVref");
                Timer timer = driver.Get<Timer>("timerMeasure");

                // An empty or non-numeric Vref stops Start before the timer runs. The form stays
                // connected and idle, with Vref still editable.
                foreach (string refused in new[] { "", "x" })
                {
                    vref.Text = refused;
                    Assert.Equal(new[] { "Vref or ADC resolution parse error" }, driver.AnswerModals(() => driver.Click("buttonStart")));
                    Assert.False(timer.Enabled);
                    AssertEnabled(driver, connect: false, disconnect: true, start: true, stop: false, loadLog: false);
                    Assert.True(vref.Enabled);
                }

                vref.Text = "5";
                Assert.Equal(new[] { "Bad checksum. Timer stopped" }, driver.AnswerModals(() =>
                {
                    driver.Click("buttonStart");
                    driver.Pump(600);
                }));
                Assert.False(timer.Enabled);
                // The bad frame is not shown: the grid keeps its initial 0x0000 and no point is
                // charted.
                Assert.Equal("0x0000", driver.Cell(0, ColumnIndex.AdcValue));
                Assert.Empty(driver.Chart.Series[0].Points);

                // A device that echoes one byte, then a board whose cable is pulled while measuring
                foreach (bool pulled in new[] { false, true })
                {
                    // Each pass first stops and disconnects from the previous run, then connects
                    // to a new device.
                    driver.Click("buttonStop");
                    driver.Click("buttonDisconnect");
                    // timeout 5 cat echoes the request byte, giving a 1-byte reply in place of 20.
                    // The pulled board is killed 300 ms into measuring.
                    driver.Get<ComboBox>("comboBoxComList").Text = pulled ? driver.StartBoard(string.Join(" ", codes)) : driver.StartDevice("timeout 5 cat");
                    driver.Click("buttonConnect");
                    Assert.Equal(new[] { "No reply. Timer stopped" }, driver.AnswerModals(() =>
                    {
                        driver.Click("buttonStart");
                        driver.Pump(300);
                        if (pulled) driver.Unplug();
                        driver.Pump(1700);
                    }));
                    Assert.False(timer.Enabled);
                }
            }
        }
    }
}
