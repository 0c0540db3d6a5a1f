/*
 * Checks HexImage.ReadFile, which loads an Intel HEX file into an image sized by
 * InitializeContents. It returns the number of data bytes read, or -1 with a message in LastError.
 * The tests cover checksum, range, duplicate and record errors, the upper-half bank mapping and a
 * full 64K load.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace VelleBex.Tests
{
	public class HexImageTests
	{
		readonly string folder = TestFiles.NewFolder();

		HexImage Image(uint size)
		{
			HexImage image = new HexImage();
			image.InitializeContents(size);
			return image;
		}

		[Fact]
		public void BadChecksumIsRefused()
		{
			// The bytes 02+12+34 sum to 0x48, so the checksum should be B8, not 0B.
			string path = TestFiles.WriteHex(folder, "bad.hex", ":0200000012340B");
			HexImage image = Image(0x100);

			Assert.Equal(-1, image.ReadFile(path, 1));
			Assert.Equal("Checksum error in Hex file " + path + ".", image.LastError);
		}

		[Fact]
		public void AddressOutsideTheDeviceIsRefused()
		{
			// Two bytes at 0xFF need addresses 0xFF and 0x100, and 0x100 is one past the end of
			// the image.
			string path = TestFiles.WriteHex(folder, "outside.hex", TestFiles.Record(0, 0x00FF, 0x01, 0x02));
			HexImage image = Image(0x100);

			Assert.Equal(-1, image.ReadFile(path, 1));
			Assert.Equal("A location specified in the Hex file " + path + " is outside the address range for the selected device.", image.LastError);
		}

		[Fact]
		public void SameAddressTwiceMustHoldTheSameData()
		{
			string same = TestFiles.WriteHex(folder, "same.hex", TestFiles.Record(0, 0x10, 0x42), TestFiles.Record(0, 0x10, 0x42));
			string differs = TestFiles.WriteHex(folder, "differs.hex", TestFiles.Record(0, 0x10, 0x42), TestFiles.Record(0, 0x10, 0x43));

			// A repeated byte with equal data is counted each time it appears, giving 2.
			Assert.Equal(2, Image(0x100).ReadFile(same, 1));
			HexImage image = Image(0x100);
			Assert.Equal(-1, image.ReadFile(differs, 1));
			Assert.Equal("A location specified in the Hex file " + differs + " is duplicated and the data values do not match.", image.LastError);
		}

		[Fact]
		public void BlankLinesAreSkippedAndOtherNonRecordLinesAreRefused()
		{
			string blank = TestFiles.WriteHex(folder, "blank.hex", TestFiles.Record(0, 0x10, 0x42), "");
			// WriteHex puts an empty line before the end record, and this call adds another blank
			// line after it; neither line is counted.
			File.AppendAllText(blank, "\r\n");
			string text = TestFiles.WriteHex(folder, "text.hex", TestFiles.Record(0, 0x10, 0x42), "not a record");

			Assert.Equal(1, Image(0x100).ReadFile(blank, 1));
			HexImage image = Image(0x100);
			Assert.Equal(-1, image.ReadFile(text, 1));
			Assert.Equal("Invalid record in Hex file " + text + ".", image.LastError);
		}

		[Fact]
		public void NoFileChosenIsRefused()
		{
			HexImage image = Image(0x100);

			Assert.Equal(-1, image.ReadFile(null, 1));
			Assert.Equal("Input file has not been selected.", image.LastError);
		}

		[Fact]
		public void Banks2And3LoadTheUpperHalfOfTheFileIntoTheirBank()
		{
			// The 0x0010 record lies in the lower half and is neither loaded nor counted. The byte
			// at 0x8010 goes to 0x10010 in bank 2 and to 0x18010 in bank 3.
			string path = TestFiles.WriteHex(folder, "bank.hex", TestFiles.Record(0, 0x0010, 0xAA), TestFiles.Record(0, 0x8010, 0x5A));
			HexImage bank2 = Image(0x20000);
			HexImage bank3 = Image(0x20000);

			Assert.Equal(1, bank2.ReadFile(path, 2));
			Assert.Equal(1, bank3.ReadFile(path, 3));

			Assert.Equal(0x5A, bank2.Contents[0x10010]);
			Assert.Equal(0x5A, bank3.Contents[0x18010]);
			Assert.True(bank2.Contents.Take(0x8000).All(b => b == 0xFF));
			Assert.True(bank3.Contents.Take(0x8000).All(b => b == 0xFF));
		}

		[Fact]
		public void FullBankWithAddressAndStartRecordsLoadsAndCountsEveryByte()
		{
			// The count of 65536 shows that the leading type 04 and type 03 records add no data
			// bytes.
			List<string> records = new List<string> { ":020000040001F9", ":0400000300003800C1" };
			for (int offset = 0; offset < 0x10000; offset += 16)
			{
				// Values run modulo 251 so they do not repeat every 256 bytes; at 0xFFFF the value
				// is 24.
				records.Add(TestFiles.Record(0, offset, Enumerable.Range(offset, 16).Select(a => (byte)(a % 251)).ToArray()));
			}
			string path = TestFiles.WriteHex(folder, "full.hex", records.ToArray());
			HexImage image = Image(0x20000);

			Assert.Equal(65536, image.ReadFile(path, 1));
			Assert.Equal((byte)(0xFFFF % 251), image.Contents[0xFFFF]);
		}
	}
}
