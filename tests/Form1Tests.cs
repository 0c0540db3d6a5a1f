/*
 * Runs Form1 end to end. Each test either writes a config.xml that the form reads when it is
 * constructed, presses the conversion button and checks the SVF lines written, or closes the form
 * and checks that its settings come back on the next start. The constructor copies the shipped
 * files into a fresh folder and makes it the current directory, and Dispose restores the old one,
 * so every file the form opens by relative name lands in that folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VelleBex.Tests
{
	/// <summary>
	/// Drives the program's own form in a working folder that holds the shipped DeviceList.cfg and
	/// Init.svf, as the program is started.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this captures the directory
		/// before it is changed for the whole process.
		/// </summary>
		readonly string previousDirectory = Environment.CurrentDirectory;
		readonly string folder = TestFiles.NewFolder();

		public Form1Tests()
		{
			File.Copy(Path.Combine(TestFiles.ShippedFolder, "DeviceList.cfg"), Path.Combine(folder, "DeviceList.cfg"));
			File.Copy(Path.Combine(TestFiles.ShippedFolder, "Init.svf"), Path.Combine(folder, "Init.svf"));
			Environment.CurrentDirectory = folder;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = previousDirectory;
		}

		/// <summary>
		/// Searches nested controls too and takes the first match. It throws if no control has the
		/// name or if the control is of another type.
		/// </summary>
		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		Hex2SVFConfig NewConfig()
		{
			Hex2SVFConfig cfg = new Hex2SVFConfig();
			HeaderTrailerInfo chain = new HeaderTrailerInfo();
			// All four chain counts are "0", so HDR, HIR, TDR and TIR add no bits to the expected
			// shifts.
			chain.numBitsHDR = chain.numBitsHIR = chain.numBitsTDR = chain.numBitsTIR = "0";
			cfg.HeadTrailInfo = chain;
			cfg.OutputSvf = Path.Combine(folder, "out.svf");
			File.WriteAllText(cfg.OutputSvf, "");
			cfg.WriteMain = true;
			cfg.Skip0xFF = true;
			return cfg;
		}

		string[] GenerateSvf(Hex2SVFConfig cfg)
		{
			// Must be written before new Form1(), which reads config.xml from the current folder.
			Hex2SVFConfig.Serialize(Path.Combine(folder, "config.xml"), cfg);
			using (Form1 form = new Form1())
			{
				// Button.PerformClick raises Click only when the button can be selected, which
				// needs a visible form, so the form is shown first.
				form.Show();
				Find<Button>(form, "buttonRunConversion").PerformClick();
			}
			return File.ReadAllLines(cfg.OutputSvf);
		}

		[Fact]
		public void GenerateSvfErasesWritesAndVerifiesOneBankDevice()
		{
			Hex2SVFConfig cfg = NewConfig();
			cfg.InputHex = TestFiles.WriteHex(folder, "code.hex", TestFiles.Record(0, 0x0000, 0x12, 0xFF, 0x34));
			cfg.EraseDevice = true;
			cfg.ReadVerify = true;

			string svf = string.Join("\n", GenerateSvf(cfg));

			Assert.Contains("SIR 16 TDI (1004);\nSDR 32 TDI (0) TDO (3243) MASK (fffffff);", svf);
			Assert.Contains("SDR 10 TDI (320);\nSIR 16 TDI (1083);\nSDR 10 TDI (3a5);\nRUNTEST 0.015 SEC;", svf);
			Assert.Contains("SDR 10 TDI (312);\nRUNTEST 0.00004 SEC;", svf);
			Assert.Contains("SDR 10 TDI (334);\nRUNTEST 0.00004 SEC;", svf);
			Assert.DoesNotContain("SDR 10 TDI (3ff);", svf);
			// Each verify read expects its byte shifted left three bits (0x12 to 90, 0xFF to 7f8,
			// 0x34 to 1a0), and MASK 7fe leaves bit 0 uncompared. The 0xFF is verified even though
			// it was skipped when writing.
			Assert.Contains("SDR 11 TDI (0) TDO (90) MASK (7fe);\nSIR 16 TDI (1083);\nSDR 2 TDI (2);\nSDR 11 TDI (0) TDO (7f8) MASK (7fe);\nSIR 16 TDI (1083);\nSDR 2 TDI (2);\nSDR 11 TDI (0) TDO (1a0) MASK (7fe);", svf);
		}

		[Fact]
		public void GenerateSvfWritesBank2AboveTheFirst64KOfThreeBankDevice()
		{
			Hex2SVFConfig cfg = NewConfig();
			cfg.DeviceIndex = 1;
			cfg.ProgramBank2 = true;
			cfg.InputHexBank2 = TestFiles.WriteHex(folder, "bank2.hex", TestFiles.Record(0, 0x8000, 0x5A, 0x6B));

			string svf = string.Join("\n", GenerateSvf(cfg));

			// The bank-2 record at file address 0x8000 is addressed as 0x10000, which is carried
			// in the low bits of 70000.
			Assert.Contains("SIR 16 TDI (1084);\nSDR 19 TDI (70000);\nSIR 16 TDI (1082);\nSDR 10 TDI (310);\nSIR 16 TDI (1083);\nSDR 10 TDI (35a);", svf);
			Assert.Contains("SDR 10 TDI (36b);", svf);
		}

		[Fact]
		public void ClosingTheFormKeepsTheSettingsForTheNextStart()
		{
			using (Form1 form = new Form1())
			{
				form.Show();
				Find<ComboBox>(form, "deviceList1").SelectedIndex = 1;
				Find<CheckBox>(form, "checkBoxBlankCheck").Checked = true;
				Find<CheckBox>(form, "checkBoxEraseDevice").Checked = false;
				// Closing writes config.xml. The second form is never shown, so its settings must
				// already be loaded by its constructor.
				form.Close();
			}
			Assert.True(File.Exists(Path.Combine(folder, "config.xml")));

			using (Form1 form = new Form1())
			{
				Assert.Equal(1, Find<ComboBox>(form, "deviceList1").SelectedIndex);
				Assert.True(Find<CheckBox>(form, "checkBoxBlankCheck").Checked);
				Assert.False(Find<CheckBox>(form, "checkBoxEraseDevice").Checked);
			}
		}
	}
}
