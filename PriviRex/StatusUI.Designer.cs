namespace PriviRex
{
    partial class StatusUI
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusUI));
            this.panelStatus = new System.Windows.Forms.Panel();
            this.pictureBox_ShowList = new System.Windows.Forms.PictureBox();
            this.pictureBox_ListHiLites = new System.Windows.Forms.PictureBox();
            this.panelMenuSelector = new System.Windows.Forms.Panel();
            this.contextMenuStrip_PopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Control = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_InjWash = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_NotReadyInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxInjWash30Sec = new System.Windows.Forms.PictureBox();
            this.pictureBox_BoosterImage = new System.Windows.Forms.PictureBox();
            this.pictureBox_NozzleImage = new System.Windows.Forms.PictureBox();
            this.pictureBoxCO2_Tank = new System.Windows.Forms.PictureBox();
            this.labelNozzleTemperatureValue = new System.Windows.Forms.Label();
            this.labelNozzleTemperatureUnit = new System.Windows.Forms.Label();
            this.labelChillerTemperatureUnit = new System.Windows.Forms.Label();
            this.labelChillerTemperatureValue = new System.Windows.Forms.Label();
            this.labelBoosterPressureValue = new System.Windows.Forms.Label();
            this.labelBackPressureValue = new System.Windows.Forms.Label();
            this.labelBoosterPressure = new System.Windows.Forms.Label();
            this.labelBackPressure = new System.Windows.Forms.Label();
            this.pictureBoxControl = new System.Windows.Forms.PictureBox();
            this.labelVolFlowValue = new System.Windows.Forms.Label();
            this.labelDensityValue = new System.Windows.Forms.Label();
            this.labelMassFlowValue = new System.Windows.Forms.Label();
            this.labelDeltaPressureValue = new System.Windows.Forms.Label();
            this.labelVolFlowUnit = new System.Windows.Forms.Label();
            this.labelDensityUnit = new System.Windows.Forms.Label();
            this.labelMassFlowUnit = new System.Windows.Forms.Label();
            this.labelVolFlow = new System.Windows.Forms.Label();
            this.labelDensity = new System.Windows.Forms.Label();
            this.labelDeltaPressureUnit = new System.Windows.Forms.Label();
            this.labelMassFlow = new System.Windows.Forms.Label();
            this.labelDeltaPressure = new System.Windows.Forms.Label();
            this.labelBoosterSpeedValue = new System.Windows.Forms.Label();
            this.labelBPRPositionValue = new System.Windows.Forms.Label();
            this.labelCO2SupplyPressureValue = new System.Windows.Forms.Label();
            this.labelAuxPressureValue = new System.Windows.Forms.Label();
            this.labelReferencePressureValue = new System.Windows.Forms.Label();
            this.labelBoosterSpeedUnit = new System.Windows.Forms.Label();
            this.labelBPRPositionUnit = new System.Windows.Forms.Label();
            this.labelCO2SupplyPressureUnit = new System.Windows.Forms.Label();
            this.labelAuxPressureUnit = new System.Windows.Forms.Label();
            this.labelReferencePressureUnit = new System.Windows.Forms.Label();
            this.labelBoosterSpeed = new System.Windows.Forms.Label();
            this.labelBPRPosition = new System.Windows.Forms.Label();
            this.labelCO2SupplyPressure = new System.Windows.Forms.Label();
            this.labelAuxPressure = new System.Windows.Forms.Label();
            this.labelReferencePressure = new System.Windows.Forms.Label();
            this.labelRunState = new System.Windows.Forms.Label();
            this.labelNotReadyState = new System.Windows.Forms.Label();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.toolTipNotReady = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipInjWash30 = new System.Windows.Forms.ToolTip(this.components);
            this.timerInjWashRunning = new System.Windows.Forms.Timer(this.components);
            this.toolTip_OnOffControl = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_ModuleName = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ShowList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ListHiLites)).BeginInit();
            this.panelMenuSelector.SuspendLayout();
            this.contextMenuStrip_PopupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInjWash30Sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BoosterImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_NozzleImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCO2_Tank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.Transparent;
            this.panelStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStatus.BackgroundImage")));
            this.panelStatus.Controls.Add(this.pictureBox_ShowList);
            this.panelStatus.Controls.Add(this.pictureBox_ListHiLites);
            this.panelStatus.Controls.Add(this.panelMenuSelector);
            this.panelStatus.Controls.Add(this.pictureBoxControl);
            this.panelStatus.Controls.Add(this.labelVolFlowValue);
            this.panelStatus.Controls.Add(this.labelDensityValue);
            this.panelStatus.Controls.Add(this.labelMassFlowValue);
            this.panelStatus.Controls.Add(this.labelDeltaPressureValue);
            this.panelStatus.Controls.Add(this.labelVolFlowUnit);
            this.panelStatus.Controls.Add(this.labelDensityUnit);
            this.panelStatus.Controls.Add(this.labelMassFlowUnit);
            this.panelStatus.Controls.Add(this.labelVolFlow);
            this.panelStatus.Controls.Add(this.labelDensity);
            this.panelStatus.Controls.Add(this.labelDeltaPressureUnit);
            this.panelStatus.Controls.Add(this.labelMassFlow);
            this.panelStatus.Controls.Add(this.labelDeltaPressure);
            this.panelStatus.Controls.Add(this.labelBoosterSpeedValue);
            this.panelStatus.Controls.Add(this.labelBPRPositionValue);
            this.panelStatus.Controls.Add(this.labelCO2SupplyPressureValue);
            this.panelStatus.Controls.Add(this.labelAuxPressureValue);
            this.panelStatus.Controls.Add(this.labelReferencePressureValue);
            this.panelStatus.Controls.Add(this.labelBoosterSpeedUnit);
            this.panelStatus.Controls.Add(this.labelBPRPositionUnit);
            this.panelStatus.Controls.Add(this.labelCO2SupplyPressureUnit);
            this.panelStatus.Controls.Add(this.labelAuxPressureUnit);
            this.panelStatus.Controls.Add(this.labelReferencePressureUnit);
            this.panelStatus.Controls.Add(this.labelBoosterSpeed);
            this.panelStatus.Controls.Add(this.labelBPRPosition);
            this.panelStatus.Controls.Add(this.labelCO2SupplyPressure);
            this.panelStatus.Controls.Add(this.labelAuxPressure);
            this.panelStatus.Controls.Add(this.labelReferencePressure);
            this.panelStatus.Controls.Add(this.labelRunState);
            this.panelStatus.Controls.Add(this.labelNotReadyState);
            this.panelStatus.Controls.Add(this.labelDeviceName);
            this.panelStatus.Location = new System.Drawing.Point(0, 0);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(218, 400);
            this.panelStatus.TabIndex = 0;
            // 
            // pictureBox_ShowList
            // 
            this.pictureBox_ShowList.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_ShowList.Image")));
            this.pictureBox_ShowList.Location = new System.Drawing.Point(193, 3);
            this.pictureBox_ShowList.Name = "pictureBox_ShowList";
            this.pictureBox_ShowList.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_ShowList.TabIndex = 4;
            this.pictureBox_ShowList.TabStop = false;
            this.pictureBox_ShowList.MouseLeave += new System.EventHandler(this.pictureBox_ShowList_MouseLeave);
            this.pictureBox_ShowList.Click += new System.EventHandler(this.pictureBox_ShowList_Click);
            this.pictureBox_ShowList.MouseEnter += new System.EventHandler(this.pictureBox_ShowList_MouseEnter);
            // 
            // pictureBox_ListHiLites
            // 
            this.pictureBox_ListHiLites.Image = global::PriviRex.Properties.Resources.hilite_off;
            this.pictureBox_ListHiLites.Location = new System.Drawing.Point(192, 2);
            this.pictureBox_ListHiLites.Name = "pictureBox_ListHiLites";
            this.pictureBox_ListHiLites.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_ListHiLites.TabIndex = 118;
            this.pictureBox_ListHiLites.TabStop = false;
            // 
            // panelMenuSelector
            // 
            this.panelMenuSelector.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.panelMenuSelector.Controls.Add(this.pictureBoxInjWash30Sec);
            this.panelMenuSelector.Controls.Add(this.pictureBox_BoosterImage);
            this.panelMenuSelector.Controls.Add(this.pictureBox_NozzleImage);
            this.panelMenuSelector.Controls.Add(this.pictureBoxCO2_Tank);
            this.panelMenuSelector.Controls.Add(this.labelNozzleTemperatureValue);
            this.panelMenuSelector.Controls.Add(this.labelNozzleTemperatureUnit);
            this.panelMenuSelector.Controls.Add(this.labelChillerTemperatureUnit);
            this.panelMenuSelector.Controls.Add(this.labelChillerTemperatureValue);
            this.panelMenuSelector.Controls.Add(this.labelBoosterPressureValue);
            this.panelMenuSelector.Controls.Add(this.labelBackPressureValue);
            this.panelMenuSelector.Controls.Add(this.labelBoosterPressure);
            this.panelMenuSelector.Controls.Add(this.labelBackPressure);
            this.panelMenuSelector.Location = new System.Drawing.Point(1, 55);
            this.panelMenuSelector.Name = "panelMenuSelector";
            this.panelMenuSelector.Size = new System.Drawing.Size(216, 140);
            this.panelMenuSelector.TabIndex = 117;
            // 
            // contextMenuStrip_PopupMenu
            // 
            this.contextMenuStrip_PopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Settings,
            this.toolStripSeparator1,
            this.toolStripMenuItem_Control,
            this.toolStripMenuItem_InjWash,
            this.toolStripSeparator2,
            this.toolStripMenuItem_NotReadyInformation});
            this.contextMenuStrip_PopupMenu.Name = "contextMenuStrip_PopupMenu";
            this.contextMenuStrip_PopupMenu.Size = new System.Drawing.Size(196, 104);
            this.contextMenuStrip_PopupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_PopupMenu_Opening);
            // 
            // toolStripMenuItem_Settings
            // 
            this.toolStripMenuItem_Settings.Name = "toolStripMenuItem_Settings";
            this.toolStripMenuItem_Settings.Size = new System.Drawing.Size(195, 22);
            this.toolStripMenuItem_Settings.Text = "Method...";
            this.toolStripMenuItem_Settings.Click += new System.EventHandler(this.toolStripMenuItem_Settings_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // toolStripMenuItem_Control
            // 
            this.toolStripMenuItem_Control.Name = "toolStripMenuItem_Control";
            this.toolStripMenuItem_Control.Size = new System.Drawing.Size(195, 22);
            this.toolStripMenuItem_Control.Text = "Control...";
            this.toolStripMenuItem_Control.Click += new System.EventHandler(this.toolStripMenuItem_Control_Click);
            // 
            // toolStripMenuItem_InjWash
            // 
            this.toolStripMenuItem_InjWash.Name = "toolStripMenuItem_InjWash";
            this.toolStripMenuItem_InjWash.Size = new System.Drawing.Size(195, 22);
            this.toolStripMenuItem_InjWash.Text = "Inj Wash 30Sec";
            this.toolStripMenuItem_InjWash.Click += new System.EventHandler(this.toolStripMenuItem_InjWash_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(192, 6);
            // 
            // toolStripMenuItem_NotReadyInformation
            // 
            this.toolStripMenuItem_NotReadyInformation.Name = "toolStripMenuItem_NotReadyInformation";
            this.toolStripMenuItem_NotReadyInformation.Size = new System.Drawing.Size(195, 22);
            this.toolStripMenuItem_NotReadyInformation.Text = "Not Ready Information";
            this.toolStripMenuItem_NotReadyInformation.Click += new System.EventHandler(this.toolStripMenuItem_NotReadyInformation_Click);
            // 
            // pictureBoxInjWash30Sec
            // 
            this.pictureBoxInjWash30Sec.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInjWash30Sec.Image")));
            this.pictureBoxInjWash30Sec.Location = new System.Drawing.Point(6, 107);
            this.pictureBoxInjWash30Sec.Name = "pictureBoxInjWash30Sec";
            this.pictureBoxInjWash30Sec.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxInjWash30Sec.TabIndex = 116;
            this.pictureBoxInjWash30Sec.TabStop = false;
            this.pictureBoxInjWash30Sec.MouseLeave += new System.EventHandler(this.pictureBoxInjWash30Sec_MouseLeave);
            this.pictureBoxInjWash30Sec.Click += new System.EventHandler(this.pictureBoxInjWash30Sec_Click);
            this.pictureBoxInjWash30Sec.MouseHover += new System.EventHandler(this.pictureBoxInjWash30Sec_MouseHover);
            this.pictureBoxInjWash30Sec.MouseEnter += new System.EventHandler(this.pictureBoxInjWash30Sec_MouseEnter);
            // 
            // pictureBox_BoosterImage
            // 
            this.pictureBox_BoosterImage.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.pictureBox_BoosterImage.Image = global::PriviRex.Properties.Resources.booster;
            this.pictureBox_BoosterImage.Location = new System.Drawing.Point(56, 15);
            this.pictureBox_BoosterImage.Name = "pictureBox_BoosterImage";
            this.pictureBox_BoosterImage.Size = new System.Drawing.Size(49, 37);
            this.pictureBox_BoosterImage.TabIndex = 3;
            this.pictureBox_BoosterImage.TabStop = false;
            // 
            // pictureBox_NozzleImage
            // 
            this.pictureBox_NozzleImage.BackgroundImage = global::PriviRex.Properties.Resources.bpr;
            this.pictureBox_NozzleImage.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.pictureBox_NozzleImage.Location = new System.Drawing.Point(63, 85);
            this.pictureBox_NozzleImage.Name = "pictureBox_NozzleImage";
            this.pictureBox_NozzleImage.Size = new System.Drawing.Size(42, 32);
            this.pictureBox_NozzleImage.TabIndex = 2;
            this.pictureBox_NozzleImage.TabStop = false;
            // 
            // pictureBoxCO2_Tank
            // 
            this.pictureBoxCO2_Tank.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxCO2_Tank.BackgroundImage")));
            this.pictureBoxCO2_Tank.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.pictureBoxCO2_Tank.Location = new System.Drawing.Point(6, 3);
            this.pictureBoxCO2_Tank.Name = "pictureBoxCO2_Tank";
            this.pictureBoxCO2_Tank.Size = new System.Drawing.Size(22, 79);
            this.pictureBoxCO2_Tank.TabIndex = 1;
            this.pictureBoxCO2_Tank.TabStop = false;
            // 
            // labelNozzleTemperatureValue
            // 
            this.labelNozzleTemperatureValue.BackColor = System.Drawing.Color.Transparent;
            this.labelNozzleTemperatureValue.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.labelNozzleTemperatureValue.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelNozzleTemperatureValue.ForeColor = System.Drawing.Color.Red;
            this.labelNozzleTemperatureValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNozzleTemperatureValue.Location = new System.Drawing.Point(32, 117);
            this.labelNozzleTemperatureValue.Name = "labelNozzleTemperatureValue";
            this.labelNozzleTemperatureValue.Size = new System.Drawing.Size(50, 16);
            this.labelNozzleTemperatureValue.TabIndex = 67;
            this.labelNozzleTemperatureValue.Text = "-";
            this.labelNozzleTemperatureValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelNozzleTemperatureValue.MouseLeave += new System.EventHandler(this.labelLeaveSetpoint_MouseLeave);
            this.labelNozzleTemperatureValue.Click += new System.EventHandler(this.SetpointEdit_Click);
            this.labelNozzleTemperatureValue.MouseEnter += new System.EventHandler(this.labelEnterSetpoint_MouseEnter);
            // 
            // labelNozzleTemperatureUnit
            // 
            this.labelNozzleTemperatureUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelNozzleTemperatureUnit.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.labelNozzleTemperatureUnit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelNozzleTemperatureUnit.ForeColor = System.Drawing.Color.Red;
            this.labelNozzleTemperatureUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNozzleTemperatureUnit.Location = new System.Drawing.Point(84, 117);
            this.labelNozzleTemperatureUnit.Name = "labelNozzleTemperatureUnit";
            this.labelNozzleTemperatureUnit.Size = new System.Drawing.Size(21, 16);
            this.labelNozzleTemperatureUnit.TabIndex = 112;
            this.labelNozzleTemperatureUnit.Text = "˚C";
            this.labelNozzleTemperatureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNozzleTemperatureUnit.MouseLeave += new System.EventHandler(this.labelLeaveSetpoint_MouseLeave);
            this.labelNozzleTemperatureUnit.Click += new System.EventHandler(this.SetpointEdit_Click);
            this.labelNozzleTemperatureUnit.MouseEnter += new System.EventHandler(this.labelEnterSetpoint_MouseEnter);
            // 
            // labelChillerTemperatureUnit
            // 
            this.labelChillerTemperatureUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelChillerTemperatureUnit.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.labelChillerTemperatureUnit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelChillerTemperatureUnit.ForeColor = System.Drawing.Color.Blue;
            this.labelChillerTemperatureUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelChillerTemperatureUnit.Location = new System.Drawing.Point(88, 55);
            this.labelChillerTemperatureUnit.Name = "labelChillerTemperatureUnit";
            this.labelChillerTemperatureUnit.Size = new System.Drawing.Size(21, 16);
            this.labelChillerTemperatureUnit.TabIndex = 113;
            this.labelChillerTemperatureUnit.Text = "˚C";
            this.labelChillerTemperatureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelChillerTemperatureValue
            // 
            this.labelChillerTemperatureValue.BackColor = System.Drawing.Color.Transparent;
            this.labelChillerTemperatureValue.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.labelChillerTemperatureValue.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelChillerTemperatureValue.ForeColor = System.Drawing.Color.Blue;
            this.labelChillerTemperatureValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelChillerTemperatureValue.Location = new System.Drawing.Point(32, 55);
            this.labelChillerTemperatureValue.Name = "labelChillerTemperatureValue";
            this.labelChillerTemperatureValue.Size = new System.Drawing.Size(50, 16);
            this.labelChillerTemperatureValue.TabIndex = 68;
            this.labelChillerTemperatureValue.Text = "-";
            this.labelChillerTemperatureValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBoosterPressureValue
            // 
            this.labelBoosterPressureValue.BackColor = System.Drawing.Color.Transparent;
            this.labelBoosterPressureValue.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.labelBoosterPressureValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelBoosterPressureValue.ForeColor = System.Drawing.Color.Black;
            this.labelBoosterPressureValue.Image = ((System.Drawing.Image)(resources.GetObject("labelBoosterPressureValue.Image")));
            this.labelBoosterPressureValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBoosterPressureValue.Location = new System.Drawing.Point(122, 15);
            this.labelBoosterPressureValue.Margin = new System.Windows.Forms.Padding(0);
            this.labelBoosterPressureValue.Name = "labelBoosterPressureValue";
            this.labelBoosterPressureValue.Size = new System.Drawing.Size(84, 32);
            this.labelBoosterPressureValue.TabIndex = 71;
            this.labelBoosterPressureValue.Text = "-";
            this.labelBoosterPressureValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBackPressureValue
            // 
            this.labelBackPressureValue.BackColor = System.Drawing.Color.Transparent;
            this.labelBackPressureValue.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.labelBackPressureValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelBackPressureValue.ForeColor = System.Drawing.Color.Black;
            this.labelBackPressureValue.Image = ((System.Drawing.Image)(resources.GetObject("labelBackPressureValue.Image")));
            this.labelBackPressureValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBackPressureValue.Location = new System.Drawing.Point(122, 85);
            this.labelBackPressureValue.Margin = new System.Windows.Forms.Padding(0);
            this.labelBackPressureValue.Name = "labelBackPressureValue";
            this.labelBackPressureValue.Size = new System.Drawing.Size(84, 32);
            this.labelBackPressureValue.TabIndex = 72;
            this.labelBackPressureValue.Text = "-";
            this.labelBackPressureValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBackPressureValue.MouseLeave += new System.EventHandler(this.labelLeaveSetpoint_MouseLeave);
            this.labelBackPressureValue.Click += new System.EventHandler(this.SetpointEdit_Click);
            this.labelBackPressureValue.MouseEnter += new System.EventHandler(this.labelEnterSetpoint_MouseEnter);
            // 
            // labelBoosterPressure
            // 
            this.labelBoosterPressure.AutoSize = true;
            this.labelBoosterPressure.BackColor = System.Drawing.Color.Transparent;
            this.labelBoosterPressure.Font = new System.Drawing.Font("Arial", 8F);
            this.labelBoosterPressure.ForeColor = System.Drawing.Color.Black;
            this.labelBoosterPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBoosterPressure.Location = new System.Drawing.Point(115, 47);
            this.labelBoosterPressure.Name = "labelBoosterPressure";
            this.labelBoosterPressure.Size = new System.Drawing.Size(92, 14);
            this.labelBoosterPressure.TabIndex = 114;
            this.labelBoosterPressure.Text = "Booster Pressure";
            // 
            // labelBackPressure
            // 
            this.labelBackPressure.AutoSize = true;
            this.labelBackPressure.BackColor = System.Drawing.Color.Transparent;
            this.labelBackPressure.ContextMenuStrip = this.contextMenuStrip_PopupMenu;
            this.labelBackPressure.Font = new System.Drawing.Font("Arial", 8F);
            this.labelBackPressure.ForeColor = System.Drawing.Color.Black;
            this.labelBackPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBackPressure.Location = new System.Drawing.Point(126, 117);
            this.labelBackPressure.Name = "labelBackPressure";
            this.labelBackPressure.Size = new System.Drawing.Size(74, 14);
            this.labelBackPressure.TabIndex = 115;
            this.labelBackPressure.Text = "BPR Pressure";
            this.labelBackPressure.MouseLeave += new System.EventHandler(this.labelLeaveSetpoint_MouseLeave);
            this.labelBackPressure.Click += new System.EventHandler(this.SetpointEdit_Click);
            this.labelBackPressure.MouseEnter += new System.EventHandler(this.labelEnterSetpoint_MouseEnter);
            // 
            // pictureBoxControl
            // 
            this.pictureBoxControl.BackgroundImage = global::PriviRex.Properties.Resources.defaultPic;
            this.pictureBoxControl.Location = new System.Drawing.Point(3, 29);
            this.pictureBoxControl.Name = "pictureBoxControl";
            this.pictureBoxControl.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxControl.TabIndex = 0;
            this.pictureBoxControl.TabStop = false;
            this.pictureBoxControl.MouseLeave += new System.EventHandler(this.pictureBoxControl_MouseLeave);
            this.pictureBoxControl.Click += new System.EventHandler(this.pictureBoxControl_Click);
            this.pictureBoxControl.MouseEnter += new System.EventHandler(this.pictureBoxControl_MouseEnter);
            // 
            // labelVolFlowValue
            // 
            this.labelVolFlowValue.BackColor = System.Drawing.Color.Transparent;
            this.labelVolFlowValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVolFlowValue.ForeColor = System.Drawing.Color.Black;
            this.labelVolFlowValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVolFlowValue.Location = new System.Drawing.Point(124, 374);
            this.labelVolFlowValue.Name = "labelVolFlowValue";
            this.labelVolFlowValue.Size = new System.Drawing.Size(50, 16);
            this.labelVolFlowValue.TabIndex = 104;
            this.labelVolFlowValue.Text = "-";
            this.labelVolFlowValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelVolFlowValue.Visible = false;
            // 
            // labelDensityValue
            // 
            this.labelDensityValue.BackColor = System.Drawing.Color.Transparent;
            this.labelDensityValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelDensityValue.ForeColor = System.Drawing.Color.Black;
            this.labelDensityValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDensityValue.Location = new System.Drawing.Point(124, 352);
            this.labelDensityValue.Name = "labelDensityValue";
            this.labelDensityValue.Size = new System.Drawing.Size(50, 16);
            this.labelDensityValue.TabIndex = 102;
            this.labelDensityValue.Text = "-";
            this.labelDensityValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDensityValue.Visible = false;
            // 
            // labelMassFlowValue
            // 
            this.labelMassFlowValue.BackColor = System.Drawing.Color.Transparent;
            this.labelMassFlowValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelMassFlowValue.ForeColor = System.Drawing.Color.Black;
            this.labelMassFlowValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMassFlowValue.Location = new System.Drawing.Point(124, 330);
            this.labelMassFlowValue.Name = "labelMassFlowValue";
            this.labelMassFlowValue.Size = new System.Drawing.Size(50, 16);
            this.labelMassFlowValue.TabIndex = 100;
            this.labelMassFlowValue.Text = "-";
            this.labelMassFlowValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelMassFlowValue.Visible = false;
            // 
            // labelDeltaPressureValue
            // 
            this.labelDeltaPressureValue.BackColor = System.Drawing.Color.Transparent;
            this.labelDeltaPressureValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelDeltaPressureValue.ForeColor = System.Drawing.Color.Black;
            this.labelDeltaPressureValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDeltaPressureValue.Location = new System.Drawing.Point(124, 222);
            this.labelDeltaPressureValue.Name = "labelDeltaPressureValue";
            this.labelDeltaPressureValue.Size = new System.Drawing.Size(50, 16);
            this.labelDeltaPressureValue.TabIndex = 98;
            this.labelDeltaPressureValue.Text = "-";
            this.labelDeltaPressureValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVolFlowUnit
            // 
            this.labelVolFlowUnit.AutoSize = true;
            this.labelVolFlowUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelVolFlowUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVolFlowUnit.ForeColor = System.Drawing.Color.Black;
            this.labelVolFlowUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVolFlowUnit.Location = new System.Drawing.Point(179, 375);
            this.labelVolFlowUnit.Name = "labelVolFlowUnit";
            this.labelVolFlowUnit.Size = new System.Drawing.Size(40, 14);
            this.labelVolFlowUnit.TabIndex = 105;
            this.labelVolFlowUnit.Text = "mL/min";
            this.labelVolFlowUnit.Visible = false;
            // 
            // labelDensityUnit
            // 
            this.labelDensityUnit.AutoSize = true;
            this.labelDensityUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelDensityUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelDensityUnit.ForeColor = System.Drawing.Color.Black;
            this.labelDensityUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDensityUnit.Location = new System.Drawing.Point(179, 353);
            this.labelDensityUnit.Name = "labelDensityUnit";
            this.labelDensityUnit.Size = new System.Drawing.Size(36, 14);
            this.labelDensityUnit.TabIndex = 103;
            this.labelDensityUnit.Text = "gm/cc";
            this.labelDensityUnit.Visible = false;
            // 
            // labelMassFlowUnit
            // 
            this.labelMassFlowUnit.AutoSize = true;
            this.labelMassFlowUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelMassFlowUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelMassFlowUnit.ForeColor = System.Drawing.Color.Black;
            this.labelMassFlowUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMassFlowUnit.Location = new System.Drawing.Point(179, 331);
            this.labelMassFlowUnit.Name = "labelMassFlowUnit";
            this.labelMassFlowUnit.Size = new System.Drawing.Size(40, 14);
            this.labelMassFlowUnit.TabIndex = 101;
            this.labelMassFlowUnit.Text = "gm/min";
            this.labelMassFlowUnit.Visible = false;
            // 
            // labelVolFlow
            // 
            this.labelVolFlow.AutoSize = true;
            this.labelVolFlow.BackColor = System.Drawing.Color.Transparent;
            this.labelVolFlow.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVolFlow.ForeColor = System.Drawing.Color.Black;
            this.labelVolFlow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVolFlow.Location = new System.Drawing.Point(3, 376);
            this.labelVolFlow.Name = "labelVolFlow";
            this.labelVolFlow.Size = new System.Drawing.Size(49, 14);
            this.labelVolFlow.TabIndex = 93;
            this.labelVolFlow.Text = "Vol Flow";
            this.labelVolFlow.Visible = false;
            // 
            // labelDensity
            // 
            this.labelDensity.AutoSize = true;
            this.labelDensity.BackColor = System.Drawing.Color.Transparent;
            this.labelDensity.Font = new System.Drawing.Font("Arial", 8F);
            this.labelDensity.ForeColor = System.Drawing.Color.Black;
            this.labelDensity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDensity.Location = new System.Drawing.Point(3, 354);
            this.labelDensity.Name = "labelDensity";
            this.labelDensity.Size = new System.Drawing.Size(43, 14);
            this.labelDensity.TabIndex = 92;
            this.labelDensity.Text = "Density";
            this.labelDensity.Visible = false;
            // 
            // labelDeltaPressureUnit
            // 
            this.labelDeltaPressureUnit.AutoSize = true;
            this.labelDeltaPressureUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelDeltaPressureUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelDeltaPressureUnit.ForeColor = System.Drawing.Color.Black;
            this.labelDeltaPressureUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDeltaPressureUnit.Location = new System.Drawing.Point(179, 222);
            this.labelDeltaPressureUnit.Name = "labelDeltaPressureUnit";
            this.labelDeltaPressureUnit.Size = new System.Drawing.Size(23, 14);
            this.labelDeltaPressureUnit.TabIndex = 99;
            this.labelDeltaPressureUnit.Text = "bar";
            // 
            // labelMassFlow
            // 
            this.labelMassFlow.AutoSize = true;
            this.labelMassFlow.BackColor = System.Drawing.Color.Transparent;
            this.labelMassFlow.Font = new System.Drawing.Font("Arial", 8F);
            this.labelMassFlow.ForeColor = System.Drawing.Color.Black;
            this.labelMassFlow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMassFlow.Location = new System.Drawing.Point(3, 332);
            this.labelMassFlow.Name = "labelMassFlow";
            this.labelMassFlow.Size = new System.Drawing.Size(60, 14);
            this.labelMassFlow.TabIndex = 91;
            this.labelMassFlow.Text = "Mass Flow";
            this.labelMassFlow.Visible = false;
            // 
            // labelDeltaPressure
            // 
            this.labelDeltaPressure.AutoSize = true;
            this.labelDeltaPressure.BackColor = System.Drawing.Color.Transparent;
            this.labelDeltaPressure.Font = new System.Drawing.Font("Arial", 8F);
            this.labelDeltaPressure.ForeColor = System.Drawing.Color.Black;
            this.labelDeltaPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDeltaPressure.Location = new System.Drawing.Point(3, 224);
            this.labelDeltaPressure.Name = "labelDeltaPressure";
            this.labelDeltaPressure.Size = new System.Drawing.Size(78, 14);
            this.labelDeltaPressure.TabIndex = 90;
            this.labelDeltaPressure.Text = "Delta Pressure";
            // 
            // labelBoosterSpeedValue
            // 
            this.labelBoosterSpeedValue.BackColor = System.Drawing.Color.Transparent;
            this.labelBoosterSpeedValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelBoosterSpeedValue.ForeColor = System.Drawing.Color.Black;
            this.labelBoosterSpeedValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBoosterSpeedValue.Location = new System.Drawing.Point(124, 311);
            this.labelBoosterSpeedValue.Name = "labelBoosterSpeedValue";
            this.labelBoosterSpeedValue.Size = new System.Drawing.Size(50, 16);
            this.labelBoosterSpeedValue.TabIndex = 96;
            this.labelBoosterSpeedValue.Text = "-";
            this.labelBoosterSpeedValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBPRPositionValue
            // 
            this.labelBPRPositionValue.BackColor = System.Drawing.Color.Transparent;
            this.labelBPRPositionValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelBPRPositionValue.ForeColor = System.Drawing.Color.Black;
            this.labelBPRPositionValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBPRPositionValue.Location = new System.Drawing.Point(124, 290);
            this.labelBPRPositionValue.Name = "labelBPRPositionValue";
            this.labelBPRPositionValue.Size = new System.Drawing.Size(50, 16);
            this.labelBPRPositionValue.TabIndex = 94;
            this.labelBPRPositionValue.Text = "-";
            this.labelBPRPositionValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCO2SupplyPressureValue
            // 
            this.labelCO2SupplyPressureValue.BackColor = System.Drawing.Color.Transparent;
            this.labelCO2SupplyPressureValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCO2SupplyPressureValue.ForeColor = System.Drawing.Color.Black;
            this.labelCO2SupplyPressureValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCO2SupplyPressureValue.Location = new System.Drawing.Point(124, 245);
            this.labelCO2SupplyPressureValue.Name = "labelCO2SupplyPressureValue";
            this.labelCO2SupplyPressureValue.Size = new System.Drawing.Size(50, 16);
            this.labelCO2SupplyPressureValue.TabIndex = 77;
            this.labelCO2SupplyPressureValue.Text = "-";
            this.labelCO2SupplyPressureValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAuxPressureValue
            // 
            this.labelAuxPressureValue.BackColor = System.Drawing.Color.Transparent;
            this.labelAuxPressureValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAuxPressureValue.ForeColor = System.Drawing.Color.Black;
            this.labelAuxPressureValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAuxPressureValue.Location = new System.Drawing.Point(124, 267);
            this.labelAuxPressureValue.Name = "labelAuxPressureValue";
            this.labelAuxPressureValue.Size = new System.Drawing.Size(50, 16);
            this.labelAuxPressureValue.TabIndex = 108;
            this.labelAuxPressureValue.Text = "-";
            this.labelAuxPressureValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelReferencePressureValue
            // 
            this.labelReferencePressureValue.BackColor = System.Drawing.Color.Transparent;
            this.labelReferencePressureValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelReferencePressureValue.ForeColor = System.Drawing.Color.Black;
            this.labelReferencePressureValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelReferencePressureValue.Location = new System.Drawing.Point(124, 201);
            this.labelReferencePressureValue.Name = "labelReferencePressureValue";
            this.labelReferencePressureValue.Size = new System.Drawing.Size(50, 16);
            this.labelReferencePressureValue.TabIndex = 74;
            this.labelReferencePressureValue.Text = "-";
            this.labelReferencePressureValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBoosterSpeedUnit
            // 
            this.labelBoosterSpeedUnit.AutoSize = true;
            this.labelBoosterSpeedUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelBoosterSpeedUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelBoosterSpeedUnit.ForeColor = System.Drawing.Color.Black;
            this.labelBoosterSpeedUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBoosterSpeedUnit.Location = new System.Drawing.Point(179, 311);
            this.labelBoosterSpeedUnit.Name = "labelBoosterSpeedUnit";
            this.labelBoosterSpeedUnit.Size = new System.Drawing.Size(37, 14);
            this.labelBoosterSpeedUnit.TabIndex = 97;
            this.labelBoosterSpeedUnit.Text = "st/sec";
            // 
            // labelBPRPositionUnit
            // 
            this.labelBPRPositionUnit.AutoSize = true;
            this.labelBPRPositionUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelBPRPositionUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelBPRPositionUnit.ForeColor = System.Drawing.Color.Black;
            this.labelBPRPositionUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBPRPositionUnit.Location = new System.Drawing.Point(179, 290);
            this.labelBPRPositionUnit.Name = "labelBPRPositionUnit";
            this.labelBPRPositionUnit.Size = new System.Drawing.Size(16, 14);
            this.labelBPRPositionUnit.TabIndex = 95;
            this.labelBPRPositionUnit.Text = "st";
            // 
            // labelCO2SupplyPressureUnit
            // 
            this.labelCO2SupplyPressureUnit.AutoSize = true;
            this.labelCO2SupplyPressureUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelCO2SupplyPressureUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCO2SupplyPressureUnit.ForeColor = System.Drawing.Color.Black;
            this.labelCO2SupplyPressureUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCO2SupplyPressureUnit.Location = new System.Drawing.Point(179, 245);
            this.labelCO2SupplyPressureUnit.Name = "labelCO2SupplyPressureUnit";
            this.labelCO2SupplyPressureUnit.Size = new System.Drawing.Size(23, 14);
            this.labelCO2SupplyPressureUnit.TabIndex = 78;
            this.labelCO2SupplyPressureUnit.Text = "bar";
            // 
            // labelAuxPressureUnit
            // 
            this.labelAuxPressureUnit.AutoSize = true;
            this.labelAuxPressureUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelAuxPressureUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAuxPressureUnit.ForeColor = System.Drawing.Color.Black;
            this.labelAuxPressureUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAuxPressureUnit.Location = new System.Drawing.Point(179, 267);
            this.labelAuxPressureUnit.Name = "labelAuxPressureUnit";
            this.labelAuxPressureUnit.Size = new System.Drawing.Size(23, 14);
            this.labelAuxPressureUnit.TabIndex = 109;
            this.labelAuxPressureUnit.Text = "bar";
            // 
            // labelReferencePressureUnit
            // 
            this.labelReferencePressureUnit.AutoSize = true;
            this.labelReferencePressureUnit.BackColor = System.Drawing.Color.Transparent;
            this.labelReferencePressureUnit.Font = new System.Drawing.Font("Arial", 8F);
            this.labelReferencePressureUnit.ForeColor = System.Drawing.Color.Black;
            this.labelReferencePressureUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelReferencePressureUnit.Location = new System.Drawing.Point(179, 202);
            this.labelReferencePressureUnit.Name = "labelReferencePressureUnit";
            this.labelReferencePressureUnit.Size = new System.Drawing.Size(23, 14);
            this.labelReferencePressureUnit.TabIndex = 75;
            this.labelReferencePressureUnit.Text = "bar";
            // 
            // labelBoosterSpeed
            // 
            this.labelBoosterSpeed.AutoSize = true;
            this.labelBoosterSpeed.BackColor = System.Drawing.Color.Transparent;
            this.labelBoosterSpeed.Font = new System.Drawing.Font("Arial", 8F);
            this.labelBoosterSpeed.ForeColor = System.Drawing.Color.Black;
            this.labelBoosterSpeed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBoosterSpeed.Location = new System.Drawing.Point(3, 311);
            this.labelBoosterSpeed.Name = "labelBoosterSpeed";
            this.labelBoosterSpeed.Size = new System.Drawing.Size(79, 14);
            this.labelBoosterSpeed.TabIndex = 89;
            this.labelBoosterSpeed.Text = "Booster Speed";
            // 
            // labelBPRPosition
            // 
            this.labelBPRPosition.AutoSize = true;
            this.labelBPRPosition.BackColor = System.Drawing.Color.Transparent;
            this.labelBPRPosition.Font = new System.Drawing.Font("Arial", 8F);
            this.labelBPRPosition.ForeColor = System.Drawing.Color.Black;
            this.labelBPRPosition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBPRPosition.Location = new System.Drawing.Point(3, 290);
            this.labelBPRPosition.Name = "labelBPRPosition";
            this.labelBPRPosition.Size = new System.Drawing.Size(67, 14);
            this.labelBPRPosition.TabIndex = 88;
            this.labelBPRPosition.Text = "BPR Position";
            // 
            // labelCO2SupplyPressure
            // 
            this.labelCO2SupplyPressure.AutoSize = true;
            this.labelCO2SupplyPressure.BackColor = System.Drawing.Color.Transparent;
            this.labelCO2SupplyPressure.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCO2SupplyPressure.ForeColor = System.Drawing.Color.Black;
            this.labelCO2SupplyPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCO2SupplyPressure.Location = new System.Drawing.Point(3, 245);
            this.labelCO2SupplyPressure.Name = "labelCO2SupplyPressure";
            this.labelCO2SupplyPressure.Size = new System.Drawing.Size(111, 14);
            this.labelCO2SupplyPressure.TabIndex = 76;
            this.labelCO2SupplyPressure.Text = "CO2 Supply Pressure";
            // 
            // labelAuxPressure
            // 
            this.labelAuxPressure.AutoSize = true;
            this.labelAuxPressure.BackColor = System.Drawing.Color.Transparent;
            this.labelAuxPressure.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAuxPressure.ForeColor = System.Drawing.Color.Black;
            this.labelAuxPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAuxPressure.Location = new System.Drawing.Point(3, 267);
            this.labelAuxPressure.Name = "labelAuxPressure";
            this.labelAuxPressure.Size = new System.Drawing.Size(74, 14);
            this.labelAuxPressure.TabIndex = 107;
            this.labelAuxPressure.Text = "Aux Pressure";
            // 
            // labelReferencePressure
            // 
            this.labelReferencePressure.AutoSize = true;
            this.labelReferencePressure.BackColor = System.Drawing.Color.Transparent;
            this.labelReferencePressure.Font = new System.Drawing.Font("Arial", 8F);
            this.labelReferencePressure.ForeColor = System.Drawing.Color.Black;
            this.labelReferencePressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelReferencePressure.Location = new System.Drawing.Point(3, 201);
            this.labelReferencePressure.Name = "labelReferencePressure";
            this.labelReferencePressure.Size = new System.Drawing.Size(105, 14);
            this.labelReferencePressure.TabIndex = 73;
            this.labelReferencePressure.Text = "Reference Pressure";
            // 
            // labelRunState
            // 
            this.labelRunState.BackColor = System.Drawing.Color.Transparent;
            this.labelRunState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRunState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRunState.Location = new System.Drawing.Point(63, 33);
            this.labelRunState.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelRunState.Name = "labelRunState";
            this.labelRunState.Size = new System.Drawing.Size(80, 20);
            this.labelRunState.TabIndex = 106;
            this.labelRunState.Text = "Standby";
            this.labelRunState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNotReadyState
            // 
            this.labelNotReadyState.BackColor = System.Drawing.Color.Lime;
            this.labelNotReadyState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNotReadyState.Location = new System.Drawing.Point(147, 29);
            this.labelNotReadyState.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelNotReadyState.Name = "labelNotReadyState";
            this.labelNotReadyState.Size = new System.Drawing.Size(68, 24);
            this.labelNotReadyState.TabIndex = 6;
            this.labelNotReadyState.Text = "-";
            this.labelNotReadyState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNotReadyState.MouseHover += new System.EventHandler(this.labelNotReadyState_MouseHover);
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.labelDeviceName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labelDeviceName.ForeColor = System.Drawing.Color.White;
            this.labelDeviceName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDeviceName.Location = new System.Drawing.Point(28, 3);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(159, 27);
            this.labelDeviceName.TabIndex = 5;
            this.labelDeviceName.Text = "SFC Fusion A5";
            this.labelDeviceName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelDeviceName.MouseHover += new System.EventHandler(this.labelDeviceName_MouseHover);
            // 
            // toolTipNotReady
            // 
            this.toolTipNotReady.AutoPopDelay = 5000;
            this.toolTipNotReady.InitialDelay = 2000;
            this.toolTipNotReady.IsBalloon = true;
            this.toolTipNotReady.ReshowDelay = 100;
            // 
            // toolTipInjWash30
            // 
            this.toolTipInjWash30.AutoPopDelay = 5000;
            this.toolTipInjWash30.InitialDelay = 2000;
            this.toolTipInjWash30.IsBalloon = true;
            this.toolTipInjWash30.ReshowDelay = 100;
            // 
            // timerInjWashRunning
            // 
            this.timerInjWashRunning.Interval = 500;
            this.timerInjWashRunning.Tag = "0";
            this.timerInjWashRunning.Tick += new System.EventHandler(this.timerInjWashRunning_Tick);
            // 
            // toolTip_OnOffControl
            // 
            this.toolTip_OnOffControl.AutoPopDelay = 5000;
            this.toolTip_OnOffControl.InitialDelay = 2000;
            this.toolTip_OnOffControl.ReshowDelay = 100;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "C:\\Program Files\\Example Instruments\\SFC Fusion A5 Help.chm";
            // 
            // StatusUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelStatus);
            this.helpProvider1.SetHelpKeyword(this, "BraveTia.Status.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "StatusUI";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(220, 399);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ShowList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ListHiLites)).EndInit();
            this.panelMenuSelector.ResumeLayout(false);
            this.panelMenuSelector.PerformLayout();
            this.contextMenuStrip_PopupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInjWash30Sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BoosterImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_NozzleImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCO2_Tank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipNotReady;
        private System.Windows.Forms.PictureBox pictureBox_NozzleImage;
        private System.Windows.Forms.PictureBox pictureBoxCO2_Tank;
        private System.Windows.Forms.PictureBox pictureBox_BoosterImage;
        private System.Windows.Forms.PictureBox pictureBox_ShowList;
        private System.Windows.Forms.Label labelVolFlowValue;
        private System.Windows.Forms.Label labelDensityValue;
        private System.Windows.Forms.Label labelMassFlowValue;
        private System.Windows.Forms.Label labelDeltaPressureValue;
        private System.Windows.Forms.Label labelVolFlowUnit;
        private System.Windows.Forms.Label labelDensityUnit;
        private System.Windows.Forms.Label labelMassFlowUnit;
        private System.Windows.Forms.Label labelVolFlow;
        private System.Windows.Forms.Label labelDensity;
        private System.Windows.Forms.Label labelDeltaPressureUnit;
        private System.Windows.Forms.Label labelMassFlow;
        private System.Windows.Forms.Label labelDeltaPressure;
        private System.Windows.Forms.Label labelBoosterSpeedValue;
        private System.Windows.Forms.Label labelBPRPositionValue;
        private System.Windows.Forms.Label labelNozzleTemperatureValue;
        private System.Windows.Forms.Label labelChillerTemperatureValue;
        private System.Windows.Forms.Label labelCO2SupplyPressureValue;
        private System.Windows.Forms.Label labelAuxPressureValue;
        private System.Windows.Forms.Label labelReferencePressureValue;
        private System.Windows.Forms.Label labelBoosterPressureValue;
        private System.Windows.Forms.Label labelBackPressureValue;
        private System.Windows.Forms.Label labelBoosterSpeedUnit;
        private System.Windows.Forms.Label labelBPRPositionUnit;
        private System.Windows.Forms.Label labelNozzleTemperatureUnit;
        private System.Windows.Forms.Label labelChillerTemperatureUnit;
        private System.Windows.Forms.Label labelCO2SupplyPressureUnit;
        private System.Windows.Forms.Label labelAuxPressureUnit;
        private System.Windows.Forms.Label labelReferencePressureUnit;
        private System.Windows.Forms.Label labelBoosterSpeed;
        private System.Windows.Forms.Label labelBPRPosition;
        private System.Windows.Forms.Label labelCO2SupplyPressure;
        private System.Windows.Forms.Label labelAuxPressure;
        private System.Windows.Forms.Label labelReferencePressure;
        private System.Windows.Forms.Label labelBoosterPressure;
        private System.Windows.Forms.Label labelBackPressure;
        private System.Windows.Forms.Label labelRunState;
        private System.Windows.Forms.Label labelNotReadyState;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.PictureBox pictureBoxControl;
        private System.Windows.Forms.PictureBox pictureBoxInjWash30Sec;
        private System.Windows.Forms.ToolTip toolTipInjWash30;
        private System.Windows.Forms.Timer timerInjWashRunning;
        private System.Windows.Forms.Panel panelMenuSelector;
        private System.Windows.Forms.ToolTip toolTip_OnOffControl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_PopupMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Settings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Control;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_InjWash;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_NotReadyInformation;
        private System.Windows.Forms.PictureBox pictureBox_ListHiLites;
        private System.Windows.Forms.ToolTip toolTip_ModuleName;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
