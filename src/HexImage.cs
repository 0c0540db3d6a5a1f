using System;
using System.Text.RegularExpressions;

namespace VelleBex
{
	/// <summary>
	/// Memory image filled from Intel HEX records; erased bytes read as 0xff, so 0xff also marks a
	/// location as not yet written.
	/// </summary>
	class HexImage
	{
		public byte[] Contents { get { return contents; } }
		public string LastError { get { return lastError; } }

		/// <summary>
		/// Discards any earlier image. Every byte starts at 0xff, the erased flash value, which the
		/// duplicate check in ReadFile relies on.
		/// </summary>
		public uint InitializeContents(uint memorySize)
		{
			contents = new byte[memorySize];
			for (int i = 0; i < memorySize; ++i)
			{
				contents[i] = 0xff;
			}
			size = memorySize;
			return size;
		}

		// Sets the byte at the specified address to zero.
		public int setAddr00(uint address)
		{
			if (address < size)
			{
				contents[address] = 0x00;
				return (int)address;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Returns the count of bytes stored, or -1 with LastError set. Bank 2 or 3 loads only the
		/// upper half of each record into its bank; other values load addresses as given.
		/// </summary>
		public int ReadFile(string inputFileName, ushort bankNumber)
		{
			int byteCount = 0;
			if (inputFileName == null)
			{
				lastError = "Input file has not been selected.";
				return -1;
			}
			if (size == 0)
			{
				lastError = "Hex image contents are not properly initialized.  This could be due to a corrupt or missing DeviceList.cfg file.";
				return -1;
			}
			var hexIn = new System.IO.StreamReader(inputFileName);
			string line;
			using (hexIn) // Closes the file also when a line fails to parse.
			while((line = hexIn.ReadLine()) != null)
			{
				if (line.Trim().Length == 0)
				{
					continue; // A blank line, such as a trailing empty line, holds no record.
				}
				uint reclen;
				uint rectyp;
				uint offset;
				uint chksum;
				uint tempData;
				byte localChksum = 0;
				Regex r = new Regex("^:(?<reclen>[0-9a-fA-F]{2})(?<offset>[0-9a-fA-F]{4})(?<rectyp>[0-9a-fA-F]{2})(?<data>[0-9a-fA-F]*)(?<chksum>[0-9a-fA-F]{2})$");
				Match m = r.Match(line);
				if (!m.Success)
				{
					hexIn.Close();
					lastError = "Invalid record in Hex file " + inputFileName + ".";
					return -1;
				}
				reclen = UInt32.Parse(m.Groups["reclen"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				offset = UInt32.Parse(m.Groups["offset"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				rectyp = UInt32.Parse(m.Groups["rectyp"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				chksum = UInt32.Parse(m.Groups["chksum"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);

				// Compute local checksum (to include Data and Checksum fields)
				//  To simplify checking, add the record checksum to the local checksum
				//  and compare with zero.
				localChksum += (byte)reclen;
				localChksum += (byte)((offset & 0xff00) >> 8);
				localChksum += (byte)(offset & 0x00ff);
				localChksum += (byte)rectyp;

				if (rectyp == 0) // Only process data in Data Records.
				{
					for (int i = 0; i < reclen; ++i)
					{
						uint addr = offset + (uint)i;

						// If banking, bankNumber will be 2 or 3.
						if (bankNumber == 2) // Bank1 address 0x8000
						{
							if (addr >= 0x8000)
							{
								// Record addresses 0x8000-0xFFFF map to 0x10000-0x17FFF for bank
								// 2; e.g. 0x8010 becomes 0x10010.
								addr += 0x8000;
							}
						}
						else if (bankNumber == 3) // Bank2 address 0x10000
						{
							if (addr >= 0x8000)
							{
								// For bank 3 the same window maps to 0x18000-0x1FFFF; e.g. 0x8010
								// becomes 0x18010.
								addr += 0x10000;
							}
						}
						tempData = UInt32.Parse(m.Groups["data"].Value.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

						// Do not program bytes in banking area
						if ((bankNumber == 2 || bankNumber == 3) && (addr < 0x8000))
						{
							// Do not program this part of the hex file.
						}
						else
						{
							// Checked after bank mapping, so a banked file needs an image of at
							// least 0x18000 or 0x20000 bytes.
							if (addr >= size)
							{
								hexIn.Close();
								lastError = "A location specified in the Hex file " + inputFileName + " is outside the address range for the selected device.";
								return -1;
							}
							// A byte may be written twice only with the same value; a second write
							// of 0xff over a nonblank byte is rejected as a mismatch.
							if ((contents[addr] != 0xff) && (contents[addr] != tempData))
							{
								hexIn.Close();
								lastError = "A location specified in the Hex file " + inputFileName + " is duplicated and the data values do not match.";
								return -1;
							}
							contents[addr] = (byte)tempData;
							++byteCount;
						}

						// Skipped bytes in the lower 32 KB still count toward the checksum.
						localChksum += (byte)tempData;
					}
				}
				else
				{
					// Other record types store nothing, but their data bytes count toward the checksum.
					for (int i = 0; i < reclen; ++i)
					{
						localChksum += byte.Parse(m.Groups["data"].Value.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
					}
				}

				localChksum += (byte)chksum;

				if (localChksum != 0)
				{
					hexIn.Close();
					lastError = "Checksum error in Hex file " + inputFileName + ".";
					return -1;
				}
			}
			hexIn.Close();
			return byteCount;
		}

		private byte[] contents;
		private uint size;
		private string lastError;
	}
}
