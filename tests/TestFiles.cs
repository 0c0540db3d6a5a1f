/*
 * Helpers shared by the tests: the folder holding the shipped DeviceList.cfg and Init.svf, fresh
 * temporary folders, and Intel HEX records and files built with correct checksums. Parallel test
 * runs are turned off for the assembly, so no test runs while Form1Tests has changed the
 * process-wide current directory.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelleBex.Tests
{
	/// <summary>
	/// Temporary folders, Intel HEX records and the shipped device lines for the tests.
	/// </summary>
	static class TestFiles
	{
		public static readonly string ShippedFolder = AppDomain.CurrentDomain.BaseDirectory;

		public static string[] ShippedDeviceLines()
		{
			return File.ReadAllLines(Path.Combine(ShippedFolder, "DeviceList.cfg"));
		}

		public static string NewFolder()
		{
			// A new GUID per call keeps folders apart. The folders are not deleted afterwards.
			string folder = Path.Combine(Path.GetTempPath(), "VelleBexTests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>One Intel HEX record with its checksum.</summary>
		public static string Record(int type, int offset, params byte[] data)
		{
			// Example: Record(0, 0x10, 0x42) gives the bytes 01 00 10 00 42, which sum to 0x53, so
			// the checksum is AD and the record is ":0100100042AD".
			byte[] bytes = new byte[] { (byte)data.Length, (byte)(offset >> 8), (byte)offset, (byte)type }.Concat(data).ToArray();
			byte checksum = (byte)(-bytes.Sum(b => b));
			return ":" + BitConverter.ToString(bytes).Replace("-", "") + checksum.ToString("X2");
		}

		public static string WriteHex(string folder, string name, params string[] records)
		{
			string path = Path.Combine(folder, name);
			// Every file ends with the end-of-file record.
			File.WriteAllLines(path, records.Concat(new[] { ":00000001FF" }));
			return path;
		}
	}
}
