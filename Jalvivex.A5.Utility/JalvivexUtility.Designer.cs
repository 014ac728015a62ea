namespace Jalvivex.A5.Utility
{
    public partial class JalvivexUtility
    {
        #region Component Designer generated code.
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalvivexUtility));
            this.cmdNzIm60.TabIndex = 56;
            this.cmdNzIm60.Text = "nzim 60000";
            this.cmdNzIm60.UseVisualStyleBackColor = true;
            this.cmdNzIm60.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdNzIm50.Location = new System.Drawing.Point(327, 313);
            this.cmdNzIm50.Name = "cmdNzIm50";
            this.cmdNzIm50.Size = new System.Drawing.Size(49, 36);
            this.cmdNzIm50.TabIndex = 55;
            this.cmdNzIm50.Text = "nzim 50000";
            this.cmdNzIm50.UseVisualStyleBackColor = true;
            this.cmdNzIm50.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdNzIm40.Location = new System.Drawing.Point(272, 313);
            this.cmdNzIm40.Name = "cmdNzIm40";
            this.cmdNzIm40.Size = new System.Drawing.Size(49, 36);
            this.cmdNzIm40.TabIndex = 54;
            this.cmdNzIm40.Text = "nzim 40000";
            this.cmdNzIm40.UseVisualStyleBackColor = true;
            this.cmdNzIm40.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdDoff.Location = new System.Drawing.Point(474, 285);
            this.cmdDoff.Name = "cmdDoff";
            this.cmdDoff.Size = new System.Drawing.Size(49, 22);
            this.cmdDoff.TabIndex = 53;
            this.cmdDoff.Text = "doff";
            this.cmdDoff.UseVisualStyleBackColor = true;
            this.cmdDoff.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdDFof.Location = new System.Drawing.Point(474, 313);
            this.cmdDFof.Name = "cmdDFof";
            this.cmdDFof.Size = new System.Drawing.Size(49, 22);
            this.cmdDFof.TabIndex = 52;
            this.cmdDFof.Text = "dfof";
            this.cmdDFof.UseVisualStyleBackColor = true;
            this.cmdDFof.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdDsby.Location = new System.Drawing.Point(474, 257);
            this.cmdDsby.Name = "cmdDsby";
            this.cmdDsby.Size = new System.Drawing.Size(49, 22);
            this.cmdDsby.TabIndex = 51;
            this.cmdDsby.Text = "dsby";
            this.cmdDsby.UseVisualStyleBackColor = true;
            this.cmdDsby.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdDon.Location = new System.Drawing.Point(474, 229);
            this.cmdDon.Name = "cmdDon";
            this.cmdDon.Size = new System.Drawing.Size(49, 22);
            this.cmdDon.TabIndex = 50;
            this.cmdDon.Text = "don";
            this.cmdDon.UseVisualStyleBackColor = true;
            this.cmdDon.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdMOff.Location = new System.Drawing.Point(382, 231);
            this.cmdMOff.Name = "cmdMOff";
            this.cmdMOff.Size = new System.Drawing.Size(49, 34);
            this.cmdMOff.TabIndex = 49;
            this.cmdMOff.Text = "moff";
            this.cmdMOff.UseVisualStyleBackColor = true;
            this.cmdMOff.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.lblCmd3Response.AutoSize = true;
            this.lblCmd3Response.Location = new System.Drawing.Point(66, 186);
            this.lblCmd3Response.Name = "lblCmd3Response";
            this.lblCmd3Response.Size = new System.Drawing.Size(0, 13);
            this.lblCmd3Response.TabIndex = 48;
            this.lblCmd2Response.AutoSize = true;
            this.lblCmd2Response.Location = new System.Drawing.Point(66, 140);
            this.lblCmd2Response.Name = "lblCmd2Response";
            this.lblCmd2Response.Size = new System.Drawing.Size(0, 13);
            this.lblCmd2Response.TabIndex = 47;
            this.lblCmd1Response.AutoSize = true;
            this.lblCmd1Response.Location = new System.Drawing.Point(66, 94);
            this.lblCmd1Response.Name = "lblCmd1Response";
            this.lblCmd1Response.Size = new System.Drawing.Size(0, 13);
            this.lblCmd1Response.TabIndex = 46;
            this.cmdSend3.Location = new System.Drawing.Point(477, 163);
            this.cmdSend3.Name = "cmdSend3";
            this.cmdSend3.Size = new System.Drawing.Size(55, 19);
            this.cmdSend3.TabIndex = 45;
            this.cmdSend3.Text = "Send3";
            this.cmdSend3.UseVisualStyleBackColor = true;
            this.cmdSend3.Click += new System.EventHandler(this.cmdSend3_Click);
            this.cmdSend2.Location = new System.Drawing.Point(477, 117);
            this.cmdSend2.Name = "cmdSend2";
            this.cmdSend2.Size = new System.Drawing.Size(55, 21);
            this.cmdSend2.TabIndex = 44;
            this.cmdSend2.Text = "Send2";
            this.cmdSend2.UseVisualStyleBackColor = true;
            this.cmdSend2.Click += new System.EventHandler(this.cmdSend2_Click);
            this.cmdSend1.Location = new System.Drawing.Point(477, 71);
            this.cmdSend1.Name = "cmdSend1";
            this.cmdSend1.Size = new System.Drawing.Size(55, 23);
            this.cmdSend1.TabIndex = 43;
            this.cmdSend1.Text = "Send1";
            this.cmdSend1.UseVisualStyleBackColor = true;
            this.cmdSend1.Click += new System.EventHandler(this.cmdSend1_Click);
            this.txtCmd3.Location = new System.Drawing.Point(48, 163);
            this.txtCmd3.Name = "txtCmd3";
            this.txtCmd3.Size = new System.Drawing.Size(421, 20);
            this.txtCmd3.TabIndex = 42;
            this.txtCmd2.Location = new System.Drawing.Point(47, 118);
            this.txtCmd2.Name = "txtCmd2";
            this.txtCmd2.Size = new System.Drawing.Size(422, 20);
            this.txtCmd2.TabIndex = 41;
            this.txtCmd1.Location = new System.Drawing.Point(48, 71);
            this.txtCmd1.Name = "txtCmd1";
            this.txtCmd1.Size = new System.Drawing.Size(423, 20);
            this.txtCmd1.TabIndex = 40;
            this.cmdRpm3000.Location = new System.Drawing.Point(327, 271);
            this.cmdRpm3000.Name = "cmdRpm3000";
            this.cmdRpm3000.Size = new System.Drawing.Size(49, 36);
            this.cmdRpm3000.TabIndex = 39;
            this.cmdRpm3000.Text = "rpm 3000";
            this.cmdRpm3000.UseVisualStyleBackColor = true;
            this.cmdRpm3000.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdRpm0.Location = new System.Drawing.Point(272, 271);
            this.cmdRpm0.Name = "cmdRpm0";
            this.cmdRpm0.Size = new System.Drawing.Size(49, 36);
            this.cmdRpm0.TabIndex = 38;
            this.cmdRpm0.Text = "rpm 0";
            this.cmdRpm0.UseVisualStyleBackColor = true;
            this.cmdRpm0.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdGoto.Location = new System.Drawing.Point(327, 231);
            this.cmdGoto.Name = "cmdGoto";
            this.cmdGoto.Size = new System.Drawing.Size(49, 34);
            this.cmdGoto.TabIndex = 37;
            this.cmdGoto.Text = "goto 3000";
            this.cmdGoto.UseVisualStyleBackColor = true;
            this.cmdGoto.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdHome.Location = new System.Drawing.Point(272, 231);
            this.cmdHome.Name = "cmdHome";
            this.cmdHome.Size = new System.Drawing.Size(49, 34);
            this.cmdHome.TabIndex = 36;
            this.cmdHome.Text = "home";
            this.cmdHome.UseVisualStyleBackColor = true;
            this.cmdHome.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdNzof.Location = new System.Drawing.Point(103, 288);
            this.cmdNzof.Name = "cmdNzof";
            this.cmdNzof.Size = new System.Drawing.Size(49, 19);
            this.cmdNzof.TabIndex = 35;
            this.cmdNzof.Text = "nzof";
            this.cmdNzof.UseVisualStyleBackColor = true;
            this.cmdNzof.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdNzon.Location = new System.Drawing.Point(48, 288);
            this.cmdNzon.Name = "cmdNzon";
            this.cmdNzon.Size = new System.Drawing.Size(49, 19);
            this.cmdNzon.TabIndex = 34;
            this.cmdNzon.Text = "nzon";
            this.cmdNzon.UseVisualStyleBackColor = true;
            this.cmdNzon.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdChof.Location = new System.Drawing.Point(103, 254);
            this.cmdChof.Name = "cmdChof";
            this.cmdChof.Size = new System.Drawing.Size(49, 19);
            this.cmdChof.TabIndex = 33;
            this.cmdChof.Text = "chof";
            this.cmdChof.UseVisualStyleBackColor = true;
            this.cmdChof.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdChon.Location = new System.Drawing.Point(48, 254);
            this.cmdChon.Name = "cmdChon";
            this.cmdChon.Size = new System.Drawing.Size(49, 19);
            this.cmdChon.TabIndex = 32;
            this.cmdChon.Text = "chon";
            this.cmdChon.UseVisualStyleBackColor = true;
            this.cmdChon.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdVoff.Location = new System.Drawing.Point(103, 220);
            this.cmdVoff.Name = "cmdVoff";
            this.cmdVoff.Size = new System.Drawing.Size(49, 19);
            this.cmdVoff.TabIndex = 31;
            this.cmdVoff.Text = "voff";
            this.cmdVoff.UseVisualStyleBackColor = true;
            this.cmdVoff.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            this.cmdVon.Location = new System.Drawing.Point(48, 220);
            this.cmdVon.Name = "cmdVon";
            this.cmdVon.Size = new System.Drawing.Size(49, 19);
            this.cmdVon.TabIndex = 30;
            this.cmdVon.Text = "von";
            this.cmdVon.UseVisualStyleBackColor = true;
            this.cmdVon.Click += new System.EventHandler(this.cmdDeviceCommand_Click);
            // 
            // tabLogBook
            // 
            this.tabLogBook.Controls.Add(this.btnClearLogBook);
            this.tabLogBook.Controls.Add(this.treeLogBook);
            this.tabLogBook.Location = new System.Drawing.Point(4, 22);
            this.tabLogBook.Name = "tabLogBook";
            this.tabLogBook.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogBook.Size = new System.Drawing.Size(826, 453);
            this.tabLogBook.TabIndex = 5;
            this.tabLogBook.Text = "LogBook";
            this.tabLogBook.UseVisualStyleBackColor = true;
            this.tabLogBook.Leave += new System.EventHandler(this.tabLogBook_Leave);
            this.tabLogBook.Enter += new System.EventHandler(this.tabLogBook_Enter);
            // 
            // btnClearLogBook
            // 
            this.btnClearLogBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearLogBook.Location = new System.Drawing.Point(593, 405);
            this.btnClearLogBook.Name = "btnClearLogBook";
            this.btnClearLogBook.Size = new System.Drawing.Size(83, 20);
            this.btnClearLogBook.TabIndex = 1;
            this.btnClearLogBook.Text = "clear logbook";
            this.btnClearLogBook.UseVisualStyleBackColor = true;
            this.btnClearLogBook.Click += new System.EventHandler(this.btnClearLogBook_Click);
            // 
            // treeLogBook
            // 
            this.treeLogBook.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeLogBook.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeLogBook.Location = new System.Drawing.Point(6, 6);
            this.treeLogBook.Name = "treeLogBook";
            this.treeLogBook.Size = new System.Drawing.Size(679, 389);
            this.treeLogBook.TabIndex = 0;
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.groupBoxInstrumentID);
            this.tabAbout.Controls.Add(this.labelSvn);
            this.tabAbout.Controls.Add(this.lblAboutDevice);
            this.tabAbout.Controls.Add(this.lblAboutRes);
            this.tabAbout.Controls.Add(this.lblAboutBoot);
            this.tabAbout.Controls.Add(this.lblAboutHw);
            this.tabAbout.Controls.Add(this.lvVersionInfo);
            this.tabAbout.Controls.Add(this.lblDiagVersion);
            this.tabAbout.Controls.Add(this.lblHWID);
            this.tabAbout.Controls.Add(this.lblDevice);
            this.tabAbout.Controls.Add(this.lblResident);
            this.tabAbout.Controls.Add(this.lblBootloader);
            this.tabAbout.Location = new System.Drawing.Point(4, 22);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbout.Size = new System.Drawing.Size(826, 453);
            this.tabAbout.TabIndex = 12;
            this.tabAbout.Text = "About";
            this.tabAbout.UseVisualStyleBackColor = true;
            this.tabAbout.Enter += new System.EventHandler(this.tabAbout_Enter);
            // 
            // groupBoxInstrumentID
            // 
            this.groupBoxInstrumentID.Controls.Add(this.labelIDSerialNumber);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDMfgDate);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDBoardLevel);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDModelRevision);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDModelCode);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDConfigSize);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDSerialNumberT);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDMfgDateStampT);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDBoardLevelT);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDModelRevisionT);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDModelCodeT);
            this.groupBoxInstrumentID.Controls.Add(this.labelIDConfigSizeT);
            this.groupBoxInstrumentID.Location = new System.Drawing.Point(20, 353);
            this.groupBoxInstrumentID.Name = "groupBoxInstrumentID";
            this.groupBoxInstrumentID.Size = new System.Drawing.Size(367, 80);
            this.groupBoxInstrumentID.TabIndex = 24;
            this.groupBoxInstrumentID.TabStop = false;
            this.groupBoxInstrumentID.Text = "Instrument ID";
            // 
            // labelIDSerialNumber
            // 
            this.labelIDSerialNumber.AutoSize = true;
            this.labelIDSerialNumber.Location = new System.Drawing.Point(107, 16);
            this.labelIDSerialNumber.Name = "labelIDSerialNumber";
            this.labelIDSerialNumber.Size = new System.Drawing.Size(22, 13);
            this.labelIDSerialNumber.TabIndex = 11;
            this.labelIDSerialNumber.Text = "-----";
            // 
            // labelIDMfgDate
            // 
            this.labelIDMfgDate.AutoSize = true;
            this.labelIDMfgDate.Location = new System.Drawing.Point(107, 48);
            this.labelIDMfgDate.Name = "labelIDMfgDate";
            this.labelIDMfgDate.Size = new System.Drawing.Size(22, 13);
            this.labelIDMfgDate.TabIndex = 10;
            this.labelIDMfgDate.Text = "-----";
            // 
            // labelIDBoardLevel
            // 
            this.labelIDBoardLevel.AutoSize = true;
            this.labelIDBoardLevel.Location = new System.Drawing.Point(303, 17);
            this.labelIDBoardLevel.Name = "labelIDBoardLevel";
            this.labelIDBoardLevel.Size = new System.Drawing.Size(22, 13);
            this.labelIDBoardLevel.TabIndex = 9;
            this.labelIDBoardLevel.Text = "-----";
            this.labelIDBoardLevel.Visible = false;
            // 
            // labelIDModelRevision
            // 
            this.labelIDModelRevision.AutoSize = true;
            this.labelIDModelRevision.Location = new System.Drawing.Point(303, 32);
            this.labelIDModelRevision.Name = "labelIDModelRevision";
            this.labelIDModelRevision.Size = new System.Drawing.Size(22, 13);
            this.labelIDModelRevision.TabIndex = 8;
            this.labelIDModelRevision.Text = "-----";
            this.labelIDModelRevision.Visible = false;
            // 
            // labelIDModelCode
            // 
            this.labelIDModelCode.AutoSize = true;
            this.labelIDModelCode.Location = new System.Drawing.Point(107, 32);
            this.labelIDModelCode.Name = "labelIDModelCode";
            this.labelIDModelCode.Size = new System.Drawing.Size(22, 13);
            this.labelIDModelCode.TabIndex = 7;
            this.labelIDModelCode.Text = "-----";
            // 
            // labelIDConfigSize
            // 
            this.labelIDConfigSize.AutoSize = true;
            this.labelIDConfigSize.Location = new System.Drawing.Point(303, 48);
            this.labelIDConfigSize.Name = "labelIDConfigSize";
            this.labelIDConfigSize.Size = new System.Drawing.Size(22, 13);
            this.labelIDConfigSize.TabIndex = 6;
            this.labelIDConfigSize.Text = "-----";
            this.labelIDConfigSize.Visible = false;
            // 
            // labelIDSerialNumberT
            // 
            this.labelIDSerialNumberT.AutoSize = true;
            this.labelIDSerialNumberT.Location = new System.Drawing.Point(12, 16);
            this.labelIDSerialNumberT.Name = "labelIDSerialNumberT";
            this.labelIDSerialNumberT.Size = new System.Drawing.Size(73, 13);
            this.labelIDSerialNumberT.TabIndex = 5;
            this.labelIDSerialNumberT.Text = "Serial Number";
            // 
            // labelIDMfgDateStampT
            // 
            this.labelIDMfgDateStampT.AutoSize = true;
            this.labelIDMfgDateStampT.Location = new System.Drawing.Point(26, 48);
            this.labelIDMfgDateStampT.Name = "labelIDMfgDateStampT";
            this.labelIDMfgDateStampT.Size = new System.Drawing.Size(60, 13);
            this.labelIDMfgDateStampT.TabIndex = 4;
            this.labelIDMfgDateStampT.Text = "Mfg.  Date ";
            // 
            // labelIDBoardLevelT
            // 
            this.labelIDBoardLevelT.AutoSize = true;
            this.labelIDBoardLevelT.Location = new System.Drawing.Point(207, 18);
            this.labelIDBoardLevelT.Name = "labelIDBoardLevelT";
            this.labelIDBoardLevelT.Size = new System.Drawing.Size(64, 13);
            this.labelIDBoardLevelT.TabIndex = 3;
            this.labelIDBoardLevelT.Text = "Board Level";
            this.labelIDBoardLevelT.Visible = false;
            // 
            // labelIDModelRevisionT
            // 
            this.labelIDModelRevisionT.AutoSize = true;
            this.labelIDModelRevisionT.Location = new System.Drawing.Point(207, 32);
            this.labelIDModelRevisionT.Name = "labelIDModelRevisionT";
            this.labelIDModelRevisionT.Size = new System.Drawing.Size(80, 13);
            this.labelIDModelRevisionT.TabIndex = 2;
            this.labelIDModelRevisionT.Text = "Model Revision";
            this.labelIDModelRevisionT.Visible = false;
            // 
            // labelIDModelCodeT
            // 
            this.labelIDModelCodeT.AutoSize = true;
            this.labelIDModelCodeT.Location = new System.Drawing.Point(20, 32);
            this.labelIDModelCodeT.Name = "labelIDModelCodeT";
            this.labelIDModelCodeT.Size = new System.Drawing.Size(64, 13);
            this.labelIDModelCodeT.TabIndex = 1;
            this.labelIDModelCodeT.Text = "Model Code";
            // 
            // labelIDConfigSizeT
            // 
            this.labelIDConfigSizeT.AutoSize = true;
            this.labelIDConfigSizeT.Location = new System.Drawing.Point(207, 49);
            this.labelIDConfigSizeT.Name = "labelIDConfigSizeT";
            this.labelIDConfigSizeT.Size = new System.Drawing.Size(60, 13);
            this.labelIDConfigSizeT.TabIndex = 0;
            this.labelIDConfigSizeT.Text = "Config Size";
            this.labelIDConfigSizeT.Visible = false;
            // 
            // labelSvn
            // 
            this.labelSvn.AutoSize = true;
            this.labelSvn.Enabled = false;
            this.labelSvn.Location = new System.Drawing.Point(252, 29);
            this.labelSvn.Name = "labelSvn";
            this.labelSvn.Size = new System.Drawing.Size(44, 13);
            this.labelSvn.TabIndex = 23;
            this.labelSvn.Text = "SvnInfo";
            this.labelSvn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAboutDevice
            // 
            this.lblAboutDevice.AutoSize = true;
            this.lblAboutDevice.Location = new System.Drawing.Point(17, 328);
            this.lblAboutDevice.Name = "lblAboutDevice";
            this.lblAboutDevice.Size = new System.Drawing.Size(86, 13);
            this.lblAboutDevice.TabIndex = 22;
            this.lblAboutDevice.Text = "Device Firmware";
            // 
            // lblAboutRes
            // 
            this.lblAboutRes.AutoSize = true;
            this.lblAboutRes.Location = new System.Drawing.Point(17, 307);
            this.lblAboutRes.Name = "lblAboutRes";
            this.lblAboutRes.Size = new System.Drawing.Size(94, 13);
            this.lblAboutRes.TabIndex = 21;
            this.lblAboutRes.Text = "Resident Firmware";
            // 
            // lblAboutBoot
            // 
            this.lblAboutBoot.AutoSize = true;
            this.lblAboutBoot.Location = new System.Drawing.Point(17, 287);
            this.lblAboutBoot.Name = "lblAboutBoot";
            this.lblAboutBoot.Size = new System.Drawing.Size(103, 13);
            this.lblAboutBoot.TabIndex = 20;
            this.lblAboutBoot.Text = "Bootloader Firmware";
            // 
            // lblAboutHw
            // 
            this.lblAboutHw.AutoSize = true;
            this.lblAboutHw.Location = new System.Drawing.Point(17, 255);
            this.lblAboutHw.Name = "lblAboutHw";
            this.lblAboutHw.Size = new System.Drawing.Size(97, 13);
            this.lblAboutHw.TabIndex = 19;
            this.lblAboutHw.Text = "Hardware Revision";
            // 
            // lvVersionInfo
            // 
            this.lvVersionInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Assembly,
            this.Version,
            this.Path});
            this.lvVersionInfo.GridLines = true;
            this.lvVersionInfo.Location = new System.Drawing.Point(20, 54);
            this.lvVersionInfo.MultiSelect = false;
            this.lvVersionInfo.Name = "lvVersionInfo";
            this.lvVersionInfo.ShowGroups = false;
            this.lvVersionInfo.Size = new System.Drawing.Size(715, 194);
            this.lvVersionInfo.TabIndex = 18;
            this.lvVersionInfo.UseCompatibleStateImageBehavior = false;
            this.lvVersionInfo.View = System.Windows.Forms.View.Details;
            // 
            // Assembly
            // 
            this.Assembly.Text = "Assembly";
            this.Assembly.Width = 120;
            // 
            // Version
            // 
            this.Version.Text = "Version";
            this.Version.Width = 80;
            // 
            // Path
            // 
            this.Path.Text = "Path";
            this.Path.Width = 510;
            // 
            // lblDiagVersion
            // 
            this.lblDiagVersion.AutoSize = true;
            this.lblDiagVersion.Location = new System.Drawing.Point(51, 29);
            this.lblDiagVersion.Name = "lblDiagVersion";
            this.lblDiagVersion.Size = new System.Drawing.Size(142, 13);
            this.lblDiagVersion.TabIndex = 17;
            this.lblDiagVersion.Text = "Software Version Information";
            // 
            // lblHWID
            // 
            this.lblHWID.AutoSize = true;
            this.lblHWID.Location = new System.Drawing.Point(155, 255);
            this.lblHWID.Name = "lblHWID";
            this.lblHWID.Size = new System.Drawing.Size(64, 13);
            this.lblHWID.TabIndex = 16;
            this.lblHWID.Text = "HardwareID";
            this.lblHWID.Visible = false;
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(156, 328);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(41, 13);
            this.lblDevice.TabIndex = 15;
            this.lblDevice.Text = "Device";
            this.lblDevice.Visible = false;
            // 
            // lblResident
            // 
            this.lblResident.AutoSize = true;
            this.lblResident.Location = new System.Drawing.Point(156, 307);
            this.lblResident.Name = "lblResident";
            this.lblResident.Size = new System.Drawing.Size(49, 13);
            this.lblResident.TabIndex = 14;
            this.lblResident.Text = "Resident";
            this.lblResident.Visible = false;
            // 
            // lblBootloader
            // 
            this.lblBootloader.AutoSize = true;
            this.lblBootloader.Location = new System.Drawing.Point(156, 287);
            this.lblBootloader.Name = "lblBootloader";
            this.lblBootloader.Size = new System.Drawing.Size(62, 13);
            this.lblBootloader.TabIndex = 13;
            this.lblBootloader.Text = "BootLoader";
            this.lblBootloader.Visible = false;
            // 
            // tabDiagMonitor
            // 
            this.tabDiagMonitor.AutoScroll = true;
            this.tabDiagMonitor.Controls.Add(this.cmdClear);
            this.tabDiagMonitor.Controls.Add(this.nDiag4);
            this.tabDiagMonitor.Controls.Add(this.nDiag3);
            this.tabDiagMonitor.Controls.Add(this.nDiag2);
            this.tabDiagMonitor.Controls.Add(this.chkDiag4);
            this.tabDiagMonitor.Controls.Add(this.chkDiag3);
            this.tabDiagMonitor.Controls.Add(this.chkDiag2);
            this.tabDiagMonitor.Controls.Add(this.zgDiag);
            this.tabDiagMonitor.Location = new System.Drawing.Point(4, 22);
            this.tabDiagMonitor.Name = "tabDiagMonitor";
            this.tabDiagMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiagMonitor.Size = new System.Drawing.Size(826, 453);
            this.tabDiagMonitor.TabIndex = 13;
            this.tabDiagMonitor.Text = "Monitor";
            this.tabDiagMonitor.UseVisualStyleBackColor = true;
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(681, 428);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(52, 20);
            this.cmdClear.TabIndex = 20;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // nDiag4
            // 
            this.nDiag4.Location = new System.Drawing.Point(453, 429);
            this.nDiag4.Maximum = new decimal(new int[] {
            186,
            0,
            0,
            0});
            this.nDiag4.Name = "nDiag4";
            this.nDiag4.Size = new System.Drawing.Size(46, 20);
            this.nDiag4.TabIndex = 19;
            this.nDiag4.ValueChanged += new System.EventHandler(this.nDiag4_ValueChanged);
            // 
            // nDiag3
            // 
            this.nDiag3.Location = new System.Drawing.Point(283, 429);
            this.nDiag3.Maximum = new decimal(new int[] {
            186,
            0,
            0,
            0});
            this.nDiag3.Name = "nDiag3";
            this.nDiag3.Size = new System.Drawing.Size(44, 20);
            this.nDiag3.TabIndex = 18;
            this.nDiag3.ValueChanged += new System.EventHandler(this.nDiag3_ValueChanged);
            // 
            // nDiag2
            // 
            this.nDiag2.Location = new System.Drawing.Point(88, 429);
            this.nDiag2.Maximum = new decimal(new int[] {
            186,
            0,
            0,
            0});
            this.nDiag2.Name = "nDiag2";
            this.nDiag2.Size = new System.Drawing.Size(41, 20);
            this.nDiag2.TabIndex = 17;
            this.nDiag2.ValueChanged += new System.EventHandler(this.nuDiag2_ValueChanged);
            // 
            // chkDiag4
            // 
            this.chkDiag4.AutoSize = true;
            this.chkDiag4.Location = new System.Drawing.Point(393, 432);
            this.chkDiag4.Name = "chkDiag4";
            this.chkDiag4.Size = new System.Drawing.Size(54, 17);
            this.chkDiag4.TabIndex = 4;
            this.chkDiag4.Text = "Diag4";
            this.chkDiag4.UseVisualStyleBackColor = true;
            this.chkDiag4.CheckedChanged += new System.EventHandler(this.chkDiag4_CheckedChanged);
            // 
            // chkDiag3
            // 
            this.chkDiag3.AutoSize = true;
            this.chkDiag3.Location = new System.Drawing.Point(223, 432);
            this.chkDiag3.Name = "chkDiag3";
            this.chkDiag3.Size = new System.Drawing.Size(54, 17);
            this.chkDiag3.TabIndex = 3;
            this.chkDiag3.Text = "Diag3";
            this.chkDiag3.UseVisualStyleBackColor = true;
            this.chkDiag3.CheckedChanged += new System.EventHandler(this.chkDiag3_CheckedChanged);
            // 
            // chkDiag2
            // 
            this.chkDiag2.AutoSize = true;
            this.chkDiag2.Location = new System.Drawing.Point(28, 432);
            this.chkDiag2.Name = "chkDiag2";
            this.chkDiag2.Size = new System.Drawing.Size(54, 17);
            this.chkDiag2.TabIndex = 2;
            this.chkDiag2.Text = "Diag2";
            this.chkDiag2.UseVisualStyleBackColor = true;
            this.chkDiag2.CheckedChanged += new System.EventHandler(this.chkDiag2_CheckedChanged);
            // 
            // zgDiag
            // 
            this.zgDiag.AutoSize = true;
            this.zgDiag.Location = new System.Drawing.Point(7, 6);
            this.zgDiag.Name = "zgDiag";
            this.zgDiag.ScrollGrace = 0D;
            this.zgDiag.ScrollMaxX = 0D;
            this.zgDiag.ScrollMaxY = 0D;
            this.zgDiag.ScrollMaxY2 = 0D;
            this.zgDiag.ScrollMinX = 0D;
            this.zgDiag.ScrollMinY = 0D;
            this.zgDiag.ScrollMinY2 = 0D;
            this.zgDiag.Size = new System.Drawing.Size(813, 417);
            this.zgDiag.TabIndex = 0;
            this.zgDiag.DoubleClick += new System.EventHandler(this.zgDiag_DoubleClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlStatusBar.Controls.Add(this.lblStatus);
            this.pnlStatusBar.Location = new System.Drawing.Point(66, 521);
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Size = new System.Drawing.Size(764, 21);
            this.pnlStatusBar.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(-2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(761, 19);
            this.lblStatus.TabIndex = 0;
            //
            // btnAbort
            // 
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbort.Location = new System.Drawing.Point(8, 523);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(52, 20);
            this.btnAbort.TabIndex = 1;
            this.btnAbort.Text = "ABORT";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            //
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "hwc";
            this.saveFileDialog1.FileName = "JalvivexConfig";
            this.saveFileDialog1.Filter = "HW Config Files(*.hwc)|*.hwc|All files (*.*)|*.*";
            this.saveFileDialog1.InitialDirectory = "c:\\chem32\\drivers\\veltadex\\bravetia\\configuration";
            //
            // openFileDialog1
            //
            this.openFileDialog1.DefaultExt = "hwc";
            this.openFileDialog1.FileName = "JalvivexConfig";
            this.openFileDialog1.Filter = "HW Config Files(*.hwc)|*.hwc|All files (*.*)|*.*";
            this.openFileDialog1.InitialDirectory = "c:\\chem32\\drivers\\veltadex\\bravetia\\configuration";
            //
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.splState);
            this.panel1.Location = new System.Drawing.Point(66, 494);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 24);
            this.panel1.TabIndex = 4;
            // 
            // splState
            // 
            this.splState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splState.Location = new System.Drawing.Point(0, 0);
            this.splState.Name = "splState";
            // 
            // splState.Panel1
            //
            this.splState.Panel1.Controls.Add(this.lblState);
            // 
            // splState.Panel2
            // 
            this.splState.Panel2.Controls.Add(this.splDetail);
            this.splState.Size = new System.Drawing.Size(764, 24);
            this.splState.SplitterDistance = 131;
            this.splState.TabIndex = 0;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(6, 4);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(0, 13);
            this.lblState.TabIndex = 0;
            // 
            // splDetail
            // 
            this.splDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splDetail.Location = new System.Drawing.Point(0, 0);
            this.splDetail.Name = "splDetail";
            // 
            // splDetail.Panel1
            //
            this.splDetail.Panel1.Controls.Add(this.lblError);
            // 
            // splDetail.Panel2
            // 
            this.splDetail.Panel2.Controls.Add(this.lblDescription);
            this.splDetail.Size = new System.Drawing.Size(629, 24);
            this.splDetail.SplitterDistance = 143;
            this.splDetail.TabIndex = 0;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Location = new System.Drawing.Point(12, 4);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 13);
            this.lblError.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(13, 4);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(0, 13);
            this.lblDescription.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "OffLED.bmp");
            this.imageList1.Images.SetKeyName(1, "YellowLED.bmp");
            this.imageList1.Images.SetKeyName(2, "GreenLED.bmp");
            this.imageList1.Images.SetKeyName(3, "RedLED.bmp");
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(150, 210);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(67, 20);
            this.numericUpDown1.TabIndex = 22;
            this.numericUpDown1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(142, 331);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 48);
            this.button1.TabIndex = 16;
            this.button1.Text = "Run LoopBack Test";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown2.Location = new System.Drawing.Point(150, 90);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.numericUpDown2.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(67, 20);
            this.numericUpDown2.TabIndex = 14;
            this.numericUpDown2.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown3.Location = new System.Drawing.Point(150, 237);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.numericUpDown3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(67, 20);
            this.numericUpDown3.TabIndex = 25;
            this.numericUpDown3.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown4.Location = new System.Drawing.Point(150, 184);
            this.numericUpDown4.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(67, 20);
            this.numericUpDown4.TabIndex = 19;
            this.numericUpDown4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown5.Location = new System.Drawing.Point(150, 64);
            this.numericUpDown5.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDown5.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(67, 20);
            this.numericUpDown5.TabIndex = 11;
            this.numericUpDown5.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // tmrLogger
            // 
            this.tmrLogger.Enabled = true;
            this.tmrLogger.Interval = 15000;
            this.tmrLogger.Tick += new System.EventHandler(this.tmrLogger_Tick);
            // 
            // cbInvertBoosterDirection
            // 
            this.cbInvertBoosterDirection.AutoSize = true;
            this.cbInvertBoosterDirection.Location = new System.Drawing.Point(15, 254);
            this.cbInvertBoosterDirection.Name = "cbInvertBoosterDirection";
            this.cbInvertBoosterDirection.Size = new System.Drawing.Size(137, 17);
            this.cbInvertBoosterDirection.TabIndex = 12;
            this.cbInvertBoosterDirection.Tag = "8192";
            this.cbInvertBoosterDirection.Text = "Invert Booster Direction";
            this.cbInvertBoosterDirection.UseVisualStyleBackColor = true;
            this.cbInvertBoosterDirection.CheckedChanged += new System.EventHandler(this.chkOption_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 544);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.pnlStatusBar);
            this.Controls.Add(this.TabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "JalvivexUtility";
            this.Text = "Jalvivex SFC Systems Maintenance Utility";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JalvivexUtility_FormClosing);
            this.TabControl.ResumeLayout(false);
            this.tabConnections.ResumeLayout(false);
            this.tabConnections.PerformLayout();
            this.grpInstSelect.ResumeLayout(false);
            this.grpInstSelect.PerformLayout();
            this.StatusTab.ResumeLayout(false);
            this.StatusTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BoosterLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChillerLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BPRLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NozzleLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValveLED)).EndInit();
            this.tabPresMonitor.ResumeLayout(false);
            this.tabPresMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLT_Span)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnST_Span)).EndInit();
            this.tabTemperature.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTempTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnTempLT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnTempST)).EndInit();
            this.tabLeakCheck.ResumeLayout(false);
            this.tabLeakCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnLeakTestPres)).EndInit();
            this.tabLoopBack.ResumeLayout(false);
            this.tabLoopBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nLoopBackDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nReadyDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nThermalLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLoopBackBPRPres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLoopBackBoosterPres)).EndInit();
            this.tabNozzleTest.ResumeLayout(false);
            this.tabNozzleTest.PerformLayout();
            this.grpRestrictor.ResumeLayout(false);
            this.grpRestrictor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nBprHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBoosterHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBprMed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBoosterMed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTestDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStepDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBprLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBoosterLow)).EndInit();
            this.tabCalibration.ResumeLayout(false);
            this.groupSpanCalib.ResumeLayout(false);
            this.groupSpanCalib.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnDecayToPres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPumpToPres)).EndInit();
            this.groupOffsetCalib.ResumeLayout(false);
            this.groupOffsetCalib.PerformLayout();
            this.grpCalDynamic.ResumeLayout(false);
            this.grpCalDynamic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDynamicCalStability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDynamicCalRpmLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nDynamicNozzle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nDynamicBooster)).EndInit();
            this.grpStability.ResumeLayout(false);
            this.grpStability.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStabilityWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStabilityLimit)).EndInit();
            this.grpRefPresRange.ResumeLayout(false);
            this.grpRefPresRange.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMeasuredTemp)).EndInit();
            this.tabPageNISTCalibration.ResumeLayout(false);
            this.tabPageNISTCalibration.PerformLayout();
            this.groupBoxNISTPresStability.ResumeLayout(false);
            this.groupBoxNISTPresStability.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNISTStabTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNISTStabPr)).EndInit();
            this.groupBoxNISTPressureSpan.ResumeLayout(false);
            this.groupBoxNISTPressureSpan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNISTDecayTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNISTPumpTo)).EndInit();
            this.groupBoxNISTPressureOffset.ResumeLayout(false);
            this.groupBoxNISTTempCal.ResumeLayout(false);
            this.groupBoxNISTTempCal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNISTTemp)).EndInit();
            this.tabPageRefCalibration.ResumeLayout(false);
            this.groupBoxRefCal5.ResumeLayout(false);
            this.groupBoxRefCal5.PerformLayout();
            this.groupBoxRefCal1.ResumeLayout(false);
            this.groupBoxRefCal1.PerformLayout();
            this.groupBoxRefCal4.ResumeLayout(false);
            this.groupBoxRefCal4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefCalDecayTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefCalPumpTo)).EndInit();
            this.groupBoxRefCal3.ResumeLayout(false);
            this.groupBoxRefCal2.ResumeLayout(false);
            this.groupBoxRefCal2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefCalStabTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefCalStabPressure)).EndInit();
            this.tabJalvivexMfg.ResumeLayout(false);
            this.tabJalvivexMfg.PerformLayout();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.tabLogBook.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            this.groupBoxInstrumentID.ResumeLayout(false);
            this.groupBoxInstrumentID.PerformLayout();
            this.tabDiagMonitor.ResumeLayout(false);
            this.tabDiagMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nDiag4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nDiag3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nDiag2)).EndInit();
            this.pnlStatusBar.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splState.Panel1.ResumeLayout(false);
            this.splState.Panel1.PerformLayout();
            this.splState.Panel2.ResumeLayout(false);
            this.splState.ResumeLayout(false);
            this.splDetail.Panel1.ResumeLayout(false);
            this.splDetail.Panel1.PerformLayout();
            this.splDetail.Panel2.ResumeLayout(false);
            this.splDetail.Panel2.PerformLayout();
            this.splDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
