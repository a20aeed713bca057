/*
 * Gives eight ordered names, Channel=0 through Voltage=7, for indexing columns by position.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using adc_monitor_gui.Properties;
using adc_monitor_gui.Log;

namespace adc_monitor_gui
{
    enum ColumnIndex { Channel, AdcValue, AdcVoltage, Multiplier, Offset, Range, Accuracy, Voltage }
}
