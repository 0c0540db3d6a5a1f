/*
 * Builds the main window of a tool that turns Intel HEX images into an SVF programming script for
 * a chosen JTAG device. At startup it loads device definitions from DeviceList.cfg into a combo
 * box and a parallel DeviceJTAG list, then restores the last session from config.xml. The file
 * dialogs store the chosen paths in string fields, and the option checkboxes enable or disable
 * each other. The Generate SVF handler reads the images into HexImage buffers and drives SVFWriter
 * through erase, blank check, write, verify and lock steps. Closing the form writes the current
 * paths and options back to config.xml.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace VelleBex
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// One dialog per input image and one for the output; each FileOk event is wired in the
		/// constructor to a handler that copies the chosen path into the matching field.
		/// </summary>
		private OpenFileDialog chooseHexFileDialog     = new OpenFileDialog();
		private OpenFileDialog chooseHexFile2Dialog    = new OpenFileDialog();
		private OpenFileDialog chooseHexFile3Dialog    = new OpenFileDialog();
		private OpenFileDialog chooseHexFileScratchDialog = new OpenFileDialog();
		private SaveFileDialog chooseSvfFileDialog     = new SaveFileDialog();
		/// <summary>
		/// Holds DeviceJTAG entries in the same order as deviceList1.Items, so the combo box
		/// SelectedIndex indexes straight into this list.
		/// </summary>
		private ArrayList deviceInformation = new ArrayList();

		/// <summary>
		/// Header and trailer settings written by SVFWriter.writeHeader; they are replaced from
		/// config.xml or from the Header/Footer dialog when it returns OK.
		/// </summary>
		private HeaderTrailerInfo headTrailInfo = new HeaderTrailerInfo();


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		TextBox textBoxInputHex;
		TextBox textBoxOutputSvf;
		Button buttonRunConversion;
		ComboBox deviceList1;
		Label label1;
		GroupBox groupBox1;
		CheckBox checkBoxEraseDevice;
		CheckBox checkBoxReadVerification;
		CheckBox checkBoxBlankCheck;
		CheckBox checkBoxReadLock;
		CheckBox checkBoxWriteLock;
		GroupBox groupBox2;
		TextBox textBoxInputHexBank2;
		Label labelBank01;
		Label labelMainCodeHex;
		/// <summary>
		/// Chosen file paths; each stays null until a dialog or config.xml sets it, and null is
		/// saved back to config.xml as is.
		/// </summary>
		string inputHexFile;
		string inputHexFileBank2;
		string inputHexFileBank3;
		string inputHexFileScratchPad;
		string outputSvfFile;
		TextBox textBoxInputHexBank3;
		Label labelScratchPadHex;
		TextBox textBoxInputHexScratchPad;
		Label labelBank3;
		Label labelBank2;
		Label label4;
		ToolTip toolTip1;
		CheckBox checkBoxProgramBank3;
		CheckBox checkBoxProgramBank2;
		CheckBox checkBoxProgramBank01;
		CheckBox checkBoxWriteMainCode;
		CheckBox checkBoxWriteFail;
		CheckBox checkBoxWriteScratchPad;
		CheckBox checkBoxSkipFFWrite;
		ProgressBar progressBar1;
		Label labelProgress;
		Panel panelProgress;
		Label label5;
		/// <summary>
		/// Working directory captured at startup; config.xml, DeviceList.cfg and each device's init
		/// sequence file are all looked up relative to it, not to the executable's folder.
		/// </summary>
		string thisDirectory;
		Button button1;
		CheckBox checkBoxSkipFFVerify;
		CheckBox checkBoxVerifyScratchPad;

		/// <summary>
		/// Lets the Header/Footer dialog handler hand the current settings to the dialog.
		/// </summary>
		public HeaderTrailerInfo HeadTrailInfo
		{
			get
			{
				return this.headTrailInfo;
			}

			set
			{
				this.headTrailInfo = value;
			}
		}

		/// <summary>
		/// Order matters: controls must exist before the device list is filled, and the list must
		/// be filled before ReadConfig range-checks the saved device index against it.
		/// </summary>
		public Form1()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			thisDirectory = Directory.GetCurrentDirectory();

			chooseHexFileDialog.FileOk += new CancelEventHandler(this.OnHexFileDialogOK);
			chooseHexFileDialog.Filter = "Intel .HEX file (*.HEX)|*.HEX|All Files (*.*)|*.*";

			chooseHexFile2Dialog.FileOk += new CancelEventHandler(this.OnHexFile2DialogOK);
			chooseHexFile2Dialog.Filter = "Intel .HEX file (*.HEX)|*.HEX|All Files (*.*)|*.*";

			chooseHexFile3Dialog.FileOk += new CancelEventHandler(this.OnHexFile3DialogOK);
			chooseHexFile3Dialog.Filter = "Intel .HEX file (*.HEX)|*.HEX|All Files (*.*)|*.*";
			
			chooseHexFileScratchDialog.FileOk += new CancelEventHandler(this.OnHexFileScratchDialogOK);
			chooseHexFileScratchDialog.Filter = "Intel .HEX file (*.HEX)|*.HEX|All Files (*.*)|*.*";
			
			chooseSvfFileDialog.FileOk += new CancelEventHandler(this.OnSvfFileDialogOK);
			chooseSvfFileDialog.Filter = "Serial Vector Format (*.SVF)|*.SVF|All Files (*.*)|*.*";

			// Selecting index 0 inside this call already raises SelectedIndexChanged, so bank
			// visibility and tooltips are set before the saved configuration is applied.
			populateDeviceList();
			ReadConfig();
			// Called again because ReadConfig may have changed the selection to a device with a
			// different code range.
			refreshToolTips();
		}

		/// <summary>
		/// Restores the previous session from config.xml, leaving the designer defaults in place
		/// for anything that file lacks or that no longer applies.
		/// </summary>
		private void ReadConfig()
		{
			if(File.Exists(thisDirectory+"\\config.xml")){
				Hex2SVFConfig hpcfg = Hex2SVFConfig.Deserialize(thisDirectory+"\\config.xml");

				// Setting SelectedIndex raises deviceList1_SelectedIndexChanged, which sets bank
				// control visibility before the bank checkboxes are restored below.
				// An index that the device list no longer holds keeps the current selection.
				if (hpcfg.DeviceIndex >= 0 && hpcfg.DeviceIndex < deviceList1.Items.Count)
				{
					deviceList1.SelectedIndex=hpcfg.DeviceIndex;
				}
				// A saved path is restored only if that file still exists, so a moved or deleted
				// file leaves the placeholder text and a null field. The output SVF path is also
				// checked for existence, so it comes back only if an SVF was written there before.
				if ((hpcfg.InputHex!=null) && File.Exists(hpcfg.InputHex))
				{
					this.inputHexFile=hpcfg.InputHex;
					this.textBoxInputHex.Text=this.inputHexFile;
				}

				if ((hpcfg.InputHexBank2!=null) && File.Exists(hpcfg.InputHexBank2))
				{
					this.inputHexFileBank2=hpcfg.InputHexBank2;
					this.textBoxInputHexBank2.Text=this.inputHexFileBank2;
				}

				if ((hpcfg.InputHexBank3!=null) && File.Exists(hpcfg.InputHexBank3))
				{
					this.inputHexFileBank3=hpcfg.InputHexBank3;
					this.textBoxInputHexBank3.Text=this.inputHexFileBank3;
				}

				if ((hpcfg.InputHexScratch!=null) && File.Exists(hpcfg.InputHexScratch))
				{
					this.inputHexFileScratchPad=hpcfg.InputHexScratch;
					this.textBoxInputHexScratchPad.Text=this.inputHexFileScratchPad;
				}

				if ((hpcfg.OutputSvf!=null) && File.Exists(hpcfg.OutputSvf))
				{
					this.outputSvfFile=hpcfg.OutputSvf;
					this.textBoxOutputSvf.Text=this.outputSvfFile;
				}

				this.headTrailInfo = hpcfg.HeadTrailInfo;

				// Assigning Checked raises CheckedChanged when the value differs, so these
				// assignments also re-derive the dependent Enabled states and reset the progress
				// display.
				this.checkBoxProgramBank01.Checked    = hpcfg.ProgramBank01;
				this.checkBoxProgramBank2.Checked     = hpcfg.ProgramBank2;
				this.checkBoxProgramBank3.Checked     = hpcfg.ProgramBank3;
				this.checkBoxEraseDevice.Checked      = hpcfg.EraseDevice;
				this.checkBoxBlankCheck.Checked       = hpcfg.BlankCheck;
				this.checkBoxWriteMainCode.Checked    = hpcfg.WriteMain;
				this.checkBoxWriteScratchPad.Checked  = hpcfg.WriteScratch;
				this.checkBoxSkipFFWrite.Checked      = hpcfg.Skip0xFF;
				this.checkBoxWriteFail.Checked        = hpcfg.CheckWriteFail;
				this.checkBoxReadVerification.Checked = hpcfg.ReadVerify;
				this.checkBoxVerifyScratchPad.Checked = hpcfg.ReadVerifyScratch;
				this.checkBoxSkipFFVerify.Checked     = hpcfg.Skip0xFFVerify;
				this.checkBoxWriteLock.Checked        = hpcfg.WrLock;
				this.checkBoxReadLock.Checked         = hpcfg.RdLock;
			}
			else
			{
				// Without a config file the header and trailer bit counts start as the string "0".
				headTrailInfo.numBitsHDR = "0";
				headTrailInfo.numBitsHIR = "0";
				headTrailInfo.numBitsTDR = "0";
				headTrailInfo.numBitsTIR = "0";
			}
		}

		/// <summary>
		/// Copies every path and option into a Hex2SVFConfig and serializes it over config.xml;
		/// ReadConfig reads the same fields back.
		/// </summary>
		private void WriteConfig()
		{
			Hex2SVFConfig hpcfg = new Hex2SVFConfig();
			hpcfg.CfgVersion      = 1; // May be used in the future for compatibility with earlier versions
			hpcfg.DeviceIndex     = this.deviceList1.SelectedIndex;
			hpcfg.InputHex        = inputHexFile;
			hpcfg.InputHexBank2   = inputHexFileBank2;
			hpcfg.InputHexBank3   = inputHexFileBank3;
			hpcfg.InputHexScratch = inputHexFileScratchPad;
			hpcfg.OutputSvf       = outputSvfFile;
			hpcfg.HeadTrailInfo   = headTrailInfo;
			hpcfg.ProgramBank01   = this.checkBoxProgramBank01.Checked;
			hpcfg.ProgramBank2    = this.checkBoxProgramBank2.Checked;
			hpcfg.ProgramBank3    = this.checkBoxProgramBank3.Checked;
			hpcfg.EraseDevice     = this.checkBoxEraseDevice.Checked;
			hpcfg.BlankCheck      = this.checkBoxBlankCheck.Checked;
			hpcfg.WriteMain       = this.checkBoxWriteMainCode.Checked;
			hpcfg.WriteScratch    = this.checkBoxWriteScratchPad.Checked;
			hpcfg.Skip0xFF        = this.checkBoxSkipFFWrite.Checked;
			hpcfg.CheckWriteFail  = this.checkBoxWriteFail.Checked;
			hpcfg.ReadVerify      = this.checkBoxReadVerification.Checked;
			hpcfg.ReadVerifyScratch=this.checkBoxVerifyScratchPad.Checked;
			hpcfg.Skip0xFFVerify  = this.checkBoxSkipFFVerify.Checked;
			hpcfg.WrLock          = this.checkBoxWriteLock.Checked;
			hpcfg.RdLock          = this.checkBoxReadLock.Checked;
			
			Hex2SVFConfig.Serialize(thisDirectory + "\\config.xml", hpcfg);

			return;
		}
		
		/// <summary>
		/// Sets input tooltips from the selected device's code range; returns early when the list
		/// is empty and SelectedIndex is -1.
		/// </summary>
		private void refreshToolTips()
		{
			if (this.deviceList1.SelectedIndex < 0)
			{
				return; // No device list was loaded.
			}
			DeviceJTAG curDevice = (DeviceJTAG)deviceInformation[this.deviceList1.SelectedIndex];
			// For example codeBase 0 and codeTop 0x1FFFF give a span of 131071, so the three bank
			// tooltips are used and Bank 3 reads "0x18000 to 0x1FFFF"; codeTop 0xFFFF gives 65535
			// and the single code-memory tooltip ending in "0xFFFF".
			if ((curDevice.codeTop - curDevice.codeBase) >= 65536)
			{
				toolTip1.SetToolTip(this.textBoxInputHex, "Specify the hex file to program into Bank 0 and 1 (0x00000 to 0x0FFFF).");
				toolTip1.SetToolTip(this.textBoxInputHexBank2, "Specify the hex file to program into Bank 2 (0x10000 to 0x17FFF).");
				toolTip1.SetToolTip(this.textBoxInputHexBank3, "Specify the hex file to program into Bank 3 (0x18000 to 0x"+Convert.ToString(curDevice.codeTop, 16).ToUpper()+")."); 
			}
			else
			{
				toolTip1.SetToolTip(this.textBoxInputHex, "Specify the hex file to program into code memory (0x00000 to 0x"+Convert.ToString(curDevice.codeTop, 16).ToUpper()+")."); 
			}
			toolTip1.SetToolTip(this.textBoxInputHexScratchPad, "Specify the hex file to program into the scratchpad area.");
		}

		/// <summary>
		/// Rebuilds the device list from DeviceList.cfg, one DeviceJTAG per line; a missing file
		/// leaves both lists empty and only shows an error.
		/// </summary>
		private void populateDeviceList()
		{
			int count=0;
			this.deviceInformation.Clear();
			this.deviceList1.Items.Clear();
			if (File.Exists(thisDirectory + "\\DeviceList.cfg"))
			{
				StreamReader devCfg = new StreamReader(thisDirectory + "\\DeviceList.cfg");
				string curLine;
				while ((curLine = devCfg.ReadLine()) != null)
				{
					DeviceJTAG temp = new DeviceJTAG(curLine);
					// Lines whose parsed DeviceJTAG has no name are skipped, and count advances
					// only on kept lines, so each Insert appends and both lists stay aligned index
					// for index.
					if (temp.name != null)
					{
						this.deviceInformation.Insert(count,temp);
						this.deviceList1.Items.Insert(count, temp.name);
						count++;
					}
				}
				devCfg.Close();
				this.deviceList1.SelectedIndex=0;
			}
			else
			{
				MessageBox.Show("Cannot find file \"DeviceList.cfg\".", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Each FileOk handler stores the chosen path, shows it in the read-only box and clears any
		/// earlier result from the progress display.
		/// </summary>
		private void OnHexFileDialogOK(Object Sender, CancelEventArgs e)
		{
			inputHexFile = chooseHexFileDialog.FileName;
			textBoxInputHex.Text = inputHexFile;
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		private void OnHexFile2DialogOK(Object Sender, CancelEventArgs e)
		{
			inputHexFileBank2 = chooseHexFile2Dialog.FileName;
			textBoxInputHexBank2.Text = inputHexFileBank2;
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}
		
		private void OnHexFile3DialogOK(Object Sender, CancelEventArgs e)
		{
			inputHexFileBank3 = chooseHexFile3Dialog.FileName;
			textBoxInputHexBank3.Text = inputHexFileBank3;
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}
		
		private void OnHexFileScratchDialogOK(Object Sender, CancelEventArgs e)
		{
			inputHexFileScratchPad = chooseHexFileScratchDialog.FileName;
			textBoxInputHexScratchPad.Text = inputHexFileScratchPad;
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}
		
		private void OnSvfFileDialogOK(Object Sender, CancelEventArgs e)
		{
			outputSvfFile = chooseSvfFileDialog.FileName;
			textBoxOutputSvf.Text = outputSvfFile;
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}


		/// <summary>
		/// Reads the needed images, then writes the SVF file in a fixed order: header, erase, blank
		/// check, main and scratchpad writes, verifies, then lock bytes. Any failed image read
		/// clears validSVFOutput, so no file is opened at all.
		/// </summary>
		private void buttonRunConversion_Click(object sender, EventArgs e)
		{
			if (this.deviceList1.SelectedIndex < 0)
			{
				return; // No device list was loaded.
			}
			DeviceJTAG curDevice = (DeviceJTAG)deviceInformation[this.deviceList1.SelectedIndex];
			HexImage    codeImage        = new HexImage();
			HexImage    scratchPadImage  = new HexImage();
			HexImage    verifyImage      = new HexImage();
			bool        validCode        = true;
			bool        validCodeProgram = false;
			bool        validScratchPad  = false;
			bool        validSVFOutput   = true;


			progressBar1.Value=0;
			progressBar1.ForeColor = Color.DodgerBlue;
			labelProgress.Text="Reading Code Image";
			// The work runs on the UI thread without yielding, so each progress change is followed
			// by an explicit Refresh to repaint it.
			panelProgress.Refresh();

			// Read code image
			if (this.checkBoxWriteMainCode.Checked || this.checkBoxReadVerification.Checked)
			{
				// The buffer covers the inclusive code range, for example base 0 and top 0x1FFFF
				// give 131072 bytes.
				codeImage.InitializeContents(curDevice.codeTop - curDevice.codeBase + 1);
				// When the bank checkboxes are hidden, the device has a single code area and the
				// main file is always read; otherwise bank 0/1 is read only if its box is checked.
				if ((this.checkBoxProgramBank01.Visible == false) || (this.checkBoxProgramBank01.Visible && this.checkBoxProgramBank01.Checked))
				{
					validCodeProgram = true;

					// The second argument is the bank number (1, 2 or 3, and 0 for the
					// scratchpad); -1 means the read failed and LastError carries the message.
					if(codeImage.ReadFile(inputHexFile, 1) == -1)
					{
						// The box is tinted while the modal message is open, pointing the user at
						// the failing input, and then restored.
						Color enterBackColor = textBoxInputHex.BackColor;
						textBoxInputHex.BackColor = Color.LightBlue;
						MessageBox.Show(codeImage.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						textBoxInputHex.BackColor = enterBackColor;
						validCode = false;
						validSVFOutput = false;
					}
				}
				if (this.checkBoxProgramBank2.Visible && this.checkBoxProgramBank2.Checked)
				{
					validCodeProgram = true;

					if(codeImage.ReadFile(this.inputHexFileBank2, 2) == -1)
					{
						Color enterBackColor = textBoxInputHexBank2.BackColor;
						textBoxInputHexBank2.BackColor = Color.LightBlue;
						MessageBox.Show(codeImage.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						textBoxInputHexBank2.BackColor = enterBackColor;
						validCode = false;
						validSVFOutput = false;
					}
				}
				if (this.checkBoxProgramBank3.Visible && this.checkBoxProgramBank3.Checked)
				{
					validCodeProgram = true;
					if(codeImage.ReadFile(this.inputHexFileBank3, 3) == -1)
					{
						Color enterBackColor = textBoxInputHexBank3.BackColor;
						textBoxInputHexBank3.BackColor = Color.LightBlue;
						MessageBox.Show(codeImage.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						textBoxInputHexBank3.BackColor = enterBackColor;
						validCode = false;
						validSVFOutput = false;
					}
				}
			}
			// If no bank was read, including when neither write nor verify of main code is
			// checked, validCode is false and every main code write, verify and lock step below is
			// skipped.
			if (validCodeProgram == false)
			{
				validCode = false;
			}
			
			// Read scratchpad image
			if (this.checkBoxWriteScratchPad.Checked || this.checkBoxVerifyScratchPad.Checked)
			{
				scratchPadImage.InitializeContents(curDevice.scratchTop - curDevice.scratchBase + 1);
				if(scratchPadImage.ReadFile(inputHexFileScratchPad, 0) == -1)
				{
					Color enterBackColor = textBoxInputHexScratchPad.BackColor;
					textBoxInputHexScratchPad.BackColor = Color.LightBlue;
					MessageBox.Show(scratchPadImage.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					textBoxInputHexScratchPad.BackColor = enterBackColor;	
					validScratchPad = false;
					validSVFOutput = false;
				}
				else
				{
					validScratchPad = true;
				}
			}

		
			// Write SVF output file
			progressBar1.Value=10;
			labelProgress.Text="Writing SVF Output";
			panelProgress.Refresh();

			if (validSVFOutput)
			{
				// A missing output path is caught only here, after the images were read, and it
				// also ends in the Cancelled state below.
				if (outputSvfFile != null)
				{
					SVFWriter svfWriter            = new SVFWriter();
					svfWriter.FileName             = outputSvfFile;
					// The device's init sequence file name is resolved against the startup working
					// directory.
					svfWriter.InitFileName         = thisDirectory + "\\" + curDevice.initSequenceFileName;

					svfWriter.initOpenFile(curDevice);
					svfWriter.writeHeader(this.headTrailInfo);

					if (this.checkBoxEraseDevice.Checked)
					{
						svfWriter.eraseDevice();
					}

					if (this.checkBoxBlankCheck.Checked)
					{
						// A fresh image is read back against both the code range and the
						// scratchpad range, checking the device without reference to the input
						// files.
						verifyImage.InitializeContents(curDevice.codeTop - curDevice.codeBase + 1);
						svfWriter.readDevice(verifyImage, curDevice.codeBase, curDevice.codeTop, false, false);
						svfWriter.readDevice(verifyImage, curDevice.scratchBase, curDevice.scratchTop, true, false);
					}

					
					progressBar1.Value=30;
					panelProgress.Refresh();

					if (this.checkBoxWriteMainCode.Checked)
					{
						if (validCode)
						{
							// The main write stops two bytes below codeTop; the lock write block
							// further down writes the range from writeLockAddr to readLockAddr
							// separately.
							svfWriter.writeDevice(codeImage, curDevice.codeBase, (curDevice.codeTop-2), false, this.checkBoxSkipFFWrite.Checked, this.checkBoxWriteFail.Checked);
						}
					}

					if (this.checkBoxWriteScratchPad.Checked)
					{
						if (validScratchPad)
						{
							svfWriter.writeDevice(scratchPadImage, curDevice.scratchBase, curDevice.scratchTop, true, this.checkBoxSkipFFWrite.Checked, this.checkBoxWriteFail.Checked);
						}
					}

					progressBar1.Value=60;
					panelProgress.Refresh();

					// Verification runs against the images before any lock bytes are placed in
					// them, so the verify reads compare only the loaded file contents.
					if (this.checkBoxReadVerification.Checked)
					{
						if (validCode)
						{
							svfWriter.readDevice(codeImage, curDevice.codeBase, curDevice.codeTop, false, this.checkBoxSkipFFVerify.Checked);
						}
					}

					if (this.checkBoxVerifyScratchPad.Checked)
					{
						if (validScratchPad)
						{
							svfWriter.readDevice(scratchPadImage, curDevice.scratchBase, curDevice.scratchTop, true, this.checkBoxSkipFFVerify.Checked);
						}
					}

					progressBar1.Value=90;
					panelProgress.Refresh();

					// Each checked lock option puts a value into codeImage at that device's lock
					// address via setAddr00; the write block below then sends that range to the
					// device.
					if (this.checkBoxReadLock.Checked)
					{
						if (validCode)
						{
							codeImage.setAddr00(curDevice.readLockAddr);
						}
					}

					if (this.checkBoxWriteLock.Checked)
					{
						if (validCode)
						{
							codeImage.setAddr00(curDevice.writeLockAddr);
						}
					}

					// This block also runs when only Write Main Code is checked, always with the
					// skip-0xFF and write-failure flags set to true rather than the user's
					// choices.
					if (this.checkBoxWriteLock.Checked || this.checkBoxReadLock.Checked || this.checkBoxWriteMainCode.Checked) 
					{
						if (validCode)
						{
							svfWriter.writeDevice(codeImage, curDevice.writeLockAddr, curDevice.readLockAddr, false, true, true);
						}
					}

					svfWriter.doneCloseFile();

					progressBar1.Value=100;
					progressBar1.ForeColor = Color.LimeGreen;
					labelProgress.Text="Complete";

					panelProgress.Refresh();
				}//if (outputSvfFile != null)
				else
				{
					Color enterBackColor = textBoxOutputSvf.BackColor;
					textBoxOutputSvf.BackColor = Color.LightBlue;
					MessageBox.Show("Output file not selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					textBoxOutputSvf.BackColor = enterBackColor;
					validSVFOutput = false;
				}
			}// if (validSVFOutput)

			// Reached after a failed image read or a missing output path; the progress bar returns
			// to zero and the user is told no file was made.
			if (validSVFOutput == false)
			{
				progressBar1.Value=0;
				labelProgress.Text="Cancelled";
				panelProgress.Refresh();
				MessageBox.Show("There were errors, and no SVF file was created.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Clicking a read-only path box opens its dialog; the path changes only through the FileOk
		/// handler, so cancelling leaves the old value.
		/// </summary>
		private void textBoxOutputSvf_Click(object sender, EventArgs e)
		{
			chooseSvfFileDialog.ShowDialog();
		}

		private void textBoxInputHex_Click(object sender, EventArgs e)
		{
			chooseHexFileDialog.ShowDialog();
		}

		private void textBoxInputHexBank2_Click(object sender, EventArgs e)
		{
			chooseHexFile2Dialog.ShowDialog();
		}

		private void textBoxInputHexBank3_Click(object sender, EventArgs e)
		{
			chooseHexFile3Dialog.ShowDialog();
		}

		private void textBoxInputHexScratchPad_Click(object sender, EventArgs e)
		{
			chooseHexFileScratchDialog.ShowDialog();
		}

		/// <summary>
		/// Shows the bank inputs only for devices whose code span is above 65536; a span of exactly
		/// 65536 keeps them hidden, while refreshToolTips already picks the bank tooltips at 65536.
		/// </summary>
		private void deviceList1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index into the parallel deviceInformation list; this handler relies on a valid
			// selection, which the list only raises once populated.
			DeviceJTAG curDevice = (DeviceJTAG)this.deviceInformation[this.deviceList1.SelectedIndex];
			if ((curDevice.codeTop - curDevice.codeBase) > 65536)
			{
				this.labelBank01.Visible = true;
				this.labelBank2.Visible  = true;
				this.labelBank3.Visible  = true;
				this.checkBoxProgramBank01.Visible = true;
				this.checkBoxProgramBank2.Visible  = true;
				this.checkBoxProgramBank3.Visible  = true;
				this.textBoxInputHexBank2.Visible = true;
				this.textBoxInputHexBank3.Visible = true;
			}
			else
			{
				this.labelBank01.Visible = false;
				this.labelBank2.Visible  = false;
				this.labelBank3.Visible  = false;
				this.checkBoxProgramBank01.Visible = false;
				this.checkBoxProgramBank2.Visible  = false;
				this.checkBoxProgramBank3.Visible  = false;
				this.textBoxInputHexBank2.Visible = false;
				this.textBoxInputHexBank3.Visible = false;
			}
			this.refreshToolTips();
			this.progressBar1.Value=0;
			this.labelProgress.Text="Not Started";
		}

		/// <summary>
		/// Skip 0xFF and write-failure checking stay enabled while either write option is checked,
		/// so both write handlers compute the same expression.
		/// </summary>
		private void checkBoxWriteMainCode_CheckedChanged(object sender, EventArgs e)
		{
			this.checkBoxSkipFFWrite.Enabled        = this.checkBoxWriteMainCode.Checked || this.checkBoxWriteScratchPad.Checked;
			this.checkBoxWriteFail.Enabled          = this.checkBoxWriteMainCode.Checked || this.checkBoxWriteScratchPad.Checked;
			// The main code path and bank controls follow only Write Main Code, not Verify Main
			// Code.
			this.textBoxInputHex.Enabled            = this.checkBoxWriteMainCode.Checked;
			this.labelMainCodeHex.Enabled           = this.checkBoxWriteMainCode.Checked;
			this.textBoxInputHexBank2.Enabled       = this.checkBoxWriteMainCode.Checked;
			this.textBoxInputHexBank3.Enabled       = this.checkBoxWriteMainCode.Checked;
			this.checkBoxProgramBank01.Enabled      = this.checkBoxWriteMainCode.Checked;
			this.checkBoxProgramBank2.Enabled       = this.checkBoxWriteMainCode.Checked;
			this.checkBoxProgramBank3.Enabled       = this.checkBoxWriteMainCode.Checked;

			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}
		
		private void checkBoxWriteScratchPad_CheckedChanged(object sender, EventArgs e)
		{
			this.checkBoxSkipFFWrite.Enabled        = this.checkBoxWriteScratchPad.Checked || this.checkBoxWriteMainCode.Checked;
			this.checkBoxWriteFail.Enabled          = this.checkBoxWriteScratchPad.Checked || this.checkBoxWriteMainCode.Checked;
			// The scratchpad file is used for writing or verifying, so its box and label stay
			// enabled while either option is checked; the verify handler repeats this rule.
			this.textBoxInputHexScratchPad.Enabled  = this.checkBoxWriteScratchPad.Checked || this.checkBoxVerifyScratchPad.Checked;
			this.labelScratchPadHex.Enabled         = this.checkBoxWriteScratchPad.Checked || this.checkBoxVerifyScratchPad.Checked;

			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		/// <summary>
		/// These handlers only reset the progress display, so a "Complete" from an earlier run is
		/// not shown after an option has changed.
		/// </summary>
		private void checkBoxProgramBank01_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";

		}

		private void checkBoxProgramBank2_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		private void checkBoxProgramBank3_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		private void checkBoxEraseDevice_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		private void checkBoxBlankCheck_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		private void checkBoxSkipFFWrite_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		private void checkBoxWriteFail_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		/// <summary>
		/// Skip 0xFF During Verify applies to both verify steps, so it is enabled while either
		/// verify box is checked; the scratchpad verify handler computes the same expression.
		/// </summary>
		private void checkBoxReadVerification_CheckedChanged(object sender, EventArgs e)
		{
			this.checkBoxSkipFFVerify.Enabled     = this.checkBoxVerifyScratchPad.Checked || this.checkBoxReadVerification.Checked;
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		private void checkBoxWriteLock_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		private void checkBoxReadLock_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}

		/// <summary>
		/// The configuration is saved on every close, so the next start restores the options in
		/// force at this moment.
		/// </summary>
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			WriteConfig();
		}

		/// <summary>
		/// The dialog edits a copy handed over through InfoFromForm; the form keeps the result only
		/// when the dialog returns OK.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			HeaderTrailer hForm = new HeaderTrailer();

			hForm.InfoFromForm = this.HeadTrailInfo;

			if(DialogResult.OK == hForm.ShowDialog(this))
			{
				this.headTrailInfo = hForm.InfoFromForm;
			}

			// A form shown with ShowDialog is hidden rather than disposed when closed, so it is
			// released here.
			hForm.Dispose();
			
		}

		/// <summary>
		/// Keeps the scratchpad input and the skip-during-verify option enabled in step with the
		/// write and verify checkboxes that use them.
		/// </summary>
		private void checkBoxVerifyScratchPad_CheckedChanged(object sender, EventArgs e)
		{
			this.checkBoxSkipFFVerify.Enabled     = this.checkBoxVerifyScratchPad.Checked || this.checkBoxReadVerification.Checked;
			this.textBoxInputHexScratchPad.Enabled  = this.checkBoxWriteScratchPad.Checked || this.checkBoxVerifyScratchPad.Checked;
			this.labelScratchPadHex.Enabled         = this.checkBoxWriteScratchPad.Checked || this.checkBoxVerifyScratchPad.Checked;
			progressBar1.Value=0;
			labelProgress.Text="Not Started";

		}

		private void checkBoxSkipFFVerify_CheckedChanged(object sender, EventArgs e)
		{
			progressBar1.Value=0;
			labelProgress.Text="Not Started";
		}


	}
}
