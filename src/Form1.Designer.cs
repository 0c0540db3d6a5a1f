using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelleBex
{
	partial class Form1
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns toolTip1, created with it in InitializeComponent, so disposing the
			// container also disposes the tooltip.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.textBoxInputHex = new System.Windows.Forms.TextBox();
      this.textBoxOutputSvf = new System.Windows.Forms.TextBox();
      this.buttonRunConversion = new System.Windows.Forms.Button();
      this.deviceList1 = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.checkBoxVerifyScratchPad = new System.Windows.Forms.CheckBox();
      this.checkBoxSkipFFVerify = new System.Windows.Forms.CheckBox();
      this.button1 = new System.Windows.Forms.Button();
      this.checkBoxWriteMainCode = new System.Windows.Forms.CheckBox();
      this.checkBoxWriteFail = new System.Windows.Forms.CheckBox();
      this.label4 = new System.Windows.Forms.Label();
      this.checkBoxWriteLock = new System.Windows.Forms.CheckBox();
      this.checkBoxWriteScratchPad = new System.Windows.Forms.CheckBox();
      this.checkBoxReadLock = new System.Windows.Forms.CheckBox();
      this.checkBoxReadVerification = new System.Windows.Forms.CheckBox();
      this.checkBoxSkipFFWrite = new System.Windows.Forms.CheckBox();
      this.checkBoxBlankCheck = new System.Windows.Forms.CheckBox();
      this.checkBoxEraseDevice = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.checkBoxProgramBank3 = new System.Windows.Forms.CheckBox();
      this.checkBoxProgramBank2 = new System.Windows.Forms.CheckBox();
      this.checkBoxProgramBank01 = new System.Windows.Forms.CheckBox();
      this.labelBank3 = new System.Windows.Forms.Label();
      this.labelBank2 = new System.Windows.Forms.Label();
      this.labelScratchPadHex = new System.Windows.Forms.Label();
      this.textBoxInputHexScratchPad = new System.Windows.Forms.TextBox();
      this.textBoxInputHexBank3 = new System.Windows.Forms.TextBox();
      this.textBoxInputHexBank2 = new System.Windows.Forms.TextBox();
      this.labelBank01 = new System.Windows.Forms.Label();
      this.labelMainCodeHex = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.labelProgress = new System.Windows.Forms.Label();
      this.panelProgress = new System.Windows.Forms.Panel();
      this.label5 = new System.Windows.Forms.Label();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.panelProgress.SuspendLayout();
      this.SuspendLayout();
      // 
      // textBoxInputHex
      // 
      this.textBoxInputHex.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.textBoxInputHex.Location = new System.Drawing.Point(15, 110);
      this.textBoxInputHex.Margin = new System.Windows.Forms.Padding(4);
      this.textBoxInputHex.Name = "textBoxInputHex";
      this.textBoxInputHex.ReadOnly = true;
      this.textBoxInputHex.Size = new System.Drawing.Size(209, 22);
      this.textBoxInputHex.TabIndex = 0;
      this.textBoxInputHex.Text = "Input .HEX File";
      this.textBoxInputHex.Click += new System.EventHandler(this.textBoxInputHex_Click);
      // 
      // textBoxOutputSvf
      // 
      this.textBoxOutputSvf.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.textBoxOutputSvf.Location = new System.Drawing.Point(21, 53);
      this.textBoxOutputSvf.Margin = new System.Windows.Forms.Padding(4);
      this.textBoxOutputSvf.Name = "textBoxOutputSvf";
      this.textBoxOutputSvf.ReadOnly = true;
      this.textBoxOutputSvf.Size = new System.Drawing.Size(319, 22);
      this.textBoxOutputSvf.TabIndex = 2;
      this.textBoxOutputSvf.Text = "Output .SVF File";
      this.toolTip1.SetToolTip(this.textBoxOutputSvf, "Select the output file name.");
      this.textBoxOutputSvf.Click += new System.EventHandler(this.textBoxOutputSvf_Click);
      // 
      // buttonRunConversion
      // 
      this.buttonRunConversion.Location = new System.Drawing.Point(16, 390);
      this.buttonRunConversion.Margin = new System.Windows.Forms.Padding(4);
      this.buttonRunConversion.Name = "buttonRunConversion";
      this.buttonRunConversion.Size = new System.Drawing.Size(139, 28);
      this.buttonRunConversion.TabIndex = 4;
      this.buttonRunConversion.Text = "Generate SVF";
      this.toolTip1.SetToolTip(this.buttonRunConversion, "Writes the output SVF file with the selected information.");
      this.buttonRunConversion.UseVisualStyleBackColor = true;
      this.buttonRunConversion.Click += new System.EventHandler(this.buttonRunConversion_Click);
      // 
      // deviceList1
      // 
      this.deviceList1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.deviceList1.FormattingEnabled = true;
      this.deviceList1.Location = new System.Drawing.Point(15, 50);
      this.deviceList1.Margin = new System.Windows.Forms.Padding(4);
      this.deviceList1.MaxDropDownItems = 10;
      this.deviceList1.Name = "deviceList1";
      this.deviceList1.Size = new System.Drawing.Size(209, 24);
      this.deviceList1.TabIndex = 5;
      this.toolTip1.SetToolTip(this.deviceList1, "Select the device number to be programmed.");
      this.deviceList1.SelectedIndexChanged += new System.EventHandler(this.deviceList1_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 31);
      this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(105, 17);
      this.label1.TabIndex = 6;
      this.label1.Text = "Device Number";
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
      this.groupBox1.Controls.Add(this.checkBoxVerifyScratchPad);
      this.groupBox1.Controls.Add(this.checkBoxSkipFFVerify);
      this.groupBox1.Controls.Add(this.button1);
      this.groupBox1.Controls.Add(this.checkBoxWriteMainCode);
      this.groupBox1.Controls.Add(this.checkBoxWriteFail);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.checkBoxWriteLock);
      this.groupBox1.Controls.Add(this.checkBoxWriteScratchPad);
      this.groupBox1.Controls.Add(this.checkBoxReadLock);
      this.groupBox1.Controls.Add(this.checkBoxReadVerification);
      this.groupBox1.Controls.Add(this.checkBoxSkipFFWrite);
      this.groupBox1.Controls.Add(this.checkBoxBlankCheck);
      this.groupBox1.Controls.Add(this.checkBoxEraseDevice);
      this.groupBox1.Controls.Add(this.textBoxOutputSvf);
      this.groupBox1.Location = new System.Drawing.Point(411, 15);
      this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
      this.groupBox1.Size = new System.Drawing.Size(361, 403);
      this.groupBox1.TabIndex = 7;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "SVF Output Options";
      // 
      // checkBoxVerifyScratchPad
      // 
      this.checkBoxVerifyScratchPad.AutoSize = true;
      this.checkBoxVerifyScratchPad.Location = new System.Drawing.Point(189, 232);
      this.checkBoxVerifyScratchPad.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxVerifyScratchPad.Name = "checkBoxVerifyScratchPad";
      this.checkBoxVerifyScratchPad.Size = new System.Drawing.Size(147, 21);
      this.checkBoxVerifyScratchPad.TabIndex = 19;
      this.checkBoxVerifyScratchPad.Text = "Verify Scratch Pad";
      this.toolTip1.SetToolTip(this.checkBoxVerifyScratchPad, "Write to the scratchpad area of the device.");
      this.checkBoxVerifyScratchPad.UseVisualStyleBackColor = true;
      this.checkBoxVerifyScratchPad.CheckedChanged += new System.EventHandler(this.checkBoxVerifyScratchPad_CheckedChanged);
      // 
      // checkBoxSkipFFVerify
      // 
      this.checkBoxSkipFFVerify.AutoSize = true;
      this.checkBoxSkipFFVerify.Checked = true;
      this.checkBoxSkipFFVerify.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxSkipFFVerify.Location = new System.Drawing.Point(76, 261);
      this.checkBoxSkipFFVerify.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxSkipFFVerify.Name = "checkBoxSkipFFVerify";
      this.checkBoxSkipFFVerify.Size = new System.Drawing.Size(177, 21);
      this.checkBoxSkipFFVerify.TabIndex = 18;
      this.checkBoxSkipFFVerify.Text = "Skip 0xFF During Verify";
      this.toolTip1.SetToolTip(this.checkBoxSkipFFVerify, "Skip over empty locations to save time.");
      this.checkBoxSkipFFVerify.UseVisualStyleBackColor = true;
      this.checkBoxSkipFFVerify.CheckedChanged += new System.EventHandler(this.checkBoxSkipFFVerify_CheckedChanged);
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(20, 357);
      this.button1.Margin = new System.Windows.Forms.Padding(4);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(139, 28);
      this.button1.TabIndex = 17;
      this.button1.Text = "Header/Footer...";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // checkBoxWriteMainCode
      // 
      this.checkBoxWriteMainCode.AutoSize = true;
      this.checkBoxWriteMainCode.Checked = true;
      this.checkBoxWriteMainCode.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxWriteMainCode.Location = new System.Drawing.Point(20, 145);
      this.checkBoxWriteMainCode.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxWriteMainCode.Name = "checkBoxWriteMainCode";
      this.checkBoxWriteMainCode.Size = new System.Drawing.Size(134, 21);
      this.checkBoxWriteMainCode.TabIndex = 6;
      this.checkBoxWriteMainCode.Text = "Write Main Code";
      this.toolTip1.SetToolTip(this.checkBoxWriteMainCode, "Write to the main code area of the device.");
      this.checkBoxWriteMainCode.UseVisualStyleBackColor = true;
      this.checkBoxWriteMainCode.CheckedChanged += new System.EventHandler(this.checkBoxWriteMainCode_CheckedChanged);
      // 
      // checkBoxWriteFail
      // 
      this.checkBoxWriteFail.AutoSize = true;
      this.checkBoxWriteFail.Checked = true;
      this.checkBoxWriteFail.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxWriteFail.Location = new System.Drawing.Point(76, 203);
      this.checkBoxWriteFail.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxWriteFail.Name = "checkBoxWriteFail";
      this.checkBoxWriteFail.Size = new System.Drawing.Size(185, 21);
      this.checkBoxWriteFail.TabIndex = 16;
      this.checkBoxWriteFail.Text = "Check For Write Failures";
      this.toolTip1.SetToolTip(this.checkBoxWriteFail, "Checks for hardware write errors after every byte write (does not perform a read " +
              "verify of written value).");
      this.checkBoxWriteFail.UseVisualStyleBackColor = true;
      this.checkBoxWriteFail.CheckedChanged += new System.EventHandler(this.checkBoxWriteFail_CheckedChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(17, 33);
      this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(118, 17);
      this.label4.TabIndex = 15;
      this.label4.Text = "Output File Name";
      // 
      // checkBoxWriteLock
      // 
      this.checkBoxWriteLock.AutoSize = true;
      this.checkBoxWriteLock.Location = new System.Drawing.Point(21, 300);
      this.checkBoxWriteLock.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxWriteLock.Name = "checkBoxWriteLock";
      this.checkBoxWriteLock.Size = new System.Drawing.Size(144, 21);
      this.checkBoxWriteLock.TabIndex = 12;
      this.checkBoxWriteLock.Text = "Write Lock Device";
      this.toolTip1.SetToolTip(this.checkBoxWriteLock, "Lock the device from further writes over JTAG.");
      this.checkBoxWriteLock.UseVisualStyleBackColor = true;
      this.checkBoxWriteLock.CheckedChanged += new System.EventHandler(this.checkBoxWriteLock_CheckedChanged);
      // 
      // checkBoxWriteScratchPad
      // 
      this.checkBoxWriteScratchPad.AutoSize = true;
      this.checkBoxWriteScratchPad.Location = new System.Drawing.Point(189, 145);
      this.checkBoxWriteScratchPad.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxWriteScratchPad.Name = "checkBoxWriteScratchPad";
      this.checkBoxWriteScratchPad.Size = new System.Drawing.Size(144, 21);
      this.checkBoxWriteScratchPad.TabIndex = 7;
      this.checkBoxWriteScratchPad.Text = "Write Scratch Pad";
      this.toolTip1.SetToolTip(this.checkBoxWriteScratchPad, "Write to the scratchpad area of the device.");
      this.checkBoxWriteScratchPad.UseVisualStyleBackColor = true;
      this.checkBoxWriteScratchPad.CheckedChanged += new System.EventHandler(this.checkBoxWriteScratchPad_CheckedChanged);
      // 
      // checkBoxReadLock
      // 
      this.checkBoxReadLock.AutoSize = true;
      this.checkBoxReadLock.Location = new System.Drawing.Point(21, 328);
      this.checkBoxReadLock.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxReadLock.Name = "checkBoxReadLock";
      this.checkBoxReadLock.Size = new System.Drawing.Size(145, 21);
      this.checkBoxReadLock.TabIndex = 11;
      this.checkBoxReadLock.Text = "Read Lock Device";
      this.toolTip1.SetToolTip(this.checkBoxReadLock, "Lock the device from reads over JTAG.");
      this.checkBoxReadLock.UseVisualStyleBackColor = true;
      this.checkBoxReadLock.CheckedChanged += new System.EventHandler(this.checkBoxReadLock_CheckedChanged);
      // 
      // checkBoxReadVerification
      // 
      this.checkBoxReadVerification.AutoSize = true;
      this.checkBoxReadVerification.Checked = true;
      this.checkBoxReadVerification.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxReadVerification.Location = new System.Drawing.Point(21, 232);
      this.checkBoxReadVerification.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxReadVerification.Name = "checkBoxReadVerification";
      this.checkBoxReadVerification.Size = new System.Drawing.Size(137, 21);
      this.checkBoxReadVerification.TabIndex = 8;
      this.checkBoxReadVerification.Text = "Verify Main Code";
      this.toolTip1.SetToolTip(this.checkBoxReadVerification, "Read and verify entire device contents after programming.");
      this.checkBoxReadVerification.UseVisualStyleBackColor = true;
      this.checkBoxReadVerification.CheckedChanged += new System.EventHandler(this.checkBoxReadVerification_CheckedChanged);
      // 
      // checkBoxSkipFFWrite
      // 
      this.checkBoxSkipFFWrite.AutoSize = true;
      this.checkBoxSkipFFWrite.Checked = true;
      this.checkBoxSkipFFWrite.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxSkipFFWrite.Location = new System.Drawing.Point(76, 174);
      this.checkBoxSkipFFWrite.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxSkipFFWrite.Name = "checkBoxSkipFFWrite";
      this.checkBoxSkipFFWrite.Size = new System.Drawing.Size(181, 21);
      this.checkBoxSkipFFWrite.TabIndex = 9;
      this.checkBoxSkipFFWrite.Text = "Skip 0xFF During Writes";
      this.toolTip1.SetToolTip(this.checkBoxSkipFFWrite, "Skip over empty locations to save time.");
      this.checkBoxSkipFFWrite.UseVisualStyleBackColor = true;
      this.checkBoxSkipFFWrite.CheckedChanged += new System.EventHandler(this.checkBoxSkipFFWrite_CheckedChanged);
      // 
      // checkBoxBlankCheck
      // 
      this.checkBoxBlankCheck.AutoSize = true;
      this.checkBoxBlankCheck.Location = new System.Drawing.Point(20, 114);
      this.checkBoxBlankCheck.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxBlankCheck.Name = "checkBoxBlankCheck";
      this.checkBoxBlankCheck.Size = new System.Drawing.Size(108, 21);
      this.checkBoxBlankCheck.TabIndex = 5;
      this.checkBoxBlankCheck.Text = "Blank Check";
      this.toolTip1.SetToolTip(this.checkBoxBlankCheck, "Verify device is blank before programming.");
      this.checkBoxBlankCheck.UseVisualStyleBackColor = true;
      this.checkBoxBlankCheck.CheckedChanged += new System.EventHandler(this.checkBoxBlankCheck_CheckedChanged);
      // 
      // checkBoxEraseDevice
      // 
      this.checkBoxEraseDevice.AutoSize = true;
      this.checkBoxEraseDevice.Checked = true;
      this.checkBoxEraseDevice.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxEraseDevice.Location = new System.Drawing.Point(20, 85);
      this.checkBoxEraseDevice.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxEraseDevice.Name = "checkBoxEraseDevice";
      this.checkBoxEraseDevice.Size = new System.Drawing.Size(114, 21);
      this.checkBoxEraseDevice.TabIndex = 4;
      this.checkBoxEraseDevice.Text = "Erase Device";
      this.toolTip1.SetToolTip(this.checkBoxEraseDevice, "Perform a full device erase before programming.");
      this.checkBoxEraseDevice.UseVisualStyleBackColor = true;
      this.checkBoxEraseDevice.CheckedChanged += new System.EventHandler(this.checkBoxEraseDevice_CheckedChanged);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.checkBoxProgramBank3);
      this.groupBox2.Controls.Add(this.checkBoxProgramBank2);
      this.groupBox2.Controls.Add(this.checkBoxProgramBank01);
      this.groupBox2.Controls.Add(this.labelBank3);
      this.groupBox2.Controls.Add(this.labelBank2);
      this.groupBox2.Controls.Add(this.labelScratchPadHex);
      this.groupBox2.Controls.Add(this.textBoxInputHexScratchPad);
      this.groupBox2.Controls.Add(this.textBoxInputHexBank3);
      this.groupBox2.Controls.Add(this.textBoxInputHexBank2);
      this.groupBox2.Controls.Add(this.labelBank01);
      this.groupBox2.Controls.Add(this.labelMainCodeHex);
      this.groupBox2.Controls.Add(this.deviceList1);
      this.groupBox2.Controls.Add(this.label1);
      this.groupBox2.Controls.Add(this.textBoxInputHex);
      this.groupBox2.Location = new System.Drawing.Point(17, 15);
      this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
      this.groupBox2.Size = new System.Drawing.Size(368, 349);
      this.groupBox2.TabIndex = 8;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Input Options";
      // 
      // checkBoxProgramBank3
      // 
      this.checkBoxProgramBank3.AutoSize = true;
      this.checkBoxProgramBank3.Location = new System.Drawing.Point(233, 177);
      this.checkBoxProgramBank3.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxProgramBank3.Name = "checkBoxProgramBank3";
      this.checkBoxProgramBank3.Size = new System.Drawing.Size(18, 17);
      this.checkBoxProgramBank3.TabIndex = 17;
      this.toolTip1.SetToolTip(this.checkBoxProgramBank3, "Check to program Bank 3");
      this.checkBoxProgramBank3.UseVisualStyleBackColor = true;
      this.checkBoxProgramBank3.Visible = false;
      this.checkBoxProgramBank3.CheckedChanged += new System.EventHandler(this.checkBoxProgramBank3_CheckedChanged);
      // 
      // checkBoxProgramBank2
      // 
      this.checkBoxProgramBank2.AutoSize = true;
      this.checkBoxProgramBank2.Location = new System.Drawing.Point(233, 145);
      this.checkBoxProgramBank2.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxProgramBank2.Name = "checkBoxProgramBank2";
      this.checkBoxProgramBank2.Size = new System.Drawing.Size(18, 17);
      this.checkBoxProgramBank2.TabIndex = 16;
      this.toolTip1.SetToolTip(this.checkBoxProgramBank2, "Check to program Bank 2");
      this.checkBoxProgramBank2.UseVisualStyleBackColor = true;
      this.checkBoxProgramBank2.Visible = false;
      this.checkBoxProgramBank2.CheckedChanged += new System.EventHandler(this.checkBoxProgramBank2_CheckedChanged);
      // 
      // checkBoxProgramBank01
      // 
      this.checkBoxProgramBank01.AutoSize = true;
      this.checkBoxProgramBank01.Checked = true;
      this.checkBoxProgramBank01.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxProgramBank01.Location = new System.Drawing.Point(233, 114);
      this.checkBoxProgramBank01.Margin = new System.Windows.Forms.Padding(4);
      this.checkBoxProgramBank01.Name = "checkBoxProgramBank01";
      this.checkBoxProgramBank01.Size = new System.Drawing.Size(18, 17);
      this.checkBoxProgramBank01.TabIndex = 15;
      this.toolTip1.SetToolTip(this.checkBoxProgramBank01, "Check to program Bank 0/1");
      this.checkBoxProgramBank01.UseVisualStyleBackColor = true;
      this.checkBoxProgramBank01.Visible = false;
      this.checkBoxProgramBank01.CheckedChanged += new System.EventHandler(this.checkBoxProgramBank01_CheckedChanged);
      // 
      // labelBank3
      // 
      this.labelBank3.AutoSize = true;
      this.labelBank3.Location = new System.Drawing.Point(261, 177);
      this.labelBank3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelBank3.Name = "labelBank3";
      this.labelBank3.Size = new System.Drawing.Size(52, 17);
      this.labelBank3.TabIndex = 14;
      this.labelBank3.Text = "Bank 3";
      this.labelBank3.Visible = false;
      // 
      // labelBank2
      // 
      this.labelBank2.AutoSize = true;
      this.labelBank2.Location = new System.Drawing.Point(261, 145);
      this.labelBank2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelBank2.Name = "labelBank2";
      this.labelBank2.Size = new System.Drawing.Size(52, 17);
      this.labelBank2.TabIndex = 13;
      this.labelBank2.Text = "Bank 2";
      this.labelBank2.Visible = false;
      // 
      // labelScratchPadHex
      // 
      this.labelScratchPadHex.AutoSize = true;
      this.labelScratchPadHex.Enabled = false;
      this.labelScratchPadHex.Location = new System.Drawing.Point(11, 223);
      this.labelScratchPadHex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelScratchPadHex.Name = "labelScratchPadHex";
      this.labelScratchPadHex.Size = new System.Drawing.Size(158, 17);
      this.labelScratchPadHex.TabIndex = 12;
      this.labelScratchPadHex.Text = "Scratchpad .HEX Image";
      // 
      // textBoxInputHexScratchPad
      // 
      this.textBoxInputHexScratchPad.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.textBoxInputHexScratchPad.Enabled = false;
      this.textBoxInputHexScratchPad.Location = new System.Drawing.Point(15, 242);
      this.textBoxInputHexScratchPad.Margin = new System.Windows.Forms.Padding(4);
      this.textBoxInputHexScratchPad.Name = "textBoxInputHexScratchPad";
      this.textBoxInputHexScratchPad.ReadOnly = true;
      this.textBoxInputHexScratchPad.Size = new System.Drawing.Size(209, 22);
      this.textBoxInputHexScratchPad.TabIndex = 11;
      this.textBoxInputHexScratchPad.Text = "Input .HEX File";
      this.textBoxInputHexScratchPad.Click += new System.EventHandler(this.textBoxInputHexScratchPad_Click);
      // 
      // textBoxInputHexBank3
      // 
      this.textBoxInputHexBank3.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.textBoxInputHexBank3.Location = new System.Drawing.Point(15, 174);
      this.textBoxInputHexBank3.Margin = new System.Windows.Forms.Padding(4);
      this.textBoxInputHexBank3.Name = "textBoxInputHexBank3";
      this.textBoxInputHexBank3.ReadOnly = true;
      this.textBoxInputHexBank3.Size = new System.Drawing.Size(209, 22);
      this.textBoxInputHexBank3.TabIndex = 10;
      this.textBoxInputHexBank3.Text = "Input .HEX File";
      this.textBoxInputHexBank3.Visible = false;
      this.textBoxInputHexBank3.Click += new System.EventHandler(this.textBoxInputHexBank3_Click);
      // 
      // textBoxInputHexBank2
      // 
      this.textBoxInputHexBank2.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.textBoxInputHexBank2.Location = new System.Drawing.Point(15, 142);
      this.textBoxInputHexBank2.Margin = new System.Windows.Forms.Padding(4);
      this.textBoxInputHexBank2.Name = "textBoxInputHexBank2";
      this.textBoxInputHexBank2.ReadOnly = true;
      this.textBoxInputHexBank2.Size = new System.Drawing.Size(209, 22);
      this.textBoxInputHexBank2.TabIndex = 9;
      this.textBoxInputHexBank2.Text = "Input .HEX File";
      this.textBoxInputHexBank2.Visible = false;
      this.textBoxInputHexBank2.Click += new System.EventHandler(this.textBoxInputHexBank2_Click);
      // 
      // labelBank01
      // 
      this.labelBank01.AutoSize = true;
      this.labelBank01.Location = new System.Drawing.Point(261, 113);
      this.labelBank01.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelBank01.Name = "labelBank01";
      this.labelBank01.Size = new System.Drawing.Size(64, 17);
      this.labelBank01.TabIndex = 8;
      this.labelBank01.Text = "Bank 0/1";
      this.labelBank01.Visible = false;
      // 
      // labelMainCodeHex
      // 
      this.labelMainCodeHex.AutoSize = true;
      this.labelMainCodeHex.Location = new System.Drawing.Point(11, 90);
      this.labelMainCodeHex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelMainCodeHex.Name = "labelMainCodeHex";
      this.labelMainCodeHex.Size = new System.Drawing.Size(153, 17);
      this.labelMainCodeHex.TabIndex = 7;
      this.labelMainCodeHex.Text = "Main Code .HEX Image";
      // 
      // progressBar1
      // 
      this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
      this.progressBar1.ForeColor = System.Drawing.Color.DodgerBlue;
      this.progressBar1.Location = new System.Drawing.Point(4, 4);
      this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(217, 12);
      this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.progressBar1.TabIndex = 9;
      // 
      // labelProgress
      // 
      this.labelProgress.AutoSize = true;
      this.labelProgress.BackColor = System.Drawing.SystemColors.Control;
      this.labelProgress.Location = new System.Drawing.Point(4, 20);
      this.labelProgress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelProgress.Name = "labelProgress";
      this.labelProgress.Size = new System.Drawing.Size(80, 17);
      this.labelProgress.TabIndex = 10;
      this.labelProgress.Text = "Not Started";
      // 
      // panelProgress
      // 
      this.panelProgress.Controls.Add(this.progressBar1);
      this.panelProgress.Controls.Add(this.labelProgress);
      this.panelProgress.Location = new System.Drawing.Point(163, 384);
      this.panelProgress.Margin = new System.Windows.Forms.Padding(4);
      this.panelProgress.Name = "panelProgress";
      this.panelProgress.Size = new System.Drawing.Size(229, 38);
      this.panelProgress.TabIndex = 11;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(450, 426);
      this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(325, 17);
      this.label5.TabIndex = 12;
      this.label5.Text = "Version 1.31, Copyright 2012, Northwind Devices";
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(788, 452);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.panelProgress);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.buttonRunConversion);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "Form1";
      this.Text = "Northwind Devices .HEX to .SVF Utility";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.panelProgress.ResumeLayout(false);
      this.panelProgress.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
	}
}
