/*
 * Lays out the temperature grid and the leak-check, loopback, nozzle-test and calibration tabs,
 * setting spinner ranges and defaults and wiring their events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ZedGraph;



using Jalvivex.Utilities;

namespace Jalvivex.A5.Utility {
	public partial class JalvivexUtility : Form	{

        
        
        #region method InitializeComponentPart2

        /// <summary>
        /// Decimal arrays carry their scale in the fourth int, so {25,0,0,131072} means scale 2,
        /// giving 0.25.
        /// </summary>
        private void InitializeComponentPart2()	{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalvivexUtility));

			this.dgvTempTable.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgvTempTable.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
			this.dgvTempTable.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvTempTable.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.dgvTempTable.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.dgvTempTable.ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvTempTable.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvTempTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTempTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTempShow,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
			this.dgvTempTable.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgvTempTable.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
			this.dgvTempTable.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvTempTable.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgvTempTable.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.dgvTempTable.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvTempTable.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvTempTable.Location = new System.Drawing.Point(333, 3);
			this.dgvTempTable.MultiSelect = false;
			this.dgvTempTable.Name = "dgvTempTable";
			this.dgvTempTable.ReadOnly = true;
			this.dgvTempTable.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgvTempTable.RowHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
			this.dgvTempTable.RowHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvTempTable.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.dgvTempTable.RowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.dgvTempTable.RowHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvTempTable.RowHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvTempTable.RowHeadersVisible = false;
			this.dgvTempTable.RowHeadersWidth = 24;
			this.dgvTempTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvTempTable.RowTemplate.Height = 20;
			this.dgvTempTable.Size = new System.Drawing.Size(484, 98);
			this.dgvTempTable.TabIndex = 16;
			this.colTempShow.FalseValue = "false";
			this.colTempShow.HeaderText = "Show";
			this.colTempShow.IndeterminateValue = "false";
			this.colTempShow.Name = "colTempShow";
			this.colTempShow.ReadOnly = true;
			this.colTempShow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colTempShow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colTempShow.TrueValue = "true";
			this.colTempShow.Width = 40;
			this.dataGridViewTextBoxColumn1.HeaderText = "Temp.";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 90;
			this.dataGridViewTextBoxColumn2.HeaderText = "deg. C";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 90;
			this.dataGridViewTextBoxColumn3.HeaderText = "Short Term Trend";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Width = 130;
			this.dataGridViewTextBoxColumn4.HeaderText = "Long Term Trend";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.Width = 130;
			this.spnTempLT.DecimalPlaces = 1;
			this.spnTempLT.Location = new System.Drawing.Point(195, 26);
			this.spnTempLT.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.spnTempLT.Name = "spnTempLT";
			this.spnTempLT.Size = new System.Drawing.Size(72, 20);
			this.spnTempLT.TabIndex = 15;
			this.spnTempLT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spnTempST.DecimalPlaces = 2;
			this.spnTempST.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.spnTempST.Location = new System.Drawing.Point(195, 3);
			this.spnTempST.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.spnTempST.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.spnTempST.Name = "spnTempST";
			this.spnTempST.Size = new System.Drawing.Size(72, 20);
			this.spnTempST.TabIndex = 14;
			this.spnTempST.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.lblTempMon2.AutoSize = true;
			this.lblTempMon2.Location = new System.Drawing.Point(84, 28);
			this.lblTempMon2.Name = "lblTempMon2";
			this.lblTempMon2.Size = new System.Drawing.Size(105, 13);
			this.lblTempMon2.TabIndex = 13;
			this.lblTempMon2.Text = "Long Term Avg (min)";
			this.lblTempMon1.AutoSize = true;
			this.lblTempMon1.Location = new System.Drawing.Point(83, 5);
			this.lblTempMon1.Name = "lblTempMon1";
			this.lblTempMon1.Size = new System.Drawing.Size(106, 13);
			this.lblTempMon1.TabIndex = 12;
			this.lblTempMon1.Text = "Short Term Avg (min)";
			this.btnTempMonClear.Location = new System.Drawing.Point(8, 78);
			this.btnTempMonClear.Name = "btnTempMonClear";
			this.btnTempMonClear.Size = new System.Drawing.Size(75, 23);
			this.btnTempMonClear.TabIndex = 10;
			this.btnTempMonClear.Text = "clear";
			this.btnTempMonClear.UseVisualStyleBackColor = true;
			this.btnTempMonClear.Click += new System.EventHandler(btnClearTemps_Click);
			// zedGraphTemp
			this.zedGraphTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zedGraphTemp.Location = new System.Drawing.Point(5, 4);
			this.zedGraphTemp.Name = "zedGraphTemp";
			this.zedGraphTemp.ScrollGrace = 0;
			this.zedGraphTemp.ScrollMaxX = 0;
			this.zedGraphTemp.ScrollMaxY = 0;
			this.zedGraphTemp.ScrollMaxY2 = 0;
			this.zedGraphTemp.ScrollMinX = 0;
			this.zedGraphTemp.ScrollMinY = 0;
			this.zedGraphTemp.ScrollMinY2 = 0;
			this.zedGraphTemp.Size = new System.Drawing.Size(814, 334);
			this.zedGraphTemp.TabIndex = 0;
			this.zedGraphTemp.DoubleClick += new System.EventHandler(zedGraphTemp_DoubleClick);
			// tabLeakCheck
			this.tabLeakCheck.Controls.Add(this.chkStandAloneTest);
			this.tabLeakCheck.Controls.Add(this.cmdBeginLeakCheck);
			this.tabLeakCheck.Controls.Add(this.lblLeakCheck3);
			this.tabLeakCheck.Controls.Add(this.lblLeakCheck2);
			this.tabLeakCheck.Controls.Add(this.spnLeakTestPres);
			this.tabLeakCheck.Controls.Add(this.lblLeakCheck1);
			this.tabLeakCheck.Location = new System.Drawing.Point(4, 22);
			this.tabLeakCheck.Name = "tabLeakCheck";
			this.tabLeakCheck.Padding = new System.Windows.Forms.Padding(3);
			this.tabLeakCheck.Size = new System.Drawing.Size(826, 453);
			this.tabLeakCheck.TabIndex = 9;
			this.tabLeakCheck.Text = "LeakCheck";
			this.tabLeakCheck.UseVisualStyleBackColor = true;
			// chkStandAloneTest
			this.chkStandAloneTest.AutoSize = true;
			this.chkStandAloneTest.Location = new System.Drawing.Point(110, 214);
			this.chkStandAloneTest.Name = "chkStandAloneTest";
			this.chkStandAloneTest.Size = new System.Drawing.Size(149, 17);
			this.chkStandAloneTest.TabIndex = 16;
			this.chkStandAloneTest.Text = "Test Without HPLC Stack";
			this.chkStandAloneTest.UseVisualStyleBackColor = true;
			// cmdBeginLeakCheck
			this.cmdBeginLeakCheck.Location = new System.Drawing.Point(207, 257);
			this.cmdBeginLeakCheck.Name = "cmdBeginLeakCheck";
			this.cmdBeginLeakCheck.Size = new System.Drawing.Size(75, 36);
			this.cmdBeginLeakCheck.TabIndex = 15;
			this.cmdBeginLeakCheck.Text = "Begin Leak Test";
			this.cmdBeginLeakCheck.UseVisualStyleBackColor = true;
			this.cmdBeginLeakCheck.Click += new System.EventHandler(btnBeginLeakTest_Click);
			// lblLeakCheck3
			this.lblLeakCheck3.AutoSize = true;
			this.lblLeakCheck3.Location = new System.Drawing.Point(338, 167);
			this.lblLeakCheck3.Name = "lblLeakCheck3";
			this.lblLeakCheck3.Size = new System.Drawing.Size(254, 143);
			this.lblLeakCheck3.TabIndex = 14;
			this.lblLeakCheck3.Text = resources.GetString("lblLeakCheck3.Text");
			// lblLeakCheck2
			this.lblLeakCheck2.AutoSize = true;
			this.lblLeakCheck2.Location = new System.Drawing.Point(280, 178);
			this.lblLeakCheck2.Name = "lblLeakCheck2";
			this.lblLeakCheck2.Size = new System.Drawing.Size(22, 13);
			this.lblLeakCheck2.TabIndex = 13;
			this.lblLeakCheck2.Text = "bar";
			// spnLeakTestPres
			this.spnLeakTestPres.Increment = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.spnLeakTestPres.Location = new System.Drawing.Point(207, 176);
			this.spnLeakTestPres.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.spnLeakTestPres.Minimum = new decimal(new int[] {
            150,
            0,
            0,
            0});
			this.spnLeakTestPres.Name = "spnLeakTestPres";
			this.spnLeakTestPres.Size = new System.Drawing.Size(67, 20);
			this.spnLeakTestPres.TabIndex = 12;
			this.spnLeakTestPres.Value = new decimal(new int[] {
            275,
            0,
            0,
            0});
			// lblLeakCheck1
			this.lblLeakCheck1.AutoSize = true;
			this.lblLeakCheck1.Location = new System.Drawing.Point(107, 178);
			this.lblLeakCheck1.Name = "lblLeakCheck1";
			this.lblLeakCheck1.Size = new System.Drawing.Size(94, 13);
			this.lblLeakCheck1.TabIndex = 11;
			this.lblLeakCheck1.Text = "Pump To Pressure";
			// tabLoopBack
			this.tabLoopBack.Controls.Add(this.lblLoopBack10);
			this.tabLoopBack.Controls.Add(this.nLoopBackDuration);
			this.tabLoopBack.Controls.Add(this.lblLoopBack9);
			this.tabLoopBack.Controls.Add(this.lblLoopBack8);
			this.tabLoopBack.Controls.Add(this.nReadyDuration);
			this.tabLoopBack.Controls.Add(this.lblLoopBack7);
			this.tabLoopBack.Controls.Add(this.lblLoopBack6);
			this.tabLoopBack.Controls.Add(this.nThermalLimit);
			this.tabLoopBack.Controls.Add(this.lblLoopBack5);
			this.tabLoopBack.Controls.Add(this.lblLoopBackDesc);
			this.tabLoopBack.Controls.Add(this.btnLoopBack);
			this.tabLoopBack.Controls.Add(this.lblLoopBack4);
			this.tabLoopBack.Controls.Add(this.spnLoopBackBPRPres);
			this.tabLoopBack.Controls.Add(this.lblLoopBack3);
			this.tabLoopBack.Controls.Add(this.lblLoopBack2);
			this.tabLoopBack.Controls.Add(this.spnLoopBackBoosterPres);
			this.tabLoopBack.Controls.Add(this.lblLoopBack1);
			this.tabLoopBack.Location = new System.Drawing.Point(4, 22);
			this.tabLoopBack.Name = "tabLoopBack";
			this.tabLoopBack.Padding = new System.Windows.Forms.Padding(3);
			this.tabLoopBack.Size = new System.Drawing.Size(826, 453);
			this.tabLoopBack.TabIndex = 6;
			this.tabLoopBack.Text = "LoopBack";
			this.tabLoopBack.UseVisualStyleBackColor = true;
			// lblLoopBack10
			this.lblLoopBack10.AutoSize = true;
			this.lblLoopBack10.Location = new System.Drawing.Point(234, 177);
			this.lblLoopBack10.Name = "lblLoopBack10";
			this.lblLoopBack10.Size = new System.Drawing.Size(23, 13);
			this.lblLoopBack10.TabIndex = 26;
			this.lblLoopBack10.Text = "min";
			// nLoopBackDuration
			this.nLoopBackDuration.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nLoopBackDuration.Location = new System.Drawing.Point(150, 170);
			this.nLoopBackDuration.Maximum = new decimal(new int[] {
            4800,
            0,
            0,
            0});
			this.nLoopBackDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nLoopBackDuration.Name = "nLoopBackDuration";
			this.nLoopBackDuration.Size = new System.Drawing.Size(67, 20);
			this.nLoopBackDuration.TabIndex = 25;
			this.nLoopBackDuration.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			// lblLoopBack9
			this.lblLoopBack9.AutoSize = true;
			this.lblLoopBack9.Location = new System.Drawing.Point(26, 172);
			this.lblLoopBack9.Name = "lblLoopBack9";
			this.lblLoopBack9.Size = new System.Drawing.Size(118, 13);
			this.lblLoopBack9.TabIndex = 24;
			this.lblLoopBack9.Text = "Maximum Test Duration";
			// lblLoopBack8
			this.lblLoopBack8.AutoSize = true;
			this.lblLoopBack8.Location = new System.Drawing.Point(234, 150);
			this.lblLoopBack8.Name = "lblLoopBack8";
			this.lblLoopBack8.Size = new System.Drawing.Size(23, 13);
			this.lblLoopBack8.TabIndex = 23;
			this.lblLoopBack8.Text = "min";
			// nReadyDuration
			this.nReadyDuration.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nReadyDuration.Location = new System.Drawing.Point(150, 143);
			this.nReadyDuration.Maximum = new decimal(new int[] {
            4800,
            0,
            0,
            0});
			this.nReadyDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nReadyDuration.Name = "nReadyDuration";
			this.nReadyDuration.Size = new System.Drawing.Size(67, 20);
			this.nReadyDuration.TabIndex = 22;
			this.nReadyDuration.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			// lblLoopBack7
			this.lblLoopBack7.AutoSize = true;
			this.lblLoopBack7.Location = new System.Drawing.Point(16, 145);
			this.lblLoopBack7.Name = "lblLoopBack7";
			this.lblLoopBack7.Size = new System.Drawing.Size(128, 13);
			this.lblLoopBack7.TabIndex = 21;
			this.lblLoopBack7.Text = "Continual Ready Duration";
			// lblLoopBack6
			this.lblLoopBack6.AutoSize = true;
			this.lblLoopBack6.Location = new System.Drawing.Point(234, 124);
			this.lblLoopBack6.Name = "lblLoopBack6";
			this.lblLoopBack6.Size = new System.Drawing.Size(23, 13);
			this.lblLoopBack6.TabIndex = 20;
			this.lblLoopBack6.Text = "min";
			// nThermalLimit
			this.nThermalLimit.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nThermalLimit.Location = new System.Drawing.Point(150, 117);
			this.nThermalLimit.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
			this.nThermalLimit.Name = "nThermalLimit";
			this.nThermalLimit.Size = new System.Drawing.Size(67, 20);
			this.nThermalLimit.TabIndex = 19;
			this.nThermalLimit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// lblLoopBack5
			this.lblLoopBack5.AutoSize = true;
			this.lblLoopBack5.Location = new System.Drawing.Point(16, 119);
			this.lblLoopBack5.Name = "lblLoopBack5";
			this.lblLoopBack5.Size = new System.Drawing.Size(128, 13);
			this.lblLoopBack5.TabIndex = 18;
			this.lblLoopBack5.Text = "Thermal Stabilization Limit";
			// lblLoopBackDesc
			this.lblLoopBackDesc.Location = new System.Drawing.Point(327, 14);
			this.lblLoopBackDesc.Name = "lblLoopBackDesc";
			this.lblLoopBackDesc.Size = new System.Drawing.Size(468, 355);
			this.lblLoopBackDesc.TabIndex = 17;
			this.lblLoopBackDesc.Text = resources.GetString("lblLoopBackDesc.Text");
			// btnLoopBack
			this.btnLoopBack.Location = new System.Drawing.Point(142, 264);
			this.btnLoopBack.Name = "btnLoopBack";
			this.btnLoopBack.Size = new System.Drawing.Size(75, 48);
			this.btnLoopBack.TabIndex = 16;
			this.btnLoopBack.Text = "Run LoopBack Test";
			this.btnLoopBack.UseVisualStyleBackColor = true;
			this.btnLoopBack.Click += new System.EventHandler(btnLoopBack_Click);
			// lblLoopBack4
			this.lblLoopBack4.AutoSize = true;
			this.lblLoopBack4.Location = new System.Drawing.Point(234, 76);
			this.lblLoopBack4.Name = "lblLoopBack4";
			this.lblLoopBack4.Size = new System.Drawing.Size(22, 13);
			this.lblLoopBack4.TabIndex = 15;
			this.lblLoopBack4.Text = "bar";
			// spnLoopBackBPRPres
			this.spnLoopBackBPRPres.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.spnLoopBackBPRPres.Location = new System.Drawing.Point(150, 69);
			this.spnLoopBackBPRPres.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
			this.spnLoopBackBPRPres.Minimum = new decimal(new int[] {
            95,
            0,
            0,
            0});
			this.spnLoopBackBPRPres.Name = "spnLoopBackBPRPres";
			this.spnLoopBackBPRPres.Size = new System.Drawing.Size(67, 20);
			this.spnLoopBackBPRPres.TabIndex = 14;
			this.spnLoopBackBPRPres.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
			// lblLoopBack3
			this.lblLoopBack3.AutoSize = true;
			this.lblLoopBack3.Location = new System.Drawing.Point(50, 71);
			this.lblLoopBack3.Name = "lblLoopBack3";
			this.lblLoopBack3.Size = new System.Drawing.Size(73, 13);
			this.lblLoopBack3.TabIndex = 13;
			this.lblLoopBack3.Text = "BPR Pressure";
			// lblLoopBack2
			this.lblLoopBack2.AutoSize = true;
			this.lblLoopBack2.Location = new System.Drawing.Point(234, 50);
			this.lblLoopBack2.Name = "lblLoopBack2";
			this.lblLoopBack2.Size = new System.Drawing.Size(22, 13);
			this.lblLoopBack2.TabIndex = 12;
			this.lblLoopBack2.Text = "bar";
			// spnLoopBackBoosterPres
			this.spnLoopBackBoosterPres.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.spnLoopBackBoosterPres.Location = new System.Drawing.Point(150, 43);
			this.spnLoopBackBoosterPres.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.spnLoopBackBoosterPres.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.spnLoopBackBoosterPres.Name = "spnLoopBackBoosterPres";
			this.spnLoopBackBoosterPres.Size = new System.Drawing.Size(67, 20);
			this.spnLoopBackBoosterPres.TabIndex = 11;
			this.spnLoopBackBoosterPres.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
			// lblLoopBack1
			this.lblLoopBack1.AutoSize = true;
			this.lblLoopBack1.Location = new System.Drawing.Point(50, 45);
			this.lblLoopBack1.Name = "lblLoopBack1";
			this.lblLoopBack1.Size = new System.Drawing.Size(87, 13);
			this.lblLoopBack1.TabIndex = 10;
			this.lblLoopBack1.Text = "Booster Pressure";
			// tabNozzleTest
			this.tabNozzleTest.Controls.Add(this.chkLowFlow);
			this.tabNozzleTest.Controls.Add(this.grpRestrictor);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTestDesc);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTestStep3);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTestStep2);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTestStep1);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest8);
			this.tabNozzleTest.Controls.Add(this.nBprHigh);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest4);
			this.tabNozzleTest.Controls.Add(this.nBoosterHigh);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest7);
			this.tabNozzleTest.Controls.Add(this.nBprMed);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest3);
			this.tabNozzleTest.Controls.Add(this.nBoosterMed);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest12);
			this.tabNozzleTest.Controls.Add(this.nTestDuration);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest11);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest10);
			this.tabNozzleTest.Controls.Add(this.nStepDuration);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest9);
			this.tabNozzleTest.Controls.Add(this.cmdNozzleTest);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest6);
			this.tabNozzleTest.Controls.Add(this.nBprLow);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest5);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest2);
			this.tabNozzleTest.Controls.Add(this.nBoosterLow);
			this.tabNozzleTest.Controls.Add(this.lblNozzleTest1);
			this.tabNozzleTest.Location = new System.Drawing.Point(4, 22);
			this.tabNozzleTest.Name = "tabNozzleTest";
			this.tabNozzleTest.Padding = new System.Windows.Forms.Padding(3);
			this.tabNozzleTest.Size = new System.Drawing.Size(826, 453);
			this.tabNozzleTest.TabIndex = 11;
			this.tabNozzleTest.Text = "NozzleTest";
			this.tabNozzleTest.UseVisualStyleBackColor = true;
			// chkLowFlow
			this.chkLowFlow.AutoSize = true;
			this.chkLowFlow.Location = new System.Drawing.Point(47, 114);
			this.chkLowFlow.Name = "chkLowFlow";
			this.chkLowFlow.Size = new System.Drawing.Size(123, 17);
			this.chkLowFlow.TabIndex = 65;
			this.chkLowFlow.Text = "Low Flow Conditions";
			this.chkLowFlow.UseVisualStyleBackColor = true;
			this.chkLowFlow.CheckedChanged += new System.EventHandler(chkLowFlow_CheckedChanged);
			// grpRestrictor
			this.grpRestrictor.Controls.Add(this.rbPeekSil);
			this.grpRestrictor.Controls.Add(this.rbPeek);
			this.grpRestrictor.Location = new System.Drawing.Point(27, 23);
			this.grpRestrictor.Name = "grpRestrictor";
			this.grpRestrictor.Size = new System.Drawing.Size(129, 74);
			this.grpRestrictor.TabIndex = 64;
			this.grpRestrictor.TabStop = false;
			this.grpRestrictor.Text = "Test Restrictor";
			// rbPeekSil
			this.rbPeekSil.AutoSize = true;
			this.rbPeekSil.Location = new System.Drawing.Point(20, 49);
			this.rbPeekSil.Name = "rbPeekSil";
			this.rbPeekSil.Size = new System.Drawing.Size(97, 17);
			this.rbPeekSil.TabIndex = 1;
			this.rbPeekSil.Text = "Black PEEK Sil";
			this.rbPeekSil.UseVisualStyleBackColor = true;
			// rbPeek
			this.rbPeek.AutoSize = true;
			this.rbPeek.Checked = true;
			this.rbPeek.Location = new System.Drawing.Point(20, 26);
			this.rbPeek.Name = "rbPeek";
			this.rbPeek.Size = new System.Drawing.Size(90, 17);
			this.rbPeek.TabIndex = 0;
			this.rbPeek.TabStop = true;
			this.rbPeek.Text = "Natural PEEK";
			this.rbPeek.UseVisualStyleBackColor = true;
			this.rbPeek.CheckedChanged += new System.EventHandler(rbPeek_CheckedChanged);
			// lblNozzleTestDesc
			this.lblNozzleTestDesc.AutoSize = true;
			this.lblNozzleTestDesc.Location = new System.Drawing.Point(336, 153);
			this.lblNozzleTestDesc.Name = "lblNozzleTestDesc";
			this.lblNozzleTestDesc.Size = new System.Drawing.Size(326, 182);
			this.lblNozzleTestDesc.TabIndex = 63;
			this.lblNozzleTestDesc.Text = resources.GetString("lblNozzleTestDesc.Text");
			// lblNozzleTestStep3
			this.lblNozzleTestStep3.AutoSize = true;
			this.lblNozzleTestStep3.Location = new System.Drawing.Point(654, 23);
			this.lblNozzleTestStep3.Name = "lblNozzleTestStep3";
			this.lblNozzleTestStep3.Size = new System.Drawing.Size(38, 13);
			this.lblNozzleTestStep3.TabIndex = 62;
			this.lblNozzleTestStep3.Text = "Step 3";
			// lblNozzleTestStep2
			this.lblNozzleTestStep2.AutoSize = true;
			this.lblNozzleTestStep2.Location = new System.Drawing.Point(497, 23);
			this.lblNozzleTestStep2.Name = "lblNozzleTestStep2";
			this.lblNozzleTestStep2.Size = new System.Drawing.Size(52, 13);
			this.lblNozzleTestStep2.TabIndex = 61;
			this.lblNozzleTestStep2.Text = "Steps 2,4";
			// lblNozzleTestStep1
			this.lblNozzleTestStep1.AutoSize = true;
			this.lblNozzleTestStep1.Location = new System.Drawing.Point(348, 23);
			this.lblNozzleTestStep1.Name = "lblNozzleTestStep1";
			this.lblNozzleTestStep1.Size = new System.Drawing.Size(55, 13);
			this.lblNozzleTestStep1.TabIndex = 60;
			this.lblNozzleTestStep1.Text = "Steps 1, 5";
			// lblNozzleTest8
			this.lblNozzleTest8.AutoSize = true;
			this.lblNozzleTest8.Location = new System.Drawing.Point(741, 84);
			this.lblNozzleTest8.Name = "lblNozzleTest8";
			this.lblNozzleTest8.Size = new System.Drawing.Size(22, 13);
			this.lblNozzleTest8.TabIndex = 59;
			this.lblNozzleTest8.Text = "bar";
			// nBprHigh
			this.nBprHigh.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nBprHigh.Location = new System.Drawing.Point(657, 77);
			this.nBprHigh.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
			this.nBprHigh.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nBprHigh.Name = "nBprHigh";
			this.nBprHigh.Size = new System.Drawing.Size(67, 20);
			this.nBprHigh.TabIndex = 58;
			this.nBprHigh.Value = new decimal(new int[] {
            275,
            0,
            0,
            0});
			// lblNozzleTest4
			this.lblNozzleTest4.AutoSize = true;
			this.lblNozzleTest4.Location = new System.Drawing.Point(741, 58);
			this.lblNozzleTest4.Name = "lblNozzleTest4";
			this.lblNozzleTest4.Size = new System.Drawing.Size(22, 13);
			this.lblNozzleTest4.TabIndex = 57;
			this.lblNozzleTest4.Text = "bar";
			// nBoosterHigh
			this.nBoosterHigh.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nBoosterHigh.Location = new System.Drawing.Point(657, 51);
			this.nBoosterHigh.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.nBoosterHigh.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nBoosterHigh.Name = "nBoosterHigh";
			this.nBoosterHigh.Size = new System.Drawing.Size(67, 20);
			this.nBoosterHigh.TabIndex = 56;
			this.nBoosterHigh.Value = new decimal(new int[] {
            340,
            0,
            0,
            0});
			// lblNozzleTest7
			this.lblNozzleTest7.AutoSize = true;
			this.lblNozzleTest7.Location = new System.Drawing.Point(584, 84);
			this.lblNozzleTest7.Name = "lblNozzleTest7";
			this.lblNozzleTest7.Size = new System.Drawing.Size(22, 13);
			this.lblNozzleTest7.TabIndex = 55;
			this.lblNozzleTest7.Text = "bar";
			// nBprMed
			this.nBprMed.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nBprMed.Location = new System.Drawing.Point(500, 77);
			this.nBprMed.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
			this.nBprMed.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nBprMed.Name = "nBprMed";
			this.nBprMed.Size = new System.Drawing.Size(67, 20);
			this.nBprMed.TabIndex = 54;
			this.nBprMed.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
			// lblNozzleTest3
			this.lblNozzleTest3.AutoSize = true;
			this.lblNozzleTest3.Location = new System.Drawing.Point(584, 58);
			this.lblNozzleTest3.Name = "lblNozzleTest3";
			this.lblNozzleTest3.Size = new System.Drawing.Size(22, 13);
			this.lblNozzleTest3.TabIndex = 53;
			this.lblNozzleTest3.Text = "bar";
			// nBoosterMed
			this.nBoosterMed.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nBoosterMed.Location = new System.Drawing.Point(500, 51);
			this.nBoosterMed.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.nBoosterMed.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nBoosterMed.Name = "nBoosterMed";
			this.nBoosterMed.Size = new System.Drawing.Size(67, 20);
			this.nBoosterMed.TabIndex = 52;
			this.nBoosterMed.Value = new decimal(new int[] {
            260,
            0,
            0,
            0});
			// lblNozzleTest12
			this.lblNozzleTest12.AutoSize = true;
			this.lblNozzleTest12.Location = new System.Drawing.Point(232, 212);
			this.lblNozzleTest12.Name = "lblNozzleTest12";
			this.lblNozzleTest12.Size = new System.Drawing.Size(23, 13);
			this.lblNozzleTest12.TabIndex = 51;
			this.lblNozzleTest12.Text = "min";
			// nTestDuration
			this.nTestDuration.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nTestDuration.Location = new System.Drawing.Point(148, 205);
			this.nTestDuration.Maximum = new decimal(new int[] {
            4800,
            0,
            0,
            0});
			this.nTestDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nTestDuration.Name = "nTestDuration";
			this.nTestDuration.Size = new System.Drawing.Size(67, 20);
			this.nTestDuration.TabIndex = 50;
			this.nTestDuration.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
			// lblNozzleTest11
			this.lblNozzleTest11.AutoSize = true;
			this.lblNozzleTest11.Location = new System.Drawing.Point(24, 205);
			this.lblNozzleTest11.Name = "lblNozzleTest11";
			this.lblNozzleTest11.Size = new System.Drawing.Size(118, 13);
			this.lblNozzleTest11.TabIndex = 49;
			this.lblNozzleTest11.Text = "Maximum Test Duration";
			// lblNozzleTest10
			this.lblNozzleTest10.AutoSize = true;
			this.lblNozzleTest10.Location = new System.Drawing.Point(232, 185);
			this.lblNozzleTest10.Name = "lblNozzleTest10";
			this.lblNozzleTest10.Size = new System.Drawing.Size(23, 13);
			this.lblNozzleTest10.TabIndex = 48;
			this.lblNozzleTest10.Text = "min";
			// nStepDuration
			this.nStepDuration.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nStepDuration.Location = new System.Drawing.Point(148, 178);
			this.nStepDuration.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.nStepDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nStepDuration.Name = "nStepDuration";
			this.nStepDuration.Size = new System.Drawing.Size(67, 20);
			this.nStepDuration.TabIndex = 47;
			this.nStepDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// lblNozzleTest9
			this.lblNozzleTest9.AutoSize = true;
			this.lblNozzleTest9.Location = new System.Drawing.Point(70, 180);
			this.lblNozzleTest9.Name = "lblNozzleTest9";
			this.lblNozzleTest9.Size = new System.Drawing.Size(72, 13);
			this.lblNozzleTest9.TabIndex = 46;
			this.lblNozzleTest9.Text = "Step Duration";
			// cmdNozzleTest
			this.cmdNozzleTest.Location = new System.Drawing.Point(148, 307);
			this.cmdNozzleTest.Name = "cmdNozzleTest";
			this.cmdNozzleTest.Size = new System.Drawing.Size(75, 48);
			this.cmdNozzleTest.TabIndex = 41;
			this.cmdNozzleTest.Text = "Run Nozzle Test";
			this.cmdNozzleTest.UseVisualStyleBackColor = true;
			this.cmdNozzleTest.Click += new System.EventHandler(btnNozzleTest_Click);
			// lblNozzleTest6
			this.lblNozzleTest6.AutoSize = true;
			this.lblNozzleTest6.Location = new System.Drawing.Point(435, 84);
			this.lblNozzleTest6.Name = "lblNozzleTest6";
			this.lblNozzleTest6.Size = new System.Drawing.Size(22, 13);
			this.lblNozzleTest6.TabIndex = 40;
			this.lblNozzleTest6.Text = "bar";
			// nBprLow
			this.nBprLow.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nBprLow.Location = new System.Drawing.Point(351, 77);
			this.nBprLow.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
			this.nBprLow.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.nBprLow.Name = "nBprLow";
			this.nBprLow.Size = new System.Drawing.Size(67, 20);
			this.nBprLow.TabIndex = 39;
			this.nBprLow.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
			// lblNozzleTest5
			this.lblNozzleTest5.AutoSize = true;
			this.lblNozzleTest5.Location = new System.Drawing.Point(251, 79);
			this.lblNozzleTest5.Name = "lblNozzleTest5";
			this.lblNozzleTest5.Size = new System.Drawing.Size(73, 13);
			this.lblNozzleTest5.TabIndex = 38;
			this.lblNozzleTest5.Text = "BPR Pressure";
			// lblNozzleTest2
			this.lblNozzleTest2.AutoSize = true;
			this.lblNozzleTest2.Location = new System.Drawing.Point(435, 58);
			this.lblNozzleTest2.Name = "lblNozzleTest2";
			this.lblNozzleTest2.Size = new System.Drawing.Size(22, 13);
			this.lblNozzleTest2.TabIndex = 37;
			this.lblNozzleTest2.Text = "bar";
			// nBoosterLow
			this.nBoosterLow.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nBoosterLow.Location = new System.Drawing.Point(351, 51);
			this.nBoosterLow.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.nBoosterLow.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nBoosterLow.Name = "nBoosterLow";
			this.nBoosterLow.Size = new System.Drawing.Size(67, 20);
			this.nBoosterLow.TabIndex = 36;
			this.nBoosterLow.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
			// lblNozzleTest1
			this.lblNozzleTest1.AutoSize = true;
			this.lblNozzleTest1.Location = new System.Drawing.Point(251, 53);
			this.lblNozzleTest1.Name = "lblNozzleTest1";
			this.lblNozzleTest1.Size = new System.Drawing.Size(87, 13);
			this.lblNozzleTest1.TabIndex = 35;
			this.lblNozzleTest1.Text = "Booster Pressure";
			// tabCalibration
			this.tabCalibration.Controls.Add(this.cmdFlashSaveCal);
			this.tabCalibration.Controls.Add(this.groupSpanCalib);
			this.tabCalibration.Controls.Add(this.groupOffsetCalib);
			this.tabCalibration.Controls.Add(this.grpCalDynamic);
			this.tabCalibration.Controls.Add(this.grpStability);
			this.tabCalibration.Controls.Add(this.grpRefPresRange);
			this.tabCalibration.Controls.Add(this.groupBox3);
			this.tabCalibration.Location = new System.Drawing.Point(4, 22);
			this.tabCalibration.Name = "tabCalibration";
			this.tabCalibration.Padding = new System.Windows.Forms.Padding(3);
			this.tabCalibration.Size = new System.Drawing.Size(826, 453);
			this.tabCalibration.TabIndex = 2;
			this.tabCalibration.Text = "Calibration";
			this.tabCalibration.UseVisualStyleBackColor = true;
			this.tabCalibration.Enter += new System.EventHandler(tabCalibration_Enter);
			// cmdFlashSaveCal
			this.cmdFlashSaveCal.Location = new System.Drawing.Point(574, 407);
			this.cmdFlashSaveCal.Name = "cmdFlashSaveCal";
			this.cmdFlashSaveCal.Size = new System.Drawing.Size(103, 36);
			this.cmdFlashSaveCal.TabIndex = 13;
			this.cmdFlashSaveCal.Text = "Save Calibration to Flash";
			this.cmdFlashSaveCal.UseVisualStyleBackColor = true;
			this.cmdFlashSaveCal.Click += new System.EventHandler(SaveFactoryConfig_Click);
			// groupSpanCalib
			this.groupSpanCalib.Controls.Add(this.btnAdjustAllPresSpans);
			this.groupSpanCalib.Controls.Add(this.lblPSpanDesc);
			this.groupSpanCalib.Controls.Add(this.lblPSpanLabel4);
			this.groupSpanCalib.Controls.Add(this.spnDecayToPres);
			this.groupSpanCalib.Controls.Add(this.lblPSpanLabel3);
			this.groupSpanCalib.Controls.Add(this.lblPSpanLabel2);
			this.groupSpanCalib.Controls.Add(this.spnPumpToPres);
			this.groupSpanCalib.Controls.Add(this.lblPSpanLabel1);
			this.groupSpanCalib.Location = new System.Drawing.Point(324, 139);
			this.groupSpanCalib.Name = "groupSpanCalib";
			this.groupSpanCalib.Size = new System.Drawing.Size(353, 158);
			this.groupSpanCalib.TabIndex = 6;
			this.groupSpanCalib.TabStop = false;
			this.groupSpanCalib.Text = "4)  Pres Span Calibration";
			// btnAdjustAllPresSpans
			this.btnAdjustAllPresSpans.Location = new System.Drawing.Point(125, 116);
			this.btnAdjustAllPresSpans.Name = "btnAdjustAllPresSpans";
			this.btnAdjustAllPresSpans.Size = new System.Drawing.Size(75, 36);
			this.btnAdjustAllPresSpans.TabIndex = 10;
			this.btnAdjustAllPresSpans.Text = "Adjust All Pres Spans";
			this.btnAdjustAllPresSpans.UseVisualStyleBackColor = true;
			this.btnAdjustAllPresSpans.Click += new System.EventHandler(btnAdjustAllPresSpans_Click);
			// lblPSpanDesc
			this.lblPSpanDesc.AutoSize = true;
			this.lblPSpanDesc.Location = new System.Drawing.Point(122, 13);
			this.lblPSpanDesc.Name = "lblPSpanDesc";
			this.lblPSpanDesc.Size = new System.Drawing.Size(209, 91);
			this.lblPSpanDesc.TabIndex = 9;
			this.lblPSpanDesc.Text = resources.GetString("lblPSpanDesc.Text");
			// lblPSpanLabel4
			this.lblPSpanLabel4.AutoSize = true;
			this.lblPSpanLabel4.Location = new System.Drawing.Point(87, 91);
			this.lblPSpanLabel4.Name = "lblPSpanLabel4";
			this.lblPSpanLabel4.Size = new System.Drawing.Size(22, 13);
			this.lblPSpanLabel4.TabIndex = 5;
			this.lblPSpanLabel4.Text = "bar";
			// spnDecayToPres
			this.spnDecayToPres.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.spnDecayToPres.Location = new System.Drawing.Point(17, 89);
			this.spnDecayToPres.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
			this.spnDecayToPres.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.spnDecayToPres.Name = "spnDecayToPres";
			this.spnDecayToPres.Size = new System.Drawing.Size(67, 20);
			this.spnDecayToPres.TabIndex = 4;
			this.spnDecayToPres.Value = new decimal(new int[] {
            270,
            0,
            0,
            0});
			// lblPSpanLabel3
			this.lblPSpanLabel3.AutoSize = true;
			this.lblPSpanLabel3.Location = new System.Drawing.Point(6, 73);
			this.lblPSpanLabel3.Name = "lblPSpanLabel3";
			this.lblPSpanLabel3.Size = new System.Drawing.Size(78, 13);
			this.lblPSpanLabel3.TabIndex = 3;
			this.lblPSpanLabel3.Text = "Decay To Pres";
			// lblPSpanLabel2
			this.lblPSpanLabel2.AutoSize = true;
			this.lblPSpanLabel2.Location = new System.Drawing.Point(87, 38);
			this.lblPSpanLabel2.Name = "lblPSpanLabel2";
			this.lblPSpanLabel2.Size = new System.Drawing.Size(22, 13);
			this.lblPSpanLabel2.TabIndex = 2;
			this.lblPSpanLabel2.Text = "bar";
			// spnPumpToPres
			this.spnPumpToPres.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.spnPumpToPres.Location = new System.Drawing.Point(17, 35);
			this.spnPumpToPres.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.spnPumpToPres.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.spnPumpToPres.Name = "spnPumpToPres";
			this.spnPumpToPres.Size = new System.Drawing.Size(67, 20);
			this.spnPumpToPres.TabIndex = 1;
			this.spnPumpToPres.Value = new decimal(new int[] {
            275,
            0,
            0,
            0});
			// lblPSpanLabel1
			this.lblPSpanLabel1.AutoSize = true;
			this.lblPSpanLabel1.Location = new System.Drawing.Point(6, 19);
			this.lblPSpanLabel1.Name = "lblPSpanLabel1";
			this.lblPSpanLabel1.Size = new System.Drawing.Size(74, 13);
			this.lblPSpanLabel1.TabIndex = 0;
			this.lblPSpanLabel1.Text = "Pump To Pres";
			// groupOffsetCalib
			this.groupOffsetCalib.Controls.Add(this.lblAdjustOffset);
			this.groupOffsetCalib.Controls.Add(this.btnAdjustAllPresOffsets);
			this.groupOffsetCalib.Location = new System.Drawing.Point(20, 139);
			this.groupOffsetCalib.Name = "groupOffsetCalib";
			this.groupOffsetCalib.Size = new System.Drawing.Size(298, 157);
			this.groupOffsetCalib.TabIndex = 7;
			this.groupOffsetCalib.TabStop = false;
			this.groupOffsetCalib.Text = "3)  Pres Offset Calibration";
			// lblAdjustOffset
			this.lblAdjustOffset.AutoSize = true;
			this.lblAdjustOffset.Location = new System.Drawing.Point(96, 19);
			this.lblAdjustOffset.Name = "lblAdjustOffset";
			this.lblAdjustOffset.Size = new System.Drawing.Size(187, 104);
			this.lblAdjustOffset.TabIndex = 11;
			this.lblAdjustOffset.Text = resources.GetString("lblAdjustOffset.Text");
			// btnAdjustAllPresOffsets
			this.btnAdjustAllPresOffsets.Location = new System.Drawing.Point(15, 25);
			this.btnAdjustAllPresOffsets.Name = "btnAdjustAllPresOffsets";
			this.btnAdjustAllPresOffsets.Size = new System.Drawing.Size(75, 36);
			this.btnAdjustAllPresOffsets.TabIndex = 6;
			this.btnAdjustAllPresOffsets.Text = "Adjust All Pres Offsets";
			this.btnAdjustAllPresOffsets.UseVisualStyleBackColor = true;
			this.btnAdjustAllPresOffsets.Click += new System.EventHandler(btnAdjustAllPresOffsets_Click);
			// grpCalDynamic
			this.grpCalDynamic.Controls.Add(this.labelDynmCalStabUnits);
			this.grpCalDynamic.Controls.Add(this.numericUpDownDynamicCalStability);
			this.grpCalDynamic.Controls.Add(this.labelDyanmicCalStability);
			this.grpCalDynamic.Controls.Add(this.labelDynamicCalRpmUnits);
			this.grpCalDynamic.Controls.Add(this.numericDynamicCalRpmLimit);
			this.grpCalDynamic.Controls.Add(this.labelDynamicCalRpmLimit);
			this.grpCalDynamic.Controls.Add(this.lblCalibDynInstr);
			this.grpCalDynamic.Controls.Add(this.cmdDynamicCalib);
			this.grpCalDynamic.Controls.Add(this.lblCalDyn4);
			this.grpCalDynamic.Controls.Add(this.nDynamicNozzle);
			this.grpCalDynamic.Controls.Add(this.lblCalDyn3);
			this.grpCalDynamic.Controls.Add(this.lblCalDyn2);
			this.grpCalDynamic.Controls.Add(this.nDynamicBooster);
			this.grpCalDynamic.Controls.Add(this.lblCalDyn1);
			this.grpCalDynamic.Location = new System.Drawing.Point(20, 303);
			this.grpCalDynamic.Name = "grpCalDynamic";
			this.grpCalDynamic.Size = new System.Drawing.Size(487, 143);
			this.grpCalDynamic.TabIndex = 12;
			this.grpCalDynamic.TabStop = false;
			this.grpCalDynamic.Text = "5)  Dynamic Booster Calib";
			// labelDynmCalStabUnits
			this.labelDynmCalStabUnits.AutoSize = true;
			this.labelDynmCalStabUnits.Location = new System.Drawing.Point(183, 98);
			this.labelDynmCalStabUnits.Name = "labelDynmCalStabUnits";
			this.labelDynmCalStabUnits.Size = new System.Drawing.Size(43, 13);
			this.labelDynmCalStabUnits.TabIndex = 29;
			this.labelDynmCalStabUnits.Text = "bar/min";
			// numericUpDownDynamicCalStability
			this.numericUpDownDynamicCalStability.DecimalPlaces = 2;
			this.numericUpDownDynamicCalStability.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.numericUpDownDynamicCalStability.Location = new System.Drawing.Point(108, 96);
			this.numericUpDownDynamicCalStability.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownDynamicCalStability.Name = "numericUpDownDynamicCalStability";
			this.numericUpDownDynamicCalStability.Size = new System.Drawing.Size(67, 20);
			this.numericUpDownDynamicCalStability.TabIndex = 28;
			this.numericUpDownDynamicCalStability.Value = new decimal(new int[] {
            75,
            0,
            0,
            131072});
			// labelDyanmicCalStability
			this.labelDyanmicCalStability.AutoSize = true;
			this.labelDyanmicCalStability.Location = new System.Drawing.Point(15, 98);
			this.labelDyanmicCalStability.Name = "labelDyanmicCalStability";
			this.labelDyanmicCalStability.Size = new System.Drawing.Size(67, 13);
			this.labelDyanmicCalStability.TabIndex = 27;
			this.labelDyanmicCalStability.Text = "Stability Limit";
			// labelDynamicCalRpmUnits
			this.labelDynamicCalRpmUnits.AutoSize = true;
			this.labelDynamicCalRpmUnits.Location = new System.Drawing.Point(181, 72);
			this.labelDynamicCalRpmUnits.Name = "labelDynamicCalRpmUnits";
			this.labelDynamicCalRpmUnits.Size = new System.Drawing.Size(37, 13);
			this.labelDynamicCalRpmUnits.TabIndex = 26;
			this.labelDynamicCalRpmUnits.Text = "st/sec";
			// numericDynamicCalRpmLimit
			this.numericDynamicCalRpmLimit.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericDynamicCalRpmLimit.Location = new System.Drawing.Point(108, 70);
			this.numericDynamicCalRpmLimit.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.numericDynamicCalRpmLimit.Minimum = new decimal(new int[] {
            1400,
            0,
            0,
            0});
			this.numericDynamicCalRpmLimit.Name = "numericDynamicCalRpmLimit";
			this.numericDynamicCalRpmLimit.Size = new System.Drawing.Size(67, 20);
			this.numericDynamicCalRpmLimit.TabIndex = 25;
			this.numericDynamicCalRpmLimit.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			// labelDynamicCalRpmLimit
			this.labelDynamicCalRpmLimit.AutoSize = true;
			this.labelDynamicCalRpmLimit.Location = new System.Drawing.Point(15, 72);
			this.labelDynamicCalRpmLimit.Name = "labelDynamicCalRpmLimit";
			this.labelDynamicCalRpmLimit.Size = new System.Drawing.Size(31, 13);
			this.labelDynamicCalRpmLimit.TabIndex = 24;
			this.labelDynamicCalRpmLimit.Text = "RPM";
			// lblCalibDynInstr
			this.lblCalibDynInstr.AutoSize = true;
			this.lblCalibDynInstr.Location = new System.Drawing.Point(228, 8);
			this.lblCalibDynInstr.Name = "lblCalibDynInstr";
			this.lblCalibDynInstr.Size = new System.Drawing.Size(242, 91);
			this.lblCalibDynInstr.TabIndex = 23;
			this.lblCalibDynInstr.Text = resources.GetString("lblCalibDynInstr.Text");
			// cmdDynamicCalib
			this.cmdDynamicCalib.Location = new System.Drawing.Point(381, 104);
			this.cmdDynamicCalib.Name = "cmdDynamicCalib";
			this.cmdDynamicCalib.Size = new System.Drawing.Size(100, 36);
			this.cmdDynamicCalib.TabIndex = 22;
			this.cmdDynamicCalib.Text = "Dynamically Calib Booster Span";
			this.cmdDynamicCalib.UseVisualStyleBackColor = true;
			this.cmdDynamicCalib.Click += new System.EventHandler(cmdDynamicCalib_Click);
			// lblCalDyn4
			this.lblCalDyn4.AutoSize = true;
			this.lblCalDyn4.Location = new System.Drawing.Point(181, 47);
			this.lblCalDyn4.Name = "lblCalDyn4";
			this.lblCalDyn4.Size = new System.Drawing.Size(22, 13);
			this.lblCalDyn4.TabIndex = 21;
			this.lblCalDyn4.Text = "bar";
			// nDynamicNozzle
			this.nDynamicNozzle.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nDynamicNozzle.Location = new System.Drawing.Point(108, 45);
			this.nDynamicNozzle.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
			this.nDynamicNozzle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            0});
			this.nDynamicNozzle.Name = "nDynamicNozzle";
			this.nDynamicNozzle.Size = new System.Drawing.Size(67, 20);
			this.nDynamicNozzle.TabIndex = 20;
			this.nDynamicNozzle.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
			// lblCalDyn3
			this.lblCalDyn3.AutoSize = true;
			this.lblCalDyn3.Location = new System.Drawing.Point(15, 47);
			this.lblCalDyn3.Name = "lblCalDyn3";
			this.lblCalDyn3.Size = new System.Drawing.Size(73, 13);
			this.lblCalDyn3.TabIndex = 19;
			this.lblCalDyn3.Text = "BPR Pressure";
			// lblCalDyn2
			this.lblCalDyn2.AutoSize = true;
			this.lblCalDyn2.Location = new System.Drawing.Point(181, 21);
			this.lblCalDyn2.Name = "lblCalDyn2";
			this.lblCalDyn2.Size = new System.Drawing.Size(22, 13);
			this.lblCalDyn2.TabIndex = 18;
			this.lblCalDyn2.Text = "bar";
			// nDynamicBooster
			this.nDynamicBooster.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nDynamicBooster.Location = new System.Drawing.Point(108, 19);
			this.nDynamicBooster.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.nDynamicBooster.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.nDynamicBooster.Name = "nDynamicBooster";
			this.nDynamicBooster.Size = new System.Drawing.Size(67, 20);
			this.nDynamicBooster.TabIndex = 17;
			this.nDynamicBooster.Value = new decimal(new int[] {
            280,
            0,
            0,
            0});
			// lblCalDyn1
			this.lblCalDyn1.AutoSize = true;
			this.lblCalDyn1.Location = new System.Drawing.Point(15, 21);
			this.lblCalDyn1.Name = "lblCalDyn1";
			this.lblCalDyn1.Size = new System.Drawing.Size(87, 13);
			this.lblCalDyn1.TabIndex = 16;
			this.lblCalDyn1.Text = "Booster Pressure";
			// grpStability
			this.grpStability.Controls.Add(this.nStabilityWait);
			this.grpStability.Controls.Add(this.lblMaxWait);
			this.grpStability.Controls.Add(this.nStabilityLimit);
			this.grpStability.Controls.Add(this.lblStabilizationRange);
			this.grpStability.Location = new System.Drawing.Point(513, 299);
			this.grpStability.Name = "grpStability";
			this.grpStability.Size = new System.Drawing.Size(164, 103);
			this.grpStability.TabIndex = 11;
			this.grpStability.TabStop = false;
			this.grpStability.Text = "Pres Stabilization Values";
			// nStabilityWait
			this.nStabilityWait.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nStabilityWait.Location = new System.Drawing.Point(75, 72);
			this.nStabilityWait.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nStabilityWait.Name = "nStabilityWait";
			this.nStabilityWait.Size = new System.Drawing.Size(67, 20);
			this.nStabilityWait.TabIndex = 8;
			this.nStabilityWait.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// lblMaxWait
			this.lblMaxWait.AutoSize = true;
			this.lblMaxWait.Location = new System.Drawing.Point(6, 56);
			this.lblMaxWait.Name = "lblMaxWait";
			this.lblMaxWait.Size = new System.Drawing.Size(137, 13);
			this.lblMaxWait.TabIndex = 7;
			this.lblMaxWait.Text = "Max Stabilization Time (min)";
			// nStabilityLimit
			this.nStabilityLimit.DecimalPlaces = 2;
			this.nStabilityLimit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.nStabilityLimit.Location = new System.Drawing.Point(75, 32);
			this.nStabilityLimit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nStabilityLimit.Name = "nStabilityLimit";
			this.nStabilityLimit.Size = new System.Drawing.Size(67, 20);
			this.nStabilityLimit.TabIndex = 6;
			this.nStabilityLimit.Value = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			// lblStabilizationRange
			this.lblStabilizationRange.AutoSize = true;
			this.lblStabilizationRange.Location = new System.Drawing.Point(6, 16);
			this.lblStabilizationRange.Name = "lblStabilizationRange";
			this.lblStabilizationRange.Size = new System.Drawing.Size(112, 13);
			this.lblStabilizationRange.TabIndex = 5;
			this.lblStabilizationRange.Text = "Stability Limit (bar/min)";
			// grpRefPresRange
			this.grpRefPresRange.Controls.Add(this.lblRefPresRange);
			this.grpRefPresRange.Controls.Add(this.rbRefPres1200);
			this.grpRefPresRange.Controls.Add(this.rbRefPres1100);
			this.grpRefPresRange.Controls.Add(this.cmdSetRefPresRange);
			this.grpRefPresRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpRefPresRange.Location = new System.Drawing.Point(20, 14);
			this.grpRefPresRange.Name = "grpRefPresRange";
			this.grpRefPresRange.Size = new System.Drawing.Size(268, 119);
			this.grpRefPresRange.TabIndex = 10;
			this.grpRefPresRange.TabStop = false;
			this.grpRefPresRange.Text = "1)  Ref Pressure Range";
			// lblRefPresRange
			this.lblRefPresRange.AutoSize = true;
			this.lblRefPresRange.Location = new System.Drawing.Point(6, 12);
			this.lblRefPresRange.Name = "lblRefPresRange";
			this.lblRefPresRange.Size = new System.Drawing.Size(254, 39);
			this.lblRefPresRange.TabIndex = 3;
			this.lblRefPresRange.Text = "the reference pressure range must match the output \r\nrange of the device it is co" +
                "nnected to.  this must be \r\nset before any pressure calibrations are preformed.";
			// rbRefPres1200
			this.rbRefPres1200.AutoSize = true;
			this.rbRefPres1200.Location = new System.Drawing.Point(20, 92);
			this.rbRefPres1200.Name = "rbRefPres1200";
			this.rbRefPres1200.Size = new System.Drawing.Size(98, 17);
			this.rbRefPres1200.TabIndex = 2;
			this.rbRefPres1200.Tag = "0";
			this.rbRefPres1200.Text = "1200 SL (600b)";
			this.rbRefPres1200.UseVisualStyleBackColor = true;
			// rbRefPres1100
			this.rbRefPres1100.AutoSize = true;
			this.rbRefPres1100.Checked = true;
			this.rbRefPres1100.Location = new System.Drawing.Point(20, 73);
			this.rbRefPres1100.Name = "rbRefPres1100";
			this.rbRefPres1100.Size = new System.Drawing.Size(111, 17);
			this.rbRefPres1100.TabIndex = 1;
			this.rbRefPres1100.TabStop = true;
			this.rbRefPres1100.Tag = "0";
			this.rbRefPres1100.Text = "1100/1200 (400b)";
			this.rbRefPres1100.UseVisualStyleBackColor = true;
			// cmdSetRefPresRange
			this.cmdSetRefPresRange.Location = new System.Drawing.Point(167, 73);
			this.cmdSetRefPresRange.Name = "cmdSetRefPresRange";
			this.cmdSetRefPresRange.Size = new System.Drawing.Size(75, 36);
			this.cmdSetRefPresRange.TabIndex = 0;
			this.cmdSetRefPresRange.Text = "Set Ref Pres Range";
			this.cmdSetRefPresRange.UseVisualStyleBackColor = true;
			this.cmdSetRefPresRange.Click += new System.EventHandler(cmdSetRefPresRange_Click);
			// groupBox3
			this.groupBox3.Controls.Add(this.lblTOffsetDesc);
			this.groupBox3.Controls.Add(this.cmdAdjChillerTemp);
			this.groupBox3.Controls.Add(this.cmdAdjNozzleTemp);
			this.groupBox3.Controls.Add(this.lblOffset2);
			this.groupBox3.Controls.Add(this.nMeasuredTemp);
			this.groupBox3.Controls.Add(this.lblOffset1);
			this.groupBox3.Location = new System.Drawing.Point(298, 14);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(379, 119);
			this.groupBox3.TabIndex = 9;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "2)  Temp  Offset Calib";
			// lblTOffsetDesc
			this.lblTOffsetDesc.AutoSize = true;
			this.lblTOffsetDesc.Location = new System.Drawing.Point(23, 25);
			this.lblTOffsetDesc.Name = "lblTOffsetDesc";
			this.lblTOffsetDesc.Size = new System.Drawing.Size(145, 26);
			this.lblTOffsetDesc.TabIndex = 14;
		}
        #endregion
    }
}
