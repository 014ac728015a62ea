/*
 * Lays out calibration and manufacturing tab controls, sets their numeric limits and wires their
 * event handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

using Jalvivex.A5.Driver;
using NLog;

namespace Jalvivex.A5.Utility
{
    public partial class JalvivexUtility : Form
    {
        
        /// <summary>
        /// In each decimal int array, the last element holds scale and sign: {1,0,0,65536} is 0.1
        /// and {20,0,0,-2147483648} is -20.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalvivexUtility));
            this.lblTOffsetDesc.Text = "Calibrates offset to match \r\nthe specified measured temp.";
            // 
            // cmdAdjChillerTemp
            // 
            this.cmdAdjChillerTemp.Location = new System.Drawing.Point(198, 15);
            this.cmdAdjChillerTemp.Name = "cmdAdjChillerTemp";
            this.cmdAdjChillerTemp.Size = new System.Drawing.Size(75, 36);
            this.cmdAdjChillerTemp.TabIndex = 13;
            this.cmdAdjChillerTemp.Text = "Adj Chiller Temp Offset";
            this.cmdAdjChillerTemp.UseVisualStyleBackColor = true;
            this.cmdAdjChillerTemp.Click += new System.EventHandler(this.cmdAdjChillerTemp_Click);
            // 
            // cmdAdjNozzleTemp
            // 
            this.cmdAdjNozzleTemp.Location = new System.Drawing.Point(198, 57);
            this.cmdAdjNozzleTemp.Name = "cmdAdjNozzleTemp";
            this.cmdAdjNozzleTemp.Size = new System.Drawing.Size(75, 36);
            this.cmdAdjNozzleTemp.TabIndex = 12;
            this.cmdAdjNozzleTemp.Text = "Adj Nozzle Temp Offset";
            this.cmdAdjNozzleTemp.UseVisualStyleBackColor = true;
            this.cmdAdjNozzleTemp.Click += new System.EventHandler(this.cmdAdjNozzleTemp_Click);
            // 
            // lblOffset2
            // 
            this.lblOffset2.AutoSize = true;
            this.lblOffset2.Location = new System.Drawing.Point(150, 69);
            this.lblOffset2.Name = "lblOffset2";
            this.lblOffset2.Size = new System.Drawing.Size(18, 13);
            this.lblOffset2.TabIndex = 5;
            this.lblOffset2.Text = "°C";
            // 
            // nMeasuredTemp
            // 
            this.nMeasuredTemp.DecimalPlaces = 1;
            this.nMeasuredTemp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nMeasuredTemp.Location = new System.Drawing.Point(96, 67);
            this.nMeasuredTemp.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nMeasuredTemp.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.nMeasuredTemp.Name = "nMeasuredTemp";
            this.nMeasuredTemp.Size = new System.Drawing.Size(48, 20);
            this.nMeasuredTemp.TabIndex = 4;
            this.nMeasuredTemp.Value = new decimal(new int[] {
            22,
            0,
            0,
            0});
            // 
            // lblOffset1
            // 
            this.lblOffset1.AutoSize = true;
            this.lblOffset1.Location = new System.Drawing.Point(6, 69);
            this.lblOffset1.Name = "lblOffset1";
            this.lblOffset1.Size = new System.Drawing.Size(84, 13);
            this.lblOffset1.TabIndex = 3;
            this.lblOffset1.Text = "Measured Temp";
            // 
            // tabPageNISTCalibration
            // 
            this.tabPageNISTCalibration.Controls.Add(this.cmdFlashSaveNIST);
            this.tabPageNISTCalibration.Controls.Add(this.labelNoExtSensor);
            this.tabPageNISTCalibration.Controls.Add(this.labelNISTTitle2);
            this.tabPageNISTCalibration.Controls.Add(this.groupBoxNISTPresStability);
            this.tabPageNISTCalibration.Controls.Add(this.groupBoxNISTPressureSpan);
            this.tabPageNISTCalibration.Controls.Add(this.groupBoxNISTPressureOffset);
            this.tabPageNISTCalibration.Controls.Add(this.groupBoxNISTTempCal);
            this.tabPageNISTCalibration.Controls.Add(this.labelNISTCalibrationTitle);
            this.tabPageNISTCalibration.Location = new System.Drawing.Point(4, 22);
            this.tabPageNISTCalibration.Name = "tabPageNISTCalibration";
            this.tabPageNISTCalibration.Size = new System.Drawing.Size(826, 453);
            this.tabPageNISTCalibration.TabIndex = 14;
            this.tabPageNISTCalibration.Text = "NIST Calibration";
            this.tabPageNISTCalibration.UseVisualStyleBackColor = true;
            // 
            // cmdFlashSaveNIST
            // 
            this.cmdFlashSaveNIST.Location = new System.Drawing.Point(691, 408);
            this.cmdFlashSaveNIST.Name = "cmdFlashSaveNIST";
            this.cmdFlashSaveNIST.Size = new System.Drawing.Size(103, 36);
            this.cmdFlashSaveNIST.TabIndex = 15;
            this.cmdFlashSaveNIST.Text = "Save Calibration to Flash";
            this.cmdFlashSaveNIST.UseVisualStyleBackColor = true;
            this.cmdFlashSaveNIST.Click += new System.EventHandler(this.SaveFactoryConfig_Click);
            // 
            // labelNoExtSensor
            // 
            this.labelNoExtSensor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNoExtSensor.AutoSize = true;
            this.labelNoExtSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoExtSensor.ForeColor = System.Drawing.Color.Red;
            this.labelNoExtSensor.Location = new System.Drawing.Point(104, 43);
            this.labelNoExtSensor.Name = "labelNoExtSensor";
            this.labelNoExtSensor.Size = new System.Drawing.Size(617, 20);
            this.labelNoExtSensor.TabIndex = 14;
            this.labelNoExtSensor.Text = "The NIST Traceable Reference Standard Pressure Sensor is not connected.";
            this.labelNoExtSensor.Visible = false;
            // 
            // labelNISTTitle2
            // 
            this.labelNISTTitle2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNISTTitle2.Location = new System.Drawing.Point(7, 26);
            this.labelNISTTitle2.Name = "labelNISTTitle2";
            this.labelNISTTitle2.Size = new System.Drawing.Size(809, 17);
            this.labelNISTTitle2.TabIndex = 13;
            this.labelNISTTitle2.Text = "The pressure sensor must be attached to the 9-pin male connector at the back of t" +
                "he instrument.";
            this.labelNISTTitle2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBoxNISTPresStability
            // 
            this.groupBoxNISTPresStability.Controls.Add(this.labelNISTPresStabTitle);
            this.groupBoxNISTPresStability.Controls.Add(this.numericUpDownNISTStabTime);
            this.groupBoxNISTPresStability.Controls.Add(this.labelNISTStabLabel2);
            this.groupBoxNISTPresStability.Controls.Add(this.numericUpDownNISTStabPr);
            this.groupBoxNISTPresStability.Controls.Add(this.labelNISTStabLabel1);
            this.groupBoxNISTPresStability.Location = new System.Drawing.Point(456, 74);
            this.groupBoxNISTPresStability.Name = "groupBoxNISTPresStability";
            this.groupBoxNISTPresStability.Size = new System.Drawing.Size(338, 138);
            this.groupBoxNISTPresStability.TabIndex = 12;
            this.groupBoxNISTPresStability.TabStop = false;
            this.groupBoxNISTPresStability.Text = "2) Pressure Stabilization Values";
            // 
            // labelNISTPresStabTitle
            // 
            this.labelNISTPresStabTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNISTPresStabTitle.Location = new System.Drawing.Point(9, 20);
            this.labelNISTPresStabTitle.Name = "labelNISTPresStabTitle";
            this.labelNISTPresStabTitle.Size = new System.Drawing.Size(323, 44);
            this.labelNISTPresStabTitle.TabIndex = 9;
            this.labelNISTPresStabTitle.Text = "Adjust the time and maximum rate of change for pressure to stabilize before takin" +
                "g measurements. The default values are appropriate for most cases.";
            // 
            // numericUpDownNISTStabTime
            // 
            this.numericUpDownNISTStabTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownNISTStabTime.Location = new System.Drawing.Point(183, 101);
            this.numericUpDownNISTStabTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownNISTStabTime.Name = "numericUpDownNISTStabTime";
            this.numericUpDownNISTStabTime.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownNISTStabTime.TabIndex = 8;
            this.numericUpDownNISTStabTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelNISTStabLabel2
            // 
            this.labelNISTStabLabel2.AutoSize = true;
            this.labelNISTStabLabel2.Location = new System.Drawing.Point(40, 102);
            this.labelNISTStabLabel2.Name = "labelNISTStabLabel2";
            this.labelNISTStabLabel2.Size = new System.Drawing.Size(137, 13);
            this.labelNISTStabLabel2.TabIndex = 7;
            this.labelNISTStabLabel2.Text = "Max Stabilization Time (min)";
            // 
            // numericUpDownNISTStabPr
            // 
            this.numericUpDownNISTStabPr.DecimalPlaces = 2;
            this.numericUpDownNISTStabPr.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownNISTStabPr.Location = new System.Drawing.Point(183, 67);
            this.numericUpDownNISTStabPr.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNISTStabPr.Name = "numericUpDownNISTStabPr";
            this.numericUpDownNISTStabPr.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownNISTStabPr.TabIndex = 6;
            this.numericUpDownNISTStabPr.Value = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            // 
            // labelNISTStabLabel1
            // 
            this.labelNISTStabLabel1.AutoSize = true;
            this.labelNISTStabLabel1.Location = new System.Drawing.Point(65, 69);
            this.labelNISTStabLabel1.Name = "labelNISTStabLabel1";
            this.labelNISTStabLabel1.Size = new System.Drawing.Size(112, 13);
            this.labelNISTStabLabel1.TabIndex = 5;
            this.labelNISTStabLabel1.Text = "Stability Limit (bar/min)";
            // 
            // groupBoxNISTPressureSpan
            // 
            this.groupBoxNISTPressureSpan.Controls.Add(this.labelNISTBar2);
            this.groupBoxNISTPressureSpan.Controls.Add(this.labelNISTBar1);
            this.groupBoxNISTPressureSpan.Controls.Add(this.buttonNISTCalPresSpans);
            this.groupBoxNISTPressureSpan.Controls.Add(this.numericUpDownNISTDecayTo);
            this.groupBoxNISTPressureSpan.Controls.Add(this.labelNISTDecayTo);
            this.groupBoxNISTPressureSpan.Controls.Add(this.numericUpDownNISTPumpTo);
            this.groupBoxNISTPressureSpan.Controls.Add(this.labelNISTPumpTo);
            this.groupBoxNISTPressureSpan.Controls.Add(this.labelNISTSpanTitle);
            this.groupBoxNISTPressureSpan.Location = new System.Drawing.Point(457, 218);
            this.groupBoxNISTPressureSpan.Name = "groupBoxNISTPressureSpan";
            this.groupBoxNISTPressureSpan.Size = new System.Drawing.Size(337, 184);
            this.groupBoxNISTPressureSpan.TabIndex = 3;
            this.groupBoxNISTPressureSpan.TabStop = false;
            this.groupBoxNISTPressureSpan.Text = "4)  Pressure Spans";
            // 
            // labelNISTBar2
            // 
            this.labelNISTBar2.AutoSize = true;
            this.labelNISTBar2.Location = new System.Drawing.Point(147, 151);
            this.labelNISTBar2.Name = "labelNISTBar2";
            this.labelNISTBar2.Size = new System.Drawing.Size(22, 13);
            this.labelNISTBar2.TabIndex = 17;
            this.labelNISTBar2.Text = "bar";
            // 
            // labelNISTBar1
            // 
            this.labelNISTBar1.AutoSize = true;
            this.labelNISTBar1.Location = new System.Drawing.Point(147, 113);
            this.labelNISTBar1.Name = "labelNISTBar1";
            this.labelNISTBar1.Size = new System.Drawing.Size(22, 13);
            this.labelNISTBar1.TabIndex = 16;
            this.labelNISTBar1.Text = "bar";
            // 
            // buttonNISTCalPresSpans
            // 
            this.buttonNISTCalPresSpans.Location = new System.Drawing.Point(210, 112);
            this.buttonNISTCalPresSpans.Name = "buttonNISTCalPresSpans";
            this.buttonNISTCalPresSpans.Size = new System.Drawing.Size(109, 59);
            this.buttonNISTCalPresSpans.TabIndex = 15;
            this.buttonNISTCalPresSpans.Text = "Calibrate All Pressure Spans";
            this.buttonNISTCalPresSpans.UseVisualStyleBackColor = true;
            this.buttonNISTCalPresSpans.Click += new System.EventHandler(this.buttonNISTCalPresSpans_Click);
            // 
            // numericUpDownNISTDecayTo
            // 
            this.numericUpDownNISTDecayTo.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownNISTDecayTo.Location = new System.Drawing.Point(73, 147);
            this.numericUpDownNISTDecayTo.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.numericUpDownNISTDecayTo.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownNISTDecayTo.Name = "numericUpDownNISTDecayTo";
            this.numericUpDownNISTDecayTo.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownNISTDecayTo.TabIndex = 14;
            this.numericUpDownNISTDecayTo.Value = new decimal(new int[] {
            270,
            0,
            0,
            0});
            // 
            // labelNISTDecayTo
            // 
            this.labelNISTDecayTo.AutoSize = true;
            this.labelNISTDecayTo.Location = new System.Drawing.Point(13, 149);
            this.labelNISTDecayTo.Name = "labelNISTDecayTo";
            this.labelNISTDecayTo.Size = new System.Drawing.Size(54, 13);
            this.labelNISTDecayTo.TabIndex = 13;
            this.labelNISTDecayTo.Text = "Decay To";
            // 
            // numericUpDownNISTPumpTo
            // 
            this.numericUpDownNISTPumpTo.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownNISTPumpTo.Location = new System.Drawing.Point(73, 111);
            this.numericUpDownNISTPumpTo.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownNISTPumpTo.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownNISTPumpTo.Name = "numericUpDownNISTPumpTo";
            this.numericUpDownNISTPumpTo.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownNISTPumpTo.TabIndex = 12;
            this.numericUpDownNISTPumpTo.Value = new decimal(new int[] {
            275,
            0,
            0,
            0});
            // 
            // labelNISTPumpTo
            // 
            this.labelNISTPumpTo.AutoSize = true;
            this.labelNISTPumpTo.Location = new System.Drawing.Point(17, 113);
            this.labelNISTPumpTo.Name = "labelNISTPumpTo";
            this.labelNISTPumpTo.Size = new System.Drawing.Size(50, 13);
            this.labelNISTPumpTo.TabIndex = 11;
            this.labelNISTPumpTo.Text = "Pump To";
            // 
            // labelNISTSpanTitle
            // 
            this.labelNISTSpanTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNISTSpanTitle.Location = new System.Drawing.Point(6, 20);
            this.labelNISTSpanTitle.Name = "labelNISTSpanTitle";
            this.labelNISTSpanTitle.Size = new System.Drawing.Size(325, 97);
            this.labelNISTSpanTitle.TabIndex = 10;
            this.labelNISTSpanTitle.Text = resources.GetString("labelNISTSpanTitle.Text");
            // 
            // groupBoxNISTPressureOffset
            // 
            this.groupBoxNISTPressureOffset.Controls.Add(this.buttonNISTCalPressureOffsets);
            this.groupBoxNISTPressureOffset.Controls.Add(this.labelNISTPressureOffsetTitle);
            this.groupBoxNISTPressureOffset.Location = new System.Drawing.Point(25, 218);
            this.groupBoxNISTPressureOffset.Name = "groupBoxNISTPressureOffset";
            this.groupBoxNISTPressureOffset.Size = new System.Drawing.Size(394, 187);
            this.groupBoxNISTPressureOffset.TabIndex = 2;
            this.groupBoxNISTPressureOffset.TabStop = false;
            this.groupBoxNISTPressureOffset.Text = "3)  Pressure Offsets";
            // 
            // buttonNISTCalPressureOffsets
            // 
            this.buttonNISTCalPressureOffsets.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.buttonNISTCalPressureOffsets.Location = new System.Drawing.Point(122, 116);
            this.buttonNISTCalPressureOffsets.Name = "buttonNISTCalPressureOffsets";
            this.buttonNISTCalPressureOffsets.Size = new System.Drawing.Size(160, 51);
            this.buttonNISTCalPressureOffsets.TabIndex = 13;
            this.buttonNISTCalPressureOffsets.Text = "Calibrate All Pressure Offsets";
            this.buttonNISTCalPressureOffsets.UseVisualStyleBackColor = true;
            this.buttonNISTCalPressureOffsets.Click += new System.EventHandler(this.buttonNISTCalPressureOffsets_Click);
            // 
            // labelNISTPressureOffsetTitle
            // 
            this.labelNISTPressureOffsetTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNISTPressureOffsetTitle.Location = new System.Drawing.Point(6, 20);
            this.labelNISTPressureOffsetTitle.Name = "labelNISTPressureOffsetTitle";
            this.labelNISTPressureOffsetTitle.Size = new System.Drawing.Size(388, 79);
            this.labelNISTPressureOffsetTitle.TabIndex = 12;
            this.labelNISTPressureOffsetTitle.Text = resources.GetString("labelNISTPressureOffsetTitle.Text");
            // 
            // groupBoxNISTTempCal
            // 
            this.groupBoxNISTTempCal.Controls.Add(this.buttonNISTCalBPR);
            this.groupBoxNISTTempCal.Controls.Add(this.buttonNISTCalChiller);
            this.groupBoxNISTTempCal.Controls.Add(this.labelNISTCalCal);
            this.groupBoxNISTTempCal.Controls.Add(this.numericUpDownNISTTemp);
            this.groupBoxNISTTempCal.Controls.Add(this.labelNISTtemp);
            this.groupBoxNISTTempCal.Controls.Add(this.labelNISTTempCalTitle);
            this.groupBoxNISTTempCal.Location = new System.Drawing.Point(25, 74);
            this.groupBoxNISTTempCal.Name = "groupBoxNISTTempCal";
            this.groupBoxNISTTempCal.Size = new System.Drawing.Size(394, 138);
            this.groupBoxNISTTempCal.TabIndex = 1;
            this.groupBoxNISTTempCal.TabStop = false;
            this.groupBoxNISTTempCal.Text = "1)  Temerature Offsets";
            // 
            // buttonNISTCalBPR
            // 
            this.buttonNISTCalBPR.Location = new System.Drawing.Point(191, 88);
            this.buttonNISTCalBPR.Name = "buttonNISTCalBPR";
            this.buttonNISTCalBPR.Size = new System.Drawing.Size(75, 36);
            this.buttonNISTCalBPR.TabIndex = 9;
            this.buttonNISTCalBPR.Text = "BPR";
            this.buttonNISTCalBPR.UseVisualStyleBackColor = true;
            this.buttonNISTCalBPR.Click += new System.EventHandler(this.buttonNISTCalBPR_Click);
            // 
            // buttonNISTCalChiller
            // 
            this.buttonNISTCalChiller.Location = new System.Drawing.Point(110, 87);
            this.buttonNISTCalChiller.Name = "buttonNISTCalChiller";
            this.buttonNISTCalChiller.Size = new System.Drawing.Size(75, 37);
            this.buttonNISTCalChiller.TabIndex = 8;
            this.buttonNISTCalChiller.Text = "Chiller";
            this.buttonNISTCalChiller.UseVisualStyleBackColor = true;
            this.buttonNISTCalChiller.Click += new System.EventHandler(this.buttonNISTCalChiller_Click);
            // 
            // labelNISTCalCal
            // 
            this.labelNISTCalCal.AutoSize = true;
            this.labelNISTCalCal.Location = new System.Drawing.Point(56, 97);
            this.labelNISTCalCal.Name = "labelNISTCalCal";
            this.labelNISTCalCal.Size = new System.Drawing.Size(48, 13);
            this.labelNISTCalCal.TabIndex = 7;
            this.labelNISTCalCal.Text = "Calibrate";
            // 
            // numericUpDownNISTTemp
            // 
            this.numericUpDownNISTTemp.DecimalPlaces = 1;
            this.numericUpDownNISTTemp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownNISTTemp.Location = new System.Drawing.Point(110, 57);
            this.numericUpDownNISTTemp.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDownNISTTemp.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numericUpDownNISTTemp.Name = "numericUpDownNISTTemp";
            this.numericUpDownNISTTemp.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownNISTTemp.TabIndex = 6;
            this.numericUpDownNISTTemp.Value = new decimal(new int[] {
            22,
            0,
            0,
            0});
            // 
            // labelNISTtemp
            // 
            this.labelNISTtemp.AutoSize = true;
            this.labelNISTtemp.Location = new System.Drawing.Point(20, 59);
            this.labelNISTtemp.Name = "labelNISTtemp";
            this.labelNISTtemp.Size = new System.Drawing.Size(84, 13);
            this.labelNISTtemp.TabIndex = 5;
            this.labelNISTtemp.Text = "Measured Temp";
            this.labelNISTtemp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelNISTTempCalTitle
            // 
            this.labelNISTTempCalTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNISTTempCalTitle.Location = new System.Drawing.Point(6, 20);
            this.labelNISTTempCalTitle.Name = "labelNISTTempCalTitle";
            this.labelNISTTempCalTitle.Size = new System.Drawing.Size(382, 36);
            this.labelNISTTempCalTitle.TabIndex = 0;
            this.labelNISTTempCalTitle.Text = "Adjust control to measured ambient temperature then calibrate instrument sensors" +
                ".";
            // 
            // labelNISTCalibrationTitle
            // 
            this.labelNISTCalibrationTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelNISTCalibrationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNISTCalibrationTitle.Location = new System.Drawing.Point(10, 2);
            this.labelNISTCalibrationTitle.Name = "labelNISTCalibrationTitle";
            this.labelNISTCalibrationTitle.Size = new System.Drawing.Size(806, 29);
            this.labelNISTCalibrationTitle.TabIndex = 0;
            this.labelNISTCalibrationTitle.Text = "Use NIST Tracable External Pressure and Temperature Sensors to Calibrate Instrum" +
                "ent Sensors";
            // 
            // tabPageRefCalibration
            // 
            this.tabPageRefCalibration.Controls.Add(this.cmdFlashSaveRef);
            this.tabPageRefCalibration.Controls.Add(this.groupBoxRefCal5);
            this.tabPageRefCalibration.Controls.Add(this.groupBoxRefCal1);
            this.tabPageRefCalibration.Controls.Add(this.groupBoxRefCal4);
            this.tabPageRefCalibration.Controls.Add(this.groupBoxRefCal3);
            this.tabPageRefCalibration.Controls.Add(this.groupBoxRefCal2);
            this.tabPageRefCalibration.Controls.Add(this.labelRefCalTitle2);
            this.tabPageRefCalibration.Controls.Add(this.labelRefCalTitle1);
            this.tabPageRefCalibration.Location = new System.Drawing.Point(4, 22);
            this.tabPageRefCalibration.Name = "tabPageRefCalibration";
            this.tabPageRefCalibration.Size = new System.Drawing.Size(826, 453);
            this.tabPageRefCalibration.TabIndex = 15;
            this.tabPageRefCalibration.Text = "Ref. Calibration";
            this.tabPageRefCalibration.UseVisualStyleBackColor = true;
            this.tabPageRefCalibration.Enter += new System.EventHandler(this.tabPageRefCalibration_Enter);
            // 
            // cmdFlashSaveRef
            // 
            this.cmdFlashSaveRef.Location = new System.Drawing.Point(693, 391);
            this.cmdFlashSaveRef.Name = "cmdFlashSaveRef";
            this.cmdFlashSaveRef.Size = new System.Drawing.Size(103, 36);
            this.cmdFlashSaveRef.TabIndex = 23;
            this.cmdFlashSaveRef.Text = "Save Calibration to Flash";
            this.cmdFlashSaveRef.UseVisualStyleBackColor = true;
            this.cmdFlashSaveRef.Click += new System.EventHandler(this.SaveFactoryConfig_Click);
            // 
            // groupBoxRefCal5
            // 
            this.groupBoxRefCal5.Controls.Add(this.labelRefCal5Title);
            this.groupBoxRefCal5.Controls.Add(this.radioButtonRefCalRange1200);
            this.groupBoxRefCal5.Controls.Add(this.radioButtonRefCalRange1100);
            this.groupBoxRefCal5.Controls.Add(this.buttonRefCalRange);
            this.groupBoxRefCal5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRefCal5.Location = new System.Drawing.Point(323, 53);
            this.groupBoxRefCal5.Name = "groupBoxRefCal5";
            this.groupBoxRefCal5.Size = new System.Drawing.Size(246, 171);
            this.groupBoxRefCal5.TabIndex = 22;
            this.groupBoxRefCal5.TabStop = false;
            this.groupBoxRefCal5.Text = "2)  Ref Pressure Range";
            // 
            // labelRefCal5Title
            // 
            this.labelRefCal5Title.AutoSize = true;
            this.labelRefCal5Title.Location = new System.Drawing.Point(6, 12);
            this.labelRefCal5Title.Name = "labelRefCal5Title";
            this.labelRefCal5Title.Size = new System.Drawing.Size(254, 39);
            this.labelRefCal5Title.TabIndex = 3;
            this.labelRefCal5Title.Text = "the reference pressure range must match the output \r\nrange of the device it is co" +
                "nnected to.  this must be \r\nset before any pressure calibrations are preformed.";
            // 
            // radioButtonRefCalRange1200
            // 
            this.radioButtonRefCalRange1200.AutoSize = true;
            this.radioButtonRefCalRange1200.Location = new System.Drawing.Point(20, 92);
            this.radioButtonRefCalRange1200.Name = "radioButtonRefCalRange1200";
            this.radioButtonRefCalRange1200.Size = new System.Drawing.Size(98, 17);
            this.radioButtonRefCalRange1200.TabIndex = 2;
            this.radioButtonRefCalRange1200.Tag = "0";
            this.radioButtonRefCalRange1200.Text = "1200 SL (600b)";
            this.radioButtonRefCalRange1200.UseVisualStyleBackColor = true;
            // 
            // radioButtonRefCalRange1100
            // 
            this.radioButtonRefCalRange1100.AutoSize = true;
            this.radioButtonRefCalRange1100.Checked = true;
            this.radioButtonRefCalRange1100.Location = new System.Drawing.Point(20, 73);
            this.radioButtonRefCalRange1100.Name = "radioButtonRefCalRange1100";
            this.radioButtonRefCalRange1100.Size = new System.Drawing.Size(111, 17);
            this.radioButtonRefCalRange1100.TabIndex = 1;
            this.radioButtonRefCalRange1100.TabStop = true;
            this.radioButtonRefCalRange1100.Tag = "0";
            this.radioButtonRefCalRange1100.Text = "1100/1200 (400b)";
            this.radioButtonRefCalRange1100.UseVisualStyleBackColor = true;
            // 
            // buttonRefCalRange
            // 
            this.buttonRefCalRange.Location = new System.Drawing.Point(137, 82);
            this.buttonRefCalRange.Name = "buttonRefCalRange";
            this.buttonRefCalRange.Size = new System.Drawing.Size(75, 36);
            this.buttonRefCalRange.TabIndex = 0;
            this.buttonRefCalRange.Text = "Set Ref Pres Range";
            this.buttonRefCalRange.UseVisualStyleBackColor = true;
            this.buttonRefCalRange.Click += new System.EventHandler(this.buttonRefCalRange_Click);
            // 
            // groupBoxRefCal1
            // 
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalExtRefDate);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalAuxDate);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalBPRDate);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalBoosterDate);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalExtRef);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalSupplyDate);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalAux);
            this.groupBoxRefCal1.Controls.Add(this.label1RefCalSupply);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalBooster);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalBPR);
            this.groupBoxRefCal1.Controls.Add(this.label1RefCalSensors);
            this.groupBoxRefCal1.Controls.Add(this.labelRefCalDate);
            this.groupBoxRefCal1.Location = new System.Drawing.Point(12, 53);
            this.groupBoxRefCal1.Name = "groupBoxRefCal1";
            this.groupBoxRefCal1.Size = new System.Drawing.Size(305, 171);
            this.groupBoxRefCal1.TabIndex = 21;
            this.groupBoxRefCal1.TabStop = false;
            this.groupBoxRefCal1.Text = "1) Review Pressure Calibrations";
            // 
            // labelRefCalExtRefDate
            // 
            this.labelRefCalExtRefDate.AutoSize = true;
            this.labelRefCalExtRefDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRefCalExtRefDate.Location = new System.Drawing.Point(195, 138);
            this.labelRefCalExtRefDate.Name = "labelRefCalExtRefDate";
            this.labelRefCalExtRefDate.Size = new System.Drawing.Size(27, 13);
            this.labelRefCalExtRefDate.TabIndex = 11;
            this.labelRefCalExtRefDate.Text = "-----";
            // 
            // labelRefCalAuxDate
            // 
            this.labelRefCalAuxDate.AutoSize = true;
            this.labelRefCalAuxDate.Location = new System.Drawing.Point(195, 118);
            this.labelRefCalAuxDate.Name = "labelRefCalAuxDate";
            this.labelRefCalAuxDate.Size = new System.Drawing.Size(22, 13);
            this.labelRefCalAuxDate.TabIndex = 10;
            this.labelRefCalAuxDate.Text = "-----";
            // 
            // labelRefCalBPRDate
            // 
            this.labelRefCalBPRDate.AutoSize = true;
            this.labelRefCalBPRDate.Location = new System.Drawing.Point(195, 97);
            this.labelRefCalBPRDate.Name = "labelRefCalBPRDate";
            this.labelRefCalBPRDate.Size = new System.Drawing.Size(22, 13);
            this.labelRefCalBPRDate.TabIndex = 9;
            this.labelRefCalBPRDate.Text = "-----";
            // 
            // labelRefCalBoosterDate
            // 
            this.labelRefCalBoosterDate.AutoSize = true;
            this.labelRefCalBoosterDate.Location = new System.Drawing.Point(195, 79);
            this.labelRefCalBoosterDate.Name = "labelRefCalBoosterDate";
            this.labelRefCalBoosterDate.Size = new System.Drawing.Size(22, 13);
            this.labelRefCalBoosterDate.TabIndex = 8;
            this.labelRefCalBoosterDate.Text = "-----";
            // 
            // labelRefCalExtRef
            // 
            this.labelRefCalExtRef.AutoSize = true;
            this.labelRefCalExtRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRefCalExtRef.Location = new System.Drawing.Point(73, 138);
            this.labelRefCalExtRef.Name = "labelRefCalExtRef";
            this.labelRefCalExtRef.Size = new System.Drawing.Size(116, 13);
            this.labelRefCalExtRef.TabIndex = 7;
            this.labelRefCalExtRef.Text = "External Reference";
            // 
            // labelRefCalSupplyDate
            // 
            this.labelRefCalSupplyDate.AutoSize = true;
            this.labelRefCalSupplyDate.Location = new System.Drawing.Point(195, 59);
            this.labelRefCalSupplyDate.Name = "labelRefCalSupplyDate";
            this.labelRefCalSupplyDate.Size = new System.Drawing.Size(22, 13);
            this.labelRefCalSupplyDate.TabIndex = 6;
            this.labelRefCalSupplyDate.Text = "-----";
            // 
            // labelRefCalAux
            // 
            this.labelRefCalAux.AutoSize = true;
            this.labelRefCalAux.Location = new System.Drawing.Point(73, 118);
            this.labelRefCalAux.Name = "labelRefCalAux";
            this.labelRefCalAux.Size = new System.Drawing.Size(81, 13);
            this.labelRefCalAux.TabIndex = 5;
            this.labelRefCalAux.Text = "Aux. Reference";
            // 
            // label1RefCalSupply
            // 
            this.label1RefCalSupply.AutoSize = true;
            this.label1RefCalSupply.Location = new System.Drawing.Point(73, 59);
            this.label1RefCalSupply.Name = "label1RefCalSupply";
            this.label1RefCalSupply.Size = new System.Drawing.Size(63, 13);
            this.label1RefCalSupply.TabIndex = 4;
            this.label1RefCalSupply.Text = "CO2 Supply";
            // 
            // labelRefCalBooster
            // 
            this.labelRefCalBooster.AutoSize = true;
            this.labelRefCalBooster.Location = new System.Drawing.Point(73, 79);
            this.labelRefCalBooster.Name = "labelRefCalBooster";
            this.labelRefCalBooster.Size = new System.Drawing.Size(43, 13);
            this.labelRefCalBooster.TabIndex = 3;
            this.labelRefCalBooster.Text = "Booster";
            // 
            // labelRefCalBPR
            // 
            this.labelRefCalBPR.AutoSize = true;
            this.labelRefCalBPR.Location = new System.Drawing.Point(73, 101);
            this.labelRefCalBPR.Name = "labelRefCalBPR";
            this.labelRefCalBPR.Size = new System.Drawing.Size(29, 13);
            this.labelRefCalBPR.TabIndex = 2;
            this.labelRefCalBPR.Text = "BPR";
            // 
            // label1RefCalSensors
            // 
            this.label1RefCalSensors.AutoSize = true;
            this.label1RefCalSensors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1RefCalSensors.Location = new System.Drawing.Point(68, 37);
            this.label1RefCalSensors.Name = "label1RefCalSensors";
            this.label1RefCalSensors.Size = new System.Drawing.Size(99, 13);
            this.label1RefCalSensors.TabIndex = 1;
            this.label1RefCalSensors.Text = "Pressure Sensor";
            // 
            // labelRefCalDate
            // 
            this.labelRefCalDate.AutoSize = true;
            this.labelRefCalDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRefCalDate.Location = new System.Drawing.Point(184, 37);
            this.labelRefCalDate.Name = "labelRefCalDate";
            this.labelRefCalDate.Size = new System.Drawing.Size(98, 13);
            this.labelRefCalDate.TabIndex = 0;
            this.labelRefCalDate.Text = "Calibration Date";
            // 
            // groupBoxRefCal4
            // 
            this.groupBoxRefCal4.Controls.Add(this.labelRefCal2Text);
            this.groupBoxRefCal4.Controls.Add(this.labelRefCalBar2);
            this.groupBoxRefCal4.Controls.Add(this.labelRefCalBar1);
            this.groupBoxRefCal4.Controls.Add(this.buttonRefCalSpan);
            this.groupBoxRefCal4.Controls.Add(this.numericUpDownRefCalDecayTo);
            this.groupBoxRefCal4.Controls.Add(this.label1RefCalDecayTo);
            this.groupBoxRefCal4.Controls.Add(this.numericUpDownRefCalPumpTo);
            this.groupBoxRefCal4.Controls.Add(this.labelRefCalPump2);
            this.groupBoxRefCal4.Location = new System.Drawing.Point(412, 230);
            this.groupBoxRefCal4.Name = "groupBoxRefCal4";
            this.groupBoxRefCal4.Size = new System.Drawing.Size(384, 155);
            this.groupBoxRefCal4.TabIndex = 20;
            this.groupBoxRefCal4.TabStop = false;
            this.groupBoxRefCal4.Text = "5)  Pressure Spans";
            // 
            // labelRefCal2Text
            // 
            this.labelRefCal2Text.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelRefCal2Text.Location = new System.Drawing.Point(6, 16);
            this.labelRefCal2Text.Name = "labelRefCal2Text";
            this.labelRefCal2Text.Size = new System.Drawing.Size(372, 70);
            this.labelRefCal2Text.TabIndex = 18;
            this.labelRefCal2Text.Text = resources.GetString("labelRefCal2Text.Text");
            // 
            // labelRefCalBar2
            // 
            this.labelRefCalBar2.AutoSize = true;
            this.labelRefCalBar2.Location = new System.Drawing.Point(146, 128);
            this.labelRefCalBar2.Name = "labelRefCalBar2";
            this.labelRefCalBar2.Size = new System.Drawing.Size(22, 13);
            this.labelRefCalBar2.TabIndex = 17;
            this.labelRefCalBar2.Text = "bar";
            // 
            // labelRefCalBar1
            // 
            this.labelRefCalBar1.AutoSize = true;
            this.labelRefCalBar1.Location = new System.Drawing.Point(146, 90);
            this.labelRefCalBar1.Name = "labelRefCalBar1";
            this.labelRefCalBar1.Size = new System.Drawing.Size(22, 13);
            this.labelRefCalBar1.TabIndex = 16;
            this.labelRefCalBar1.Text = "bar";
            // 
            // buttonRefCalSpan
            // 
            this.buttonRefCalSpan.Location = new System.Drawing.Point(209, 89);
            this.buttonRefCalSpan.Name = "buttonRefCalSpan";
            this.buttonRefCalSpan.Size = new System.Drawing.Size(109, 59);
            this.buttonRefCalSpan.TabIndex = 15;
            this.buttonRefCalSpan.Text = "Calibrate External Reference Pressure Span";
            this.buttonRefCalSpan.UseVisualStyleBackColor = true;
            this.buttonRefCalSpan.Click += new System.EventHandler(this.buttonRefCalSpan_Click);
            // 
            // numericUpDownRefCalDecayTo
            // 
            this.numericUpDownRefCalDecayTo.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRefCalDecayTo.Location = new System.Drawing.Point(72, 124);
            this.numericUpDownRefCalDecayTo.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.numericUpDownRefCalDecayTo.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownRefCalDecayTo.Name = "numericUpDownRefCalDecayTo";
            this.numericUpDownRefCalDecayTo.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownRefCalDecayTo.TabIndex = 14;
            this.numericUpDownRefCalDecayTo.Value = new decimal(new int[] {
            270,
            0,
            0,
            0});
            // 
            // label1RefCalDecayTo
            // 
            this.label1RefCalDecayTo.AutoSize = true;
            this.label1RefCalDecayTo.Location = new System.Drawing.Point(12, 126);
            this.label1RefCalDecayTo.Name = "label1RefCalDecayTo";
            this.label1RefCalDecayTo.Size = new System.Drawing.Size(54, 13);
            this.label1RefCalDecayTo.TabIndex = 13;
            this.label1RefCalDecayTo.Text = "Decay To";
            // 
            // numericUpDownRefCalPumpTo
            // 
            this.numericUpDownRefCalPumpTo.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRefCalPumpTo.Location = new System.Drawing.Point(72, 88);
            this.numericUpDownRefCalPumpTo.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownRefCalPumpTo.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownRefCalPumpTo.Name = "numericUpDownRefCalPumpTo";
            this.numericUpDownRefCalPumpTo.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownRefCalPumpTo.TabIndex = 12;
            this.numericUpDownRefCalPumpTo.Value = new decimal(new int[] {
            275,
            0,
            0,
            0});
            // 
            // labelRefCalPump2
            // 
            this.labelRefCalPump2.AutoSize = true;
            this.labelRefCalPump2.Location = new System.Drawing.Point(16, 90);
            this.labelRefCalPump2.Name = "labelRefCalPump2";
            this.labelRefCalPump2.Size = new System.Drawing.Size(50, 13);
            this.labelRefCalPump2.TabIndex = 11;
            this.labelRefCalPump2.Text = "Pump To";
            // 
            // groupBoxRefCal3
            // 
            this.groupBoxRefCal3.Controls.Add(this.buttonRefCalOffset);
            this.groupBoxRefCal3.Controls.Add(this.labelRefCal3Text);
            this.groupBoxRefCal3.Location = new System.Drawing.Point(12, 230);
            this.groupBoxRefCal3.Name = "groupBoxRefCal3";
            this.groupBoxRefCal3.Size = new System.Drawing.Size(394, 187);
            this.groupBoxRefCal3.TabIndex = 19;
            this.groupBoxRefCal3.TabStop = false;
            this.groupBoxRefCal3.Text = "4)  Refrence Sensor Offset";
            // 
            // buttonRefCalOffset
            // 
            this.buttonRefCalOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.buttonRefCalOffset.Location = new System.Drawing.Point(122, 116);
            this.buttonRefCalOffset.Name = "buttonRefCalOffset";
            this.buttonRefCalOffset.Size = new System.Drawing.Size(160, 51);
            this.buttonRefCalOffset.TabIndex = 13;
            this.buttonRefCalOffset.Text = "Calibrate External Reference  Pressure Offset";
            this.buttonRefCalOffset.UseVisualStyleBackColor = true;
            this.buttonRefCalOffset.Click += new System.EventHandler(this.buttonRefCalOffset_Click);
            // 
            // labelRefCal3Text
            // 
            this.labelRefCal3Text.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelRefCal3Text.Location = new System.Drawing.Point(6, 20);
            this.labelRefCal3Text.Name = "labelRefCal3Text";
            this.labelRefCal3Text.Size = new System.Drawing.Size(382, 79);
            this.labelRefCal3Text.TabIndex = 12;
            this.labelRefCal3Text.Text = resources.GetString("labelRefCal3Text.Text");
            // 
            // groupBoxRefCal2
            // 
            this.groupBoxRefCal2.Controls.Add(this.labelRefCal2Title);
            this.groupBoxRefCal2.Controls.Add(this.numericUpDownRefCalStabTime);
            this.groupBoxRefCal2.Controls.Add(this.labelRefCalStabtime);
            this.groupBoxRefCal2.Controls.Add(this.numericUpDownRefCalStabPressure);
            this.groupBoxRefCal2.Controls.Add(this.labelRefCal2Stabbar);
            this.groupBoxRefCal2.Location = new System.Drawing.Point(575, 53);
            this.groupBoxRefCal2.Name = "groupBoxRefCal2";
            this.groupBoxRefCal2.Size = new System.Drawing.Size(221, 171);
            this.groupBoxRefCal2.TabIndex = 18;
            this.groupBoxRefCal2.TabStop = false;
            this.groupBoxRefCal2.Text = "3) Pressure Stabilization Values";
            // 
            // labelRefCal2Title
            // 
            this.labelRefCal2Title.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelRefCal2Title.Location = new System.Drawing.Point(9, 12);
            this.labelRefCal2Title.Name = "labelRefCal2Title";
            this.labelRefCal2Title.Size = new System.Drawing.Size(206, 77);
            this.labelRefCal2Title.TabIndex = 9;
            this.labelRefCal2Title.Text = "Adjust the time and maximum rate of change for pressure to stabilize before takin" +
                "g measurements. The default values are appropriate for most cases.";
            // 
            // numericUpDownRefCalStabTime
            // 
            this.numericUpDownRefCalStabTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRefCalStabTime.Location = new System.Drawing.Point(149, 115);
            this.numericUpDownRefCalStabTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRefCalStabTime.Name = "numericUpDownRefCalStabTime";
            this.numericUpDownRefCalStabTime.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownRefCalStabTime.TabIndex = 8;
            this.numericUpDownRefCalStabTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelRefCalStabtime
            // 
            this.labelRefCalStabtime.AutoSize = true;
            this.labelRefCalStabtime.Location = new System.Drawing.Point(6, 118);
            this.labelRefCalStabtime.Name = "labelRefCalStabtime";
            this.labelRefCalStabtime.Size = new System.Drawing.Size(137, 13);
            this.labelRefCalStabtime.TabIndex = 7;
            this.labelRefCalStabtime.Text = "Max Stabilization Time (min)";
            // 
            // numericUpDownRefCalStabPressure
            // 
            this.numericUpDownRefCalStabPressure.DecimalPlaces = 2;
            this.numericUpDownRefCalStabPressure.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownRefCalStabPressure.Location = new System.Drawing.Point(149, 92);
            this.numericUpDownRefCalStabPressure.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRefCalStabPressure.Name = "numericUpDownRefCalStabPressure";
            this.numericUpDownRefCalStabPressure.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownRefCalStabPressure.TabIndex = 6;
            this.numericUpDownRefCalStabPressure.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labelRefCal2Stabbar
            // 
            this.labelRefCal2Stabbar.AutoSize = true;
            this.labelRefCal2Stabbar.Location = new System.Drawing.Point(31, 97);
            this.labelRefCal2Stabbar.Name = "labelRefCal2Stabbar";
            this.labelRefCal2Stabbar.Size = new System.Drawing.Size(112, 13);
            this.labelRefCal2Stabbar.TabIndex = 5;
            this.labelRefCal2Stabbar.Text = "Stability Limit (bar/min)";
            // 
            // labelRefCalTitle2
            // 
            this.labelRefCalTitle2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelRefCalTitle2.Location = new System.Drawing.Point(9, 33);
            this.labelRefCalTitle2.Name = "labelRefCalTitle2";
            this.labelRefCalTitle2.Size = new System.Drawing.Size(809, 17);
            this.labelRefCalTitle2.TabIndex = 16;
            this.labelRefCalTitle2.Text = "The host system must be powered-on, the external reference electronic cable must" +
                " be connected, and fluidic connections must be made with  the the Jalvivex instrum" +
                "ent.";
            this.labelRefCalTitle2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRefCalTitle1
            // 
            this.labelRefCalTitle1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelRefCalTitle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRefCalTitle1.Location = new System.Drawing.Point(12, 9);
            this.labelRefCalTitle1.Name = "labelRefCalTitle1";
            this.labelRefCalTitle1.Size = new System.Drawing.Size(806, 29);
            this.labelRefCalTitle1.TabIndex = 15;
            this.labelRefCalTitle1.Text = "Use Previously Calibrated Jalvivex BPR Sensor To Calibrate External Reference Sens" +
                "or";
            this.labelRefCalTitle1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabJalvivexMfg
            // 
            this.tabJalvivexMfg.Controls.Add(this.cmdFlashSaveMfg);
            this.tabJalvivexMfg.Controls.Add(this.cmdSaveCFile);
            this.tabJalvivexMfg.Controls.Add(this.cmdLoadCFile);
            this.tabJalvivexMfg.Controls.Add(this.cmdCalibOverride);
            this.tabJalvivexMfg.Controls.Add(this.button4);
            this.tabJalvivexMfg.Controls.Add(this.button2);
            this.tabJalvivexMfg.Controls.Add(this.button3);
            this.tabJalvivexMfg.Controls.Add(this.grpOptions);
            this.tabJalvivexMfg.Controls.Add(this.cmdCW100);
            this.tabJalvivexMfg.Controls.Add(this.cmdCC100);
            this.tabJalvivexMfg.Controls.Add(this.cmdReloadInstConfig);
            this.tabJalvivexMfg.Controls.Add(this.lblMfgWarning);
            this.tabJalvivexMfg.Controls.Add(this.cmdRst);
            this.tabJalvivexMfg.Controls.Add(this.cmdCovl);
            this.tabJalvivexMfg.Controls.Add(this.cmdDecorate);
            this.tabJalvivexMfg.Controls.Add(this.txtDecoration);
            this.tabJalvivexMfg.Controls.Add(this.cmdNzIm60);
            this.tabJalvivexMfg.Controls.Add(this.cmdNzIm50);
            this.tabJalvivexMfg.Controls.Add(this.cmdNzIm40);
            this.tabJalvivexMfg.Controls.Add(this.cmdDoff);
            this.tabJalvivexMfg.Controls.Add(this.cmdDFof);
            this.tabJalvivexMfg.Controls.Add(this.cmdDsby);
            this.tabJalvivexMfg.Controls.Add(this.cmdDon);
            this.tabJalvivexMfg.Controls.Add(this.cmdMOff);
            this.tabJalvivexMfg.Controls.Add(this.lblCmd3Response);
            this.tabJalvivexMfg.Controls.Add(this.lblCmd2Response);
            this.tabJalvivexMfg.Controls.Add(this.lblCmd1Response);
            this.tabJalvivexMfg.Controls.Add(this.cmdSend3);
            this.tabJalvivexMfg.Controls.Add(this.cmdSend2);
            this.tabJalvivexMfg.Controls.Add(this.cmdSend1);
            this.tabJalvivexMfg.Controls.Add(this.txtCmd3);
            this.tabJalvivexMfg.Controls.Add(this.txtCmd2);
            this.tabJalvivexMfg.Controls.Add(this.txtCmd1);
            this.tabJalvivexMfg.Controls.Add(this.cmdRpm3000);
            this.tabJalvivexMfg.Controls.Add(this.cmdRpm0);
            this.tabJalvivexMfg.Controls.Add(this.cmdGoto);
            this.tabJalvivexMfg.Controls.Add(this.cmdHome);
            this.tabJalvivexMfg.Controls.Add(this.cmdNzof);
            this.tabJalvivexMfg.Controls.Add(this.cmdNzon);
            this.tabJalvivexMfg.Controls.Add(this.cmdChof);
            this.tabJalvivexMfg.Controls.Add(this.cmdChon);
            this.tabJalvivexMfg.Controls.Add(this.cmdVoff);
            this.tabJalvivexMfg.Controls.Add(this.cmdVon);
            this.tabJalvivexMfg.Location = new System.Drawing.Point(4, 22);
            this.tabJalvivexMfg.Name = "tabJalvivexMfg";
            this.tabJalvivexMfg.Padding = new System.Windows.Forms.Padding(3);
            this.tabJalvivexMfg.Size = new System.Drawing.Size(826, 453);
            this.tabJalvivexMfg.TabIndex = 8;
            this.tabJalvivexMfg.Text = "Jalvivex Mfg";
            this.tabJalvivexMfg.UseVisualStyleBackColor = true;
            this.tabJalvivexMfg.Enter += new System.EventHandler(this.tabJalvivexMfg_Enter);
            // 
            // cmdFlashSaveMfg
            // 
            this.cmdFlashSaveMfg.Location = new System.Drawing.Point(454, 397);
            this.cmdFlashSaveMfg.Name = "cmdFlashSaveMfg";
            this.cmdFlashSaveMfg.Size = new System.Drawing.Size(103, 36);
            this.cmdFlashSaveMfg.TabIndex = 78;
            this.cmdFlashSaveMfg.Text = "Save Calibration to Flash";
            this.cmdFlashSaveMfg.UseVisualStyleBackColor = true;
            this.cmdFlashSaveMfg.Click += new System.EventHandler(this.SaveFactoryConfig_Click);
            // 
            // cmdSaveCFile
            // 
            this.cmdSaveCFile.Location = new System.Drawing.Point(563, 411);
            this.cmdSaveCFile.Name = "cmdSaveCFile";
            this.cmdSaveCFile.Size = new System.Drawing.Size(122, 22);
            this.cmdSaveCFile.TabIndex = 77;
            this.cmdSaveCFile.Text = "Save config file";
            this.cmdSaveCFile.UseVisualStyleBackColor = true;
            this.cmdSaveCFile.Click += new System.EventHandler(this.SaveConfig_Click);
            // 
            // cmdLoadCFile
            // 
            this.cmdLoadCFile.Location = new System.Drawing.Point(563, 383);
            this.cmdLoadCFile.Name = "cmdLoadCFile";
            this.cmdLoadCFile.Size = new System.Drawing.Size(122, 22);
            this.cmdLoadCFile.TabIndex = 76;
            this.cmdLoadCFile.Text = "Load config file";
            this.cmdLoadCFile.UseVisualStyleBackColor = true;
            this.cmdLoadCFile.Click += new System.EventHandler(this.LoadConfig_Click);
            // 
            // cmdCalibOverride
            // 
            this.cmdCalibOverride.Location = new System.Drawing.Point(563, 314);
            this.cmdCalibOverride.Name = "cmdCalibOverride";
            this.cmdCalibOverride.Size = new System.Drawing.Size(122, 35);
            this.cmdCalibOverride.TabIndex = 75;
            this.cmdCalibOverride.Text = "Override Calib Limits (Not Recommended)";
            this.cmdCalibOverride.UseVisualStyleBackColor = true;
            this.cmdCalibOverride.Click += new System.EventHandler(this.cmdCalibOverride_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(166, 372);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(60, 19);
            this.button4.TabIndex = 74;
            this.button4.Text = "wash 30";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(102, 372);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(58, 19);
            this.button2.TabIndex = 73;
            this.button2.Text = "wash -3";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(47, 372);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(50, 19);
            this.button3.TabIndex = 72;
            this.button3.Text = "wash 3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.cbInvertBoosterDirection);
            this.grpOptions.Controls.Add(this.chkRemoteWashControl);
            this.grpOptions.Controls.Add(this.chkExtPSensor);
            this.grpOptions.Controls.Add(this.chkInvMeterEnable);
            this.grpOptions.Controls.Add(this.chkInvBoosterEnable);
            this.grpOptions.Controls.Add(this.ChkOptScreener);
            this.grpOptions.Controls.Add(this.chkOptMassFlowSensor);
            this.grpOptions.Controls.Add(this.chkOptBertha);
            this.grpOptions.Controls.Add(this.chkOptAuxPControl);
            this.grpOptions.Controls.Add(this.chkOptAuxPres);
            this.grpOptions.Controls.Add(this.chkOptCO2Temp);
            this.grpOptions.Controls.Add(this.chkOptInjWash);
            this.grpOptions.Location = new System.Drawing.Point(563, 20);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(172, 287);
            this.grpOptions.TabIndex = 71;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Installed Options";
            // 
            // chkRemoteWashControl
            // 
            this.chkRemoteWashControl.AutoSize = true;
            this.chkRemoteWashControl.Location = new System.Drawing.Point(15, 231);
            this.chkRemoteWashControl.Name = "chkRemoteWashControl";
            this.chkRemoteWashControl.Size = new System.Drawing.Size(130, 17);
            this.chkRemoteWashControl.TabIndex = 11;
            this.chkRemoteWashControl.Tag = "4096";
            this.chkRemoteWashControl.Text = "Remote Wash Control";
            this.chkRemoteWashControl.UseVisualStyleBackColor = true;
            this.chkRemoteWashControl.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // chkExtPSensor
            // 
            this.chkExtPSensor.AutoSize = true;
            this.chkExtPSensor.Location = new System.Drawing.Point(15, 208);
            this.chkExtPSensor.Name = "chkExtPSensor";
            this.chkExtPSensor.Size = new System.Drawing.Size(96, 17);
            this.chkExtPSensor.TabIndex = 10;
            this.chkExtPSensor.Tag = "1024";
            this.chkExtPSensor.Text = "NIST Ref. Std.";
            this.chkExtPSensor.UseVisualStyleBackColor = true;
            this.chkExtPSensor.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // chkInvMeterEnable
            // 
            this.chkInvMeterEnable.AutoSize = true;
            this.chkInvMeterEnable.Location = new System.Drawing.Point(15, 185);
            this.chkInvMeterEnable.Name = "chkInvMeterEnable";
            this.chkInvMeterEnable.Size = new System.Drawing.Size(119, 17);
            this.chkInvMeterEnable.TabIndex = 9;
            this.chkInvMeterEnable.Tag = "512";
            this.chkInvMeterEnable.Text = "Invert Meter Enable";
            this.chkInvMeterEnable.UseVisualStyleBackColor = true;
            this.chkInvMeterEnable.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // chkInvBoosterEnable
            // 
            this.chkInvBoosterEnable.AutoSize = true;
            this.chkInvBoosterEnable.Location = new System.Drawing.Point(15, 162);
            this.chkInvBoosterEnable.Name = "chkInvBoosterEnable";
            this.chkInvBoosterEnable.Size = new System.Drawing.Size(128, 17);
            this.chkInvBoosterEnable.TabIndex = 8;
            this.chkInvBoosterEnable.Tag = "256";
            this.chkInvBoosterEnable.Text = "Invert Booster Enable";
            this.chkInvBoosterEnable.UseVisualStyleBackColor = true;
            this.chkInvBoosterEnable.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // ChkOptScreener
            // 
            this.ChkOptScreener.AutoSize = true;
            this.ChkOptScreener.Location = new System.Drawing.Point(15, 139);
            this.ChkOptScreener.Name = "ChkOptScreener";
            this.ChkOptScreener.Size = new System.Drawing.Size(132, 17);
            this.ChkOptScreener.TabIndex = 7;
            this.ChkOptScreener.Tag = "128";
            this.ChkOptScreener.Text = "ExtendedReadyBands";
            this.ChkOptScreener.UseVisualStyleBackColor = true;
            this.ChkOptScreener.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // chkOptMassFlowSensor
            // 
            this.chkOptMassFlowSensor.AutoSize = true;
            this.chkOptMassFlowSensor.Location = new System.Drawing.Point(15, 116);
            this.chkOptMassFlowSensor.Name = "chkOptMassFlowSensor";
            this.chkOptMassFlowSensor.Size = new System.Drawing.Size(112, 17);
            this.chkOptMassFlowSensor.TabIndex = 6;
            this.chkOptMassFlowSensor.Tag = "64";
            this.chkOptMassFlowSensor.Text = "Mass Flow Sensor";
            this.chkOptMassFlowSensor.UseVisualStyleBackColor = true;
            this.chkOptMassFlowSensor.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // chkOptBertha
            // 
            this.chkOptBertha.AutoSize = true;
            this.chkOptBertha.Location = new System.Drawing.Point(15, 234);
            this.chkOptBertha.Name = "chkOptBertha";
            this.chkOptBertha.Size = new System.Drawing.Size(61, 17);
            this.chkOptBertha.TabIndex = 4;
            this.chkOptBertha.Tag = "16";
            this.chkOptBertha.Text = "unused";
            this.chkOptBertha.UseVisualStyleBackColor = true;
            this.chkOptBertha.Visible = false;
            this.chkOptBertha.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // chkOptAuxPControl
            // 
            this.chkOptAuxPControl.AutoSize = true;
            this.chkOptAuxPControl.Enabled = false;
            this.chkOptAuxPControl.Location = new System.Drawing.Point(15, 78);
            this.chkOptAuxPControl.Name = "chkOptAuxPControl";
            this.chkOptAuxPControl.Size = new System.Drawing.Size(101, 17);
            this.chkOptAuxPControl.TabIndex = 3;
            this.chkOptAuxPControl.Tag = "8";
            this.chkOptAuxPControl.Text = "AuxPres Control";
            this.chkOptAuxPControl.UseVisualStyleBackColor = true;
            this.chkOptAuxPControl.CheckedChanged += new System.EventHandler(this.chkOptAuxPControl_CheckedChanged);
            // 
            // chkOptAuxPres
            // 
            this.chkOptAuxPres.AutoSize = true;
            this.chkOptAuxPres.Location = new System.Drawing.Point(15, 55);
            this.chkOptAuxPres.Name = "chkOptAuxPres";
            this.chkOptAuxPres.Size = new System.Drawing.Size(101, 17);
            this.chkOptAuxPres.TabIndex = 2;
            this.chkOptAuxPres.Tag = "4";
            this.chkOptAuxPres.Text = "AuxPres Sensor";
            this.chkOptAuxPres.UseVisualStyleBackColor = true;
            this.chkOptAuxPres.Click += new System.EventHandler(this.chkOption_Click);
            this.chkOptAuxPres.CheckedChanged += new System.EventHandler(this.chkOptAuxPres_CheckedChanged);
            // 
            // chkOptCO2Temp
            // 
            this.chkOptCO2Temp.AutoSize = true;
            this.chkOptCO2Temp.Location = new System.Drawing.Point(66, 262);
            this.chkOptCO2Temp.Name = "chkOptCO2Temp";
            this.chkOptCO2Temp.Size = new System.Drawing.Size(61, 17);
            this.chkOptCO2Temp.TabIndex = 1;
            this.chkOptCO2Temp.Tag = "2";
            this.chkOptCO2Temp.Text = "unused";
            this.chkOptCO2Temp.UseVisualStyleBackColor = true;
            this.chkOptCO2Temp.Visible = false;
            this.chkOptCO2Temp.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // chkOptInjWash
            // 
            this.chkOptInjWash.AutoSize = true;
            this.chkOptInjWash.Location = new System.Drawing.Point(15, 32);
            this.chkOptInjWash.Name = "chkOptInjWash";
            this.chkOptInjWash.Size = new System.Drawing.Size(98, 17);
            this.chkOptInjWash.TabIndex = 0;
            this.chkOptInjWash.Tag = "1";
            this.chkOptInjWash.Text = "Inj Wash Pump";
            this.chkOptInjWash.UseVisualStyleBackColor = true;
            this.chkOptInjWash.Click += new System.EventHandler(this.chkOption_Click);
            // 
            // cmdCW100
            // 
            this.cmdCW100.Location = new System.Drawing.Point(358, 200);
            this.cmdCW100.Name = "cmdCW100";
            this.cmdCW100.Size = new System.Drawing.Size(60, 25);
            this.cmdCW100.TabIndex = 64;
            this.cmdCW100.Text = "cw 100";
            this.cmdCW100.UseVisualStyleBackColor = true;
            this.cmdCW100.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            // 
            // cmdCC100
            // 
            this.cmdCC100.Location = new System.Drawing.Point(292, 200);
            this.cmdCC100.Name = "cmdCC100";
            this.cmdCC100.Size = new System.Drawing.Size(60, 25);
            this.cmdCC100.TabIndex = 63;
            this.cmdCC100.Text = "cc 100";
            this.cmdCC100.UseVisualStyleBackColor = true;
            this.cmdCC100.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            // 
            // cmdReloadInstConfig
            // 
            this.cmdReloadInstConfig.Location = new System.Drawing.Point(563, 355);
            this.cmdReloadInstConfig.Name = "cmdReloadInstConfig";
            this.cmdReloadInstConfig.Size = new System.Drawing.Size(122, 22);
            this.cmdReloadInstConfig.TabIndex = 62;
            this.cmdReloadInstConfig.Text = "Reload Inst Config";
            this.cmdReloadInstConfig.UseVisualStyleBackColor = true;
            this.cmdReloadInstConfig.Click += new System.EventHandler(this.cmdReloadInstConfig_Click);
            // 
            // lblMfgWarning
            // 
            this.lblMfgWarning.AutoSize = true;
            this.lblMfgWarning.Location = new System.Drawing.Point(45, 16);
            this.lblMfgWarning.Name = "lblMfgWarning";
            this.lblMfgWarning.Size = new System.Drawing.Size(461, 39);
            this.lblMfgWarning.TabIndex = 61;
            this.lblMfgWarning.Text = resources.GetString("lblMfgWarning.Text");
            // 
            // cmdRst
            // 
            this.cmdRst.Location = new System.Drawing.Point(171, 220);
            this.cmdRst.Name = "cmdRst";
            this.cmdRst.Size = new System.Drawing.Size(49, 19);
            this.cmdRst.TabIndex = 60;
            this.cmdRst.Text = "rst";
            this.cmdRst.UseVisualStyleBackColor = true;
            this.cmdRst.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            // 
            // cmdCovl
            // 
            this.cmdCovl.Location = new System.Drawing.Point(171, 254);
            this.cmdCovl.Name = "cmdCovl";
            this.cmdCovl.Size = new System.Drawing.Size(49, 19);
            this.cmdCovl.TabIndex = 59;
            this.cmdCovl.Text = "covl";
            this.cmdCovl.UseVisualStyleBackColor = true;
            this.cmdCovl.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            // 
            // cmdDecorate
            // 
            this.cmdDecorate.Location = new System.Drawing.Point(312, 409);
            this.cmdDecorate.Name = "cmdDecorate";
            this.cmdDecorate.Size = new System.Drawing.Size(101, 20);
            this.cmdDecorate.TabIndex = 58;
            this.cmdDecorate.Text = "Decorate Titles";
            this.cmdDecorate.UseVisualStyleBackColor = true;
            this.cmdDecorate.Click += new System.EventHandler(this.cmdDecorate_Click);
            // 
            // txtDecoration
            // 
            this.txtDecoration.Location = new System.Drawing.Point(47, 409);
            this.txtDecoration.Name = "txtDecoration";
            this.txtDecoration.Size = new System.Drawing.Size(259, 20);
            this.txtDecoration.TabIndex = 57;
            // 
            // cmdNzIm60
            // 
            this.cmdNzIm60.Location = new System.Drawing.Point(382, 313);
            this.cmdNzIm60.Name = "cmdNzIm60";
            this.cmdNzIm60.Size = new System.Drawing.Size(49, 36);
        }
    }
}
