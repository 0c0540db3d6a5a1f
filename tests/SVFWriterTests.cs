/*
 * Checks the exact SVF lines SVFWriter writes when writing, reading and erasing. It uses small
 * images built from byte lists and a writer opened on the second shipped device line without
 * setting InitFileName.
 */
using System;
using System.IO;
using Xunit;

namespace VelleBex.Tests
{
	/// <summary>
	/// SVFWriter on the shipped one-bank device: statCtrl 0x1000, flashScale 0x86, 16 address bits.
	/// </summary>
	public class SVFWriterTests
	{
		/// <summary>
		/// Runs the given steps between initOpenFile and doneCloseFile, then reads the finished
		/// file back as lines.
		/// </summary>
		static string[] Write(Action<SVFWriter> steps)
		{
			SVFWriter writer = new SVFWriter();
			writer.FileName = Path.Combine(TestFiles.NewFolder(), "steps.svf");
			writer.initOpenFile(new DeviceJTAG(TestFiles.ShippedDeviceLines()[1]));
			steps(writer);
			writer.doneCloseFile();
			return File.ReadAllLines(writer.FileName);
		}

		/// <summary>
		/// The image is exactly as long as the bytes given.
		/// </summary>
		static HexImage Image(params byte[] bytes)
		{
			HexImage image = new HexImage();
			image.InitializeContents((uint)bytes.Length);
			bytes.CopyTo(image.Contents, 0);
			return image;
		}

		[Fact]
		public void SkippingFFsSetsTheAddressAgainAtTheNextWrittenByte()
		{
			HexImage image = Image(0x11, 0xFF, 0xFF, 0x22);

			// Bytes 1 and 2 are 0xFF and produce no lines. The address is set again to 3 (30003)
			// before 0x22 is written as 322, just as 0x11 is written as 311.
			string[] svf = Write(w => w.writeDevice(image, 0, 3, false, true, false));

			Assert.Equal(new[] {
				"SIR 16 TDI (1085);", "SDR 10 TDI (386);", "SIR 16 TDI (1084);", "SDR 18 TDI (30000);", "SIR 16 TDI (1082);", "SDR 10 TDI (310);",
				"SIR 16 TDI (1083);", "SDR 10 TDI (311);", "RUNTEST 0.00004 SEC;",
				"SIR 16 TDI (1085);", "SDR 10 TDI (386);", "SIR 16 TDI (1084);", "SDR 18 TDI (30003);", "SIR 16 TDI (1082);", "SDR 10 TDI (310);",
				"SIR 16 TDI (1083);", "SDR 10 TDI (322);", "RUNTEST 0.00004 SEC;",
				"SIR 16 TDI (1082);", "SDR 10 TDI (300);" }, svf);
		}

		[Fact]
		public void ScratchpadOnAPartWithSFLEUsesItsOwnControlValues()
		{
			HexImage image = Image(0x11, 0x22);

			string[] svf = Write(w => { w.writeDevice(image, 0, 1, true, false, false); w.readDevice(image, 0, 1, true, false); });

			// In scratchpad mode the control values are 390 and 381 instead of 310 and 301.
			Assert.Contains("SDR 10 TDI (390);", svf);
			Assert.Contains("SDR 10 TDI (381);", svf);
			Assert.DoesNotContain("SDR 10 TDI (310);", svf);
			Assert.DoesNotContain("SDR 10 TDI (301);", svf);
		}

		[Fact]
		public void VerifyReadExpectsTheByteShiftedPastTheStatusBits()
		{
			string[] svf = Write(w => w.readDevice(Image(0x5A), 0, 0, false, false));

			// 0x5A shifted left three bits gives 2d0.
			Assert.Contains("SDR 11 TDI (0) TDO (2d0) MASK (7fe);", svf);
		}

		[Fact]
		public void EraseWritesItsSequenceAndWaitsTheEraseTime()
		{
			string[] svf = Write(w => w.eraseDevice());

			// After the erase command the writer waits 0.015 SEC, then polls with MASK 6, which
			// compares only bits 1 and 2.
			Assert.Equal(new[] {
				"SIR 16 TDI (1085);", "SDR 10 TDI (386);", "SIR 16 TDI (1084);", "SDR 18 TDI (3fdfe);",
				"SIR 16 TDI (1082);", "SDR 10 TDI (320);", "SIR 16 TDI (1083);", "SDR 10 TDI (3a5);", "RUNTEST 0.015 SEC;",
				"SIR 16 TDI (1082);", "SDR 10 TDI (300);", "SIR 16 TDI (1083);", "SDR 2 TDI (2);", "SDR 3 TDI (0) TDO (0) MASK (6);" }, svf);
		}
	}
}
