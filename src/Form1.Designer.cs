using System.IO.Ports;

namespace adc_monitor_gui {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.comboBoxComList = new System.Windows.Forms.ComboBox();
            this.groupPort = new System.Windows.Forms.GroupBox();
            this.buttonRefreshPorts = new System.Windows.Forms.Button();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.textBoxVref = new System.Windows.Forms.TextBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.trackBarTimer = new System.Windows.Forms.TrackBar();
            this.checkBoxWrite = new System.Windows.Forms.CheckBox();
            this.textBoxResolution = new System.Windows.Forms.TextBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.labelVref = new System.Windows.Forms.Label();
            this.labelResolution = new System.Windows.Forms.Label();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Channel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdcVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Multiplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Accuracy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Voltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timerMeasure = new System.Windows.Forms.Timer(this.components);
            this.trackBarScale = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonNaviX_fwd = new System.Windows.Forms.Button();
            this.progressBarLoad = new System.Windows.Forms.ProgressBar();
            this.buttonNaviX_back = new System.Windows.Forms.Button();
            this.buttonCloseLog = new System.Windows.Forms.Button();
            this.buttonLoadLog = new System.Windows.Forms.Button();
            this.labelNaviX = new System.Windows.Forms.Label();
            this.trackBarNaviX = new System.Windows.Forms.TrackBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.trackBarYmin = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBarYmax = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarScale)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNaviX)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarYmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarYmax)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxComList
            // 
            this.comboBoxComList.FormattingEnabled = true;
            this.comboBoxComList.Location = new System.Drawing.Point(9, 26);
            this.comboBoxComList.Name = "comboBoxComList";
            this.comboBoxComList.Size = new System.Drawing.Size(69, 21);
            this.comboBoxComList.TabIndex = 4;
            this.toolTip1.SetToolTip(this.comboBoxComList, "COM-port name");
            // 
            // groupPort
            // 
            this.groupPort.BackColor = System.Drawing.SystemColors.Control;
            this.groupPort.Controls.Add(this.buttonRefreshPorts);
            this.groupPort.Controls.Add(this.labelPeriod);
            this.groupPort.Controls.Add(this.textBoxVref);
            this.groupPort.Controls.Add(this.buttonStop);
            this.groupPort.Controls.Add(this.buttonDisconnect);
            this.groupPort.Controls.Add(this.trackBarTimer);
            this.groupPort.Controls.Add(this.checkBoxWrite);
            this.groupPort.Controls.Add(this.textBoxResolution);
            this.groupPort.Controls.Add(this.buttonStart);
            this.groupPort.Controls.Add(this.labelVref);
            this.groupPort.Controls.Add(this.comboBoxComList);
            this.groupPort.Controls.Add(this.labelResolution);
            this.groupPort.Controls.Add(this.buttonConnect);
            this.groupPort.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupPort.Location = new System.Drawing.Point(12, 138);
            this.groupPort.Name = "groupPort";
            this.groupPort.Size = new System.Drawing.Size(171, 314);
            this.groupPort.TabIndex = 5;
            this.groupPort.TabStop = false;
            this.groupPort.Text = "Real time mode";
            // 
            // buttonRefreshPorts
            // 
            this.buttonRefreshPorts.BackgroundImage = global::adc_monitor_gui.Properties.Resources.button_refresh_32x32;
            this.buttonRefreshPorts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonRefreshPorts.Location = new System.Drawing.Point(86, 23);
            this.buttonRefreshPorts.Name = "buttonRefreshPorts";
            this.buttonRefreshPorts.Size = new System.Drawing.Size(25, 25);
            this.buttonRefreshPorts.TabIndex = 13;
            this.toolTip1.SetToolTip(this.buttonRefreshPorts, "Refresh list");
            this.buttonRefreshPorts.UseVisualStyleBackColor = true;
            this.buttonRefreshPorts.Click += new System.EventHandler(this.buttonRefreshPorts_Click);
            // 
            // labelPeriod
            // 
            this.labelPeriod.Location = new System.Drawing.Point(6, 224);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(159, 13);
            this.labelPeriod.TabIndex = 1;
            this.labelPeriod.Text = "Timer period = 0 ms";
            this.labelPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxVref
            // 
            this.textBoxVref.Location = new System.Drawing.Point(112, 132);
            this.textBoxVref.MaxLength = 5;
            this.textBoxVref.Name = "textBoxVref";
            this.textBoxVref.Size = new System.Drawing.Size(53, 20);
            this.textBoxVref.TabIndex = 12;
            this.textBoxVref.Text = "5,0";
            this.textBoxVref.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxVref.TextChanged += new System.EventHandler(this.textBoxVref_TextChanged);
            // 
            // buttonStop
            // 
            this.buttonStop.BackgroundImage = global::adc_monitor_gui.Properties.Resources.button_stop_inactive_32x32;
            this.buttonStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonStop.Enabled = false;
            this.buttonStop.Location = new System.Drawing.Point(140, 275);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(25, 25);
            this.buttonStop.TabIndex = 7;
            this.toolTip1.SetToolTip(this.buttonStop, "Stop timer");
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.EnabledChanged += new System.EventHandler(this.buttonStop_EnabledChanged);
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.BackgroundImage = global::adc_monitor_gui.Properties.Resources.button_disconnect_inactive_32x32;
            this.buttonDisconnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonDisconnect.Enabled = false;
            this.buttonDisconnect.Location = new System.Drawing.Point(140, 23);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(25, 25);
            this.buttonDisconnect.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonDisconnect, "Disconnect");
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.EnabledChanged += new System.EventHandler(this.buttonDisconnect_EnabledChanged);
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // trackBarTimer
            // 
            this.trackBarTimer.AutoSize = false;
            this.trackBarTimer.Location = new System.Drawing.Point(6, 240);
            this.trackBarTimer.Maximum = 20;
            this.trackBarTimer.Minimum = 1;
            this.trackBarTimer.Name = "trackBarTimer";
            this.trackBarTimer.Size = new System.Drawing.Size(159, 29);
            this.trackBarTimer.TabIndex = 8;
            this.toolTip1.SetToolTip(this.trackBarTimer, "Period scale");
            this.trackBarTimer.Value = 2;
            this.trackBarTimer.ValueChanged += new System.EventHandler(this.trackBarTimer_ValueChanged);
            // 
            // checkBoxWrite
            // 
            this.checkBoxWrite.AutoSize = true;
            this.checkBoxWrite.Location = new System.Drawing.Point(14, 284);
            this.checkBoxWrite.Name = "checkBoxWrite";
            this.checkBoxWrite.Size = new System.Drawing.Size(67, 17);
            this.checkBoxWrite.TabIndex = 2;
            this.checkBoxWrite.Text = "Write file";
            this.toolTip1.SetToolTip(this.checkBoxWrite, "Log file write");
            this.checkBoxWrite.UseVisualStyleBackColor = true;
            // 
            // textBoxResolution
            // 
            this.textBoxResolution.Location = new System.Drawing.Point(112, 106);
            this.textBoxResolution.MaxLength = 5;
            this.textBoxResolution.Name = "textBoxResolution";
            this.textBoxResolution.Size = new System.Drawing.Size(53, 20);
            this.textBoxResolution.TabIndex = 11;
            this.textBoxResolution.Text = "1024";
            this.textBoxResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxResolution.TextChanged += new System.EventHandler(this.textBoxResolution_TextChanged);
            // 
            // buttonStart
            // 
            this.buttonStart.BackgroundImage = global::adc_monitor_gui.Properties.Resources.button_start_inactive_32x32;
            this.buttonStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonStart.Enabled = false;
            this.buttonStart.Location = new System.Drawing.Point(113, 275);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(25, 25);
            this.buttonStart.TabIndex = 6;
            this.toolTip1.SetToolTip(this.buttonStart, "Start timer");
            this.buttonStart.UseMnemonic = false;
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.EnabledChanged += new System.EventHandler(this.buttonStart_EnabledChanged);
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // labelVref
            // 
            this.labelVref.AutoSize = true;
            this.labelVref.Location = new System.Drawing.Point(52, 135);
            this.labelVref.Name = "labelVref";
            this.labelVref.Size = new System.Drawing.Size(54, 13);
            this.labelVref.TabIndex = 10;
            this.labelVref.Text = "ADC Vref:";
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Location = new System.Drawing.Point(26, 109);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(80, 13);
            this.labelResolution.TabIndex = 0;
            this.labelResolution.Text = "ADC resolution:";
            // 
            // buttonConnect
            // 
            this.buttonConnect.BackgroundImage = global::adc_monitor_gui.Properties.Resources.button_start_connect_32x32;
            this.buttonConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonConnect.Location = new System.Drawing.Point(113, 23);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(25, 25);
            this.buttonConnect.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonConnect, "Connect");
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.EnabledChanged += new System.EventHandler(this.buttonConnect_EnabledChanged);
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.SpringGreen;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Channel,
            this.AdcValue,
            this.AdcVoltage,
            this.Multiplier,
            this.Offset,
            this.Range,
            this.Accuracy,
            this.Voltage});
            this.dataGridView1.Location = new System.Drawing.Point(203, 488);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 17;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(679, 161);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Channel
            // 
            this.Channel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Channel.HeaderText = "Channel";
            this.Channel.MaxInputLength = 10;
            this.Channel.Name = "Channel";
            this.Channel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Channel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AdcValue
            // 
            this.AdcValue.HeaderText = "ADC Value";
            this.AdcValue.MaxInputLength = 20;
            this.AdcValue.Name = "AdcValue";
            this.AdcValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AdcValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AdcVoltage
            // 
            this.AdcVoltage.HeaderText = "ADC Voltage";
            this.AdcVoltage.MaxInputLength = 20;
            this.AdcVoltage.Name = "AdcVoltage";
            this.AdcVoltage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AdcVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Multiplier
            // 
            this.Multiplier.HeaderText = "Multiplier";
            this.Multiplier.MaxInputLength = 10;
            this.Multiplier.Name = "Multiplier";
            this.Multiplier.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Multiplier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Multiplier.Width = 70;
            // 
            // Offset
            // 
            this.Offset.HeaderText = "Offset";
            this.Offset.MaxInputLength = 10;
            this.Offset.Name = "Offset";
            this.Offset.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Offset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Offset.Width = 70;
            // 
            // Range
            // 
            this.Range.HeaderText = "Range";
            this.Range.MaxInputLength = 20;
            this.Range.Name = "Range";
            this.Range.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Range.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Range.Width = 70;
            // 
            // Accuracy
            // 
            this.Accuracy.HeaderText = "Accuracy";
            this.Accuracy.MaxInputLength = 20;
            this.Accuracy.Name = "Accuracy";
            this.Accuracy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Accuracy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Accuracy.Width = 70;
            // 
            // Voltage
            // 
            this.Voltage.HeaderText = "Voltage";
            this.Voltage.MaxInputLength = 20;
            this.Voltage.Name = "Voltage";
            this.Voltage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Voltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Voltage.Width = 70;
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.SystemColors.Control;
            this.chart1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.Interval = 10;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Angle = -90;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea1.AxisX.LabelStyle.Format = "N3";
            chartArea1.AxisX.LineWidth = 2;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.ScrollBar.Enabled = false;
            chartArea1.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea1.AxisX.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            chartArea1.AxisX.Title = "Time";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY.Interval = 10;
            chartArea1.AxisY.LineWidth = 2;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Maximum = 50;
            chartArea1.AxisY.Minimum = 0;
            chartArea1.AxisY.MinorGrid.Enabled = true;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.Title = "Voltage (V)";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            chartArea1.BackColor = System.Drawing.Color.AliceBlue;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.BorderWidth = 2;
            chartArea1.CursorX.LineWidth = 2;
            chartArea1.CursorX.Position = 5D;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 75F;
            chartArea1.InnerPlotPosition.Width = 90F;
            chartArea1.InnerPlotPosition.X = 10F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 94F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 3F;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.SystemColors.Control;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(189, 3);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.CustomProperties = "IsXAxisQuantitative=False";
            series1.Legend = "Legend1";
            series1.Name = "ADC0";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.CustomProperties = "IsXAxisQuantitative=False";
            series2.Legend = "Legend1";
            series2.Name = "ADC1";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.CustomProperties = "IsXAxisQuantitative=False";
            series3.Legend = "Legend1";
            series3.Name = "ADC2";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.CustomProperties = "IsXAxisQuantitative=False";
            series4.Legend = "Legend1";
            series4.Name = "ADC3";
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series4.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.CustomProperties = "IsXAxisQuantitative=False";
            series5.Legend = "Legend1";
            series5.Name = "ADC4";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.CustomProperties = "IsXAxisQuantitative=False";
            series6.Legend = "Legend1";
            series6.Name = "ADC5";
            series6.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series6.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.CustomProperties = "IsXAxisQuantitative=False";
            series7.Legend = "Legend1";
            series7.Name = "ADC6";
            series7.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series7.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.CustomProperties = "IsXAxisQuantitative=False";
            series8.Legend = "Legend1";
            series8.Name = "ADC7";
            series8.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series8.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Series.Add(series6);
            this.chart1.Series.Add(series7);
            this.chart1.Series.Add(series8);
            this.chart1.Size = new System.Drawing.Size(704, 479);
            this.chart1.TabIndex = 11;
            this.chart1.Text = "chart1";
            // 
            // timerMeasure
            // 
            this.timerMeasure.Tick += new System.EventHandler(this.timerMeasure_Tick);
            // 
            // trackBarScale
            // 
            this.trackBarScale.AutoSize = false;
            this.trackBarScale.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarScale.Location = new System.Drawing.Point(6, 41);
            this.trackBarScale.Maximum = 1000;
            this.trackBarScale.Minimum = 10;
            this.trackBarScale.Name = "trackBarScale";
            this.trackBarScale.Size = new System.Drawing.Size(159, 29);
            this.trackBarScale.TabIndex = 12;
            this.trackBarScale.TickFrequency = 100;
            this.trackBarScale.Value = 60;
            this.trackBarScale.ValueChanged += new System.EventHandler(this.trackBarScale_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Time axis length";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.buttonNaviX_fwd);
            this.groupBox1.Controls.Add(this.progressBarLoad);
            this.groupBox1.Controls.Add(this.buttonNaviX_back);
            this.groupBox1.Controls.Add(this.buttonCloseLog);
            this.groupBox1.Controls.Add(this.buttonLoadLog);
            this.groupBox1.Controls.Add(this.labelNaviX);
            this.groupBox1.Controls.Add(this.trackBarNaviX);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(171, 120);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File read mode";
            // 
            // buttonNaviX_fwd
            // 
            this.buttonNaviX_fwd.Enabled = false;
            this.buttonNaviX_fwd.Location = new System.Drawing.Point(141, 87);
            this.buttonNaviX_fwd.Name = "buttonNaviX_fwd";
            this.buttonNaviX_fwd.Size = new System.Drawing.Size(24, 22);
            this.buttonNaviX_fwd.TabIndex = 24;
            this.buttonNaviX_fwd.Text = ">";
            this.toolTip1.SetToolTip(this.buttonNaviX_fwd, "Tick forward");
            this.buttonNaviX_fwd.UseVisualStyleBackColor = true;
            this.buttonNaviX_fwd.Click += new System.EventHandler(this.buttonNaviX_fwd_Click);
            // 
            // progressBarLoad
            // 
            this.progressBarLoad.Location = new System.Drawing.Point(9, 40);
            this.progressBarLoad.Name = "progressBarLoad";
            this.progressBarLoad.Size = new System.Drawing.Size(95, 10);
            this.progressBarLoad.TabIndex = 23;
            this.progressBarLoad.Visible = false;
            // 
            // buttonNaviX_back
            // 
            this.buttonNaviX_back.Enabled = false;
            this.buttonNaviX_back.Location = new System.Drawing.Point(9, 87);
            this.buttonNaviX_back.Name = "buttonNaviX_back";
            this.buttonNaviX_back.Size = new System.Drawing.Size(24, 22);
            this.buttonNaviX_back.TabIndex = 23;
            this.buttonNaviX_back.Text = "<";
            this.toolTip1.SetToolTip(this.buttonNaviX_back, "Tick back");
            this.buttonNaviX_back.UseVisualStyleBackColor = true;
            this.buttonNaviX_back.Click += new System.EventHandler(this.buttonNaviX_back_Click);
            // 
            // buttonCloseLog
            // 
            this.buttonCloseLog.BackgroundImage = global::adc_monitor_gui.Properties.Resources.buttons_file_close_inactive_32x32;
            this.buttonCloseLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonCloseLog.Enabled = false;
            this.buttonCloseLog.Location = new System.Drawing.Point(140, 25);
            this.buttonCloseLog.Name = "buttonCloseLog";
            this.buttonCloseLog.Size = new System.Drawing.Size(25, 25);
            this.buttonCloseLog.TabIndex = 10;
            this.toolTip1.SetToolTip(this.buttonCloseLog, "Close log file");
            this.buttonCloseLog.UseVisualStyleBackColor = true;
            this.buttonCloseLog.EnabledChanged += new System.EventHandler(this.buttonCloseLog_EnabledChanged);
            this.buttonCloseLog.Click += new System.EventHandler(this.buttonCloseLog_Click);
            // 
            // buttonLoadLog
            // 
            this.buttonLoadLog.BackgroundImage = global::adc_monitor_gui.Properties.Resources.button_file_play_32x32;
            this.buttonLoadLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonLoadLog.Location = new System.Drawing.Point(113, 25);
            this.buttonLoadLog.Name = "buttonLoadLog";
            this.buttonLoadLog.Size = new System.Drawing.Size(25, 25);
            this.buttonLoadLog.TabIndex = 9;
            this.toolTip1.SetToolTip(this.buttonLoadLog, "Open log file");
            this.buttonLoadLog.UseVisualStyleBackColor = true;
            this.buttonLoadLog.EnabledChanged += new System.EventHandler(this.buttonLoadLog_EnabledChanged);
            this.buttonLoadLog.Click += new System.EventHandler(this.buttonLoadLog_Click);
            // 
            // labelNaviX
            // 
            this.labelNaviX.Enabled = false;
            this.labelNaviX.Location = new System.Drawing.Point(34, 82);
            this.labelNaviX.Name = "labelNaviX";
            this.labelNaviX.Size = new System.Drawing.Size(105, 30);
            this.labelNaviX.TabIndex = 22;
            this.labelNaviX.Text = "0";
            this.labelNaviX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarNaviX
            // 
            this.trackBarNaviX.AutoSize = false;
            this.trackBarNaviX.Enabled = false;
            this.trackBarNaviX.Location = new System.Drawing.Point(9, 56);
            this.trackBarNaviX.Name = "trackBarNaviX";
            this.trackBarNaviX.Size = new System.Drawing.Size(156, 26);
            this.trackBarNaviX.TabIndex = 21;
            this.trackBarNaviX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip1.SetToolTip(this.trackBarNaviX, "Log file navigation");
            this.trackBarNaviX.ValueChanged += new System.EventHandler(this.trackBarNaviX_ValueChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.bin";
            this.openFileDialog1.FileName = "adcmon_logfile";
            this.openFileDialog1.Filter = "Binary files|*.bin|All files|*.*";
            this.openFileDialog1.ShowReadOnly = true;
            this.openFileDialog1.Title = "Open log file";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "*.bin";
            this.saveFileDialog1.FileName = "adcmon_logfile";
            this.saveFileDialog1.Filter = "Binary files|*.bin|All files|*.*";
            this.saveFileDialog1.Title = "Save log file";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.trackBarYmin);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.trackBarYmax);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.trackBarScale);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 458);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(171, 191);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Graph";
            // 
            // trackBarYmin
            // 
            this.trackBarYmin.AutoSize = false;
            this.trackBarYmin.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarYmin.Location = new System.Drawing.Point(6, 149);
            this.trackBarYmin.Name = "trackBarYmin";
            this.trackBarYmin.Size = new System.Drawing.Size(159, 29);
            this.trackBarYmin.TabIndex = 16;
            this.trackBarYmin.ValueChanged += new System.EventHandler(this.trackBarYmin_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(159, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Voltage axis min";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarYmax
            // 
            this.trackBarYmax.AutoSize = false;
            this.trackBarYmax.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarYmax.Location = new System.Drawing.Point(6, 95);
            this.trackBarYmax.Name = "trackBarYmax";
            this.trackBarYmax.Size = new System.Drawing.Size(159, 29);
            this.trackBarYmax.TabIndex = 14;
            this.trackBarYmax.Value = 5;
            this.trackBarYmax.ValueChanged += new System.EventHandler(this.trackBarYmax_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Voltage axis max";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(894, 661);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ADC Monitor v1.3 (by Jane Roe / tools.example 2022)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.groupPort.ResumeLayout(false);
            this.groupPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarScale)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNaviX)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarYmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarYmax)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.ComboBox comboBoxComList;
        private System.Windows.Forms.GroupBox groupPort;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.TextBox textBoxVref;
        private System.Windows.Forms.TextBox textBoxResolution;
        private System.Windows.Forms.Label labelVref;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Timer timerMeasure;
        private System.Windows.Forms.TrackBar trackBarScale;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBarTimer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonLoadLog;
        private System.Windows.Forms.CheckBox checkBoxWrite;
        private System.Windows.Forms.TrackBar trackBarNaviX;
        private System.Windows.Forms.Label labelNaviX;
        private System.Windows.Forms.Button buttonCloseLog;
        private System.Windows.Forms.ProgressBar progressBarLoad;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonNaviX_fwd;
        private System.Windows.Forms.Button buttonNaviX_back;
        private System.Windows.Forms.TrackBar trackBarYmin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar trackBarYmax;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonRefreshPorts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Channel;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdcValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdcVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Multiplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn Offset;
        private System.Windows.Forms.DataGridViewTextBoxColumn Range;
        private System.Windows.Forms.DataGridViewTextBoxColumn Accuracy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Voltage;
    }
}
