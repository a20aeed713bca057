/*
 * Tests that drive the ADC monitor form through FormDriver, finding controls by name, setting
 * their values and checking grid cells, chart axes and labels. Each test builds its own driver in
 * a using block. The last test closes and reopens the form through the same driver, so it depends
 * on settings being written on close and read on open.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace adc_monitor_gui.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Builds the expected range text, for example offset 1 and span 8 give "1 .. 9", with
        /// numbers formatted by the current culture.
        /// </summary>
        static string Range(double offset, double span) => string.Format("{0} .. {1}", offset, offset + span);
        /// <summary>
        /// Expected accuracy is span divided by resolution, rounded to five decimals: 40 / 2048 =
        /// 0.01953125 becomes 0.01953.
        /// </summary>
        static string Accuracy(double span, int resolution) => Math.Round(span / resolution, 5).ToString();

        [Fact]
        public void StartShowsEightChannelsWithDefaultScalingAndTheirRangeAndAccuracy()
        {
            using (FormDriver driver = new FormDriver())
            {
                double vref;
                // If the text does not parse, vref stays 0 and the expected ranges below become "0
                // .. 0".
                double.TryParse(driver.Get<TextBox>("textBoxVref").Text, out vref);
                int resolution = int.Parse(driver.Get<TextBox>("textBoxResolution").Text);

                Assert.Equal(8, driver.Grid.Rows.Count);
                for (int i = 0; i < 8; i++)
                {
                    Assert.Equal("ADC" + i, driver.Cell(i, ColumnIndex.Channel));
                    Assert.Equal("10", driver.Cell(i, ColumnIndex.Multiplier));
                    Assert.Equal("0", driver.Cell(i, ColumnIndex.Offset));
                    // With the default multiplier of 10 and offset 0, the span is vref times 10.
                    Assert.Equal(Range(0, vref * 10), driver.Cell(i, ColumnIndex.Range));
                    Assert.Equal(Accuracy(vref * 10, resolution), driver.Cell(i, ColumnIndex.Accuracy));
                }
            }
        }

        [Fact]
        public void CalibrationEditsRefreshRangeAndAccuracy()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Get<TextBox>("textBoxVref").Text = "4";
                driver.Get<TextBox>("textBoxResolution").Text = "2048";
                // Vref 4 times the default multiplier 10 gives span 40, so row 0 reads "0 .. 40"
                // and row 7's accuracy is 0.01953; the two text edits must refresh every row.
                Assert.Equal(Range(0, 40), driver.Cell(0, ColumnIndex.Range));
                Assert.Equal(Accuracy(40, 2048), driver.Cell(7, ColumnIndex.Accuracy));

                // Only row 2 changes: span becomes 4 × 2 = 8.
                driver.EditCell(2, ColumnIndex.Multiplier, "2");
                Assert.Equal(Range(0, 8), driver.Cell(2, ColumnIndex.Range));
                Assert.Equal(Accuracy(8, 2048), driver.Cell(2, ColumnIndex.Accuracy));

                driver.EditCell(2, ColumnIndex.Offset, "1");
                // The offset moves only the start, so the span stays 8 and the range reads "1 ..
                // 9".
                Assert.Equal(Range(1, 8), driver.Cell(2, ColumnIndex.Range));
                Assert.Equal(Range(0, 40), driver.Cell(1, ColumnIndex.Range));
            }
        }

        [Fact]
        public void GraphControlsSetTheAxesTimerAndSelectedSeries()
        {
            using (FormDriver driver = new FormDriver())
            {
                ChartArea area = driver.Chart.ChartAreas[0];
                TrackBar scale = driver.Get<TrackBar>("trackBarScale");
                // Each pair is a trackbar value, which becomes the visible time window in seconds,
                // and the axis interval it should produce.
                foreach (int[] sizeAndInterval in new[] { new[] { 120, 10 }, new[] { 600, 60 }, new[] { 30, 1 } })
                {
                    scale.Value = sizeAndInterval[0];
                    Assert.Equal(sizeAndInterval[0], area.AxisX.ScaleView.Size);
                    Assert.Equal(sizeAndInterval[1], area.AxisX.Interval);
                    Assert.Equal(string.Format("Time ({0} s/div)", sizeAndInterval[1]), area.AxisX.Title);
                }

                TrackBar max = driver.Get<TrackBar>("trackBarYmax"), min = driver.Get<TrackBar>("trackBarYmin");
                // Setting the minimum equal to the maximum must leave the minimum one step below
                // the maximum.
                min.Value = max.Value;
                Assert.Equal(max.Value - 1, min.Value);
                Assert.Equal(40, area.AxisY.Minimum);
                Assert.Equal(1, area.AxisY.MinorGrid.Interval);
                // Likewise, the maximum must end up one step above the minimum.
                max.Value = min.Value;
                Assert.Equal(min.Value + 1, max.Value);
                // Trackbar value 9 is expected to give an axis maximum of 90 and a minor grid
                // interval of 5.
                max.Value = 9;
                Assert.Equal(90, area.AxisY.Maximum);
                Assert.Equal(5, area.AxisY.MinorGrid.Interval);

                // Trackbar value 4 is expected to show a 200 ms period.
                driver.Get<TrackBar>("trackBarTimer").Value = 4;
                Assert.Equal("Timer period = 200 ms", driver.Get<Label>("labelPeriod").Text);

                // Selecting a cell in row 3 should widen only series 3 to border width 5 and leave
                // the others at 1.
                driver.Grid.CurrentCell = driver.Grid.Rows[3].Cells[(int)ColumnIndex.Channel];
                for (int i = 0; i < 8; i++) Assert.Equal(i == 3 ? 5 : 1, driver.Chart.Series[i].BorderWidth);
            }
        }

        [Fact]
        public void ClosingSavesTheEditableFieldsAndTheNextStartRestoresThem()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Get<TextBox>("textBoxVref").Text = "3.3";
                driver.Get<TextBox>("textBoxResolution").Text = "4096";
                driver.EditCell(5, ColumnIndex.Multiplier, "2.5");
                driver.EditCell(5, ColumnIndex.Offset, "1");
                // Closing is what saves the edited fields.
                driver.Form.Close();

                driver.Open();
                Assert.Equal("3.3", driver.Get<TextBox>("textBoxVref").Text);
                Assert.Equal("4096", driver.Get<TextBox>("textBoxResolution").Text);
                Assert.Equal("2.5", driver.Cell(5, ColumnIndex.Multiplier));
                Assert.Equal("1", driver.Cell(5, ColumnIndex.Offset));
                Assert.Equal("10", driver.Cell(4, ColumnIndex.Multiplier));

                // A settings file cut short leaves the defaults.
                driver.Form.Close();
                // Overwrites the settings file in the working directory with truncated XML, so the
                // next open must fall back to the defaults.
                System.IO.File.WriteAllText("adcmonitor_settings.xml", "<UserEditableData><vref>5.5</vref");
                driver.Open();
                Assert.Equal("10", driver.Cell(5, ColumnIndex.Multiplier));
                Assert.Equal("0", driver.Cell(5, ColumnIndex.Offset));
            }
        }
    }
}
