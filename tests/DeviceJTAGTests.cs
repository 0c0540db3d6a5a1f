/*
 * Checks how DeviceJTAG parses one line of the shipped DeviceList.cfg: hex and decimal numbers go
 * into their fields, times stay as text, and a line it cannot use leaves name null.
 */
using Xunit;

namespace VelleBex.Tests
{
	public class DeviceJTAGTests
	{
		[Fact]
		public void ShippedDeviceLineParsesHexDecimalAndBracketedFields()
		{
			DeviceJTAG device = new DeviceJTAG(TestFiles.ShippedDeviceLines()[2]);

			Assert.Equal("C8051F12x", device.name);
			Assert.Equal(0x05, device.familyId);
			Assert.Equal(0x1FBFFu, device.codeTop);
			Assert.Equal(1024u, device.codeBlock);
			Assert.Equal(1u, device.hasSFLE);
			Assert.Equal(0xFFu, device.scratchTop);
			Assert.Equal(256u, device.scratchBlock);
			Assert.Equal(0x1FBFEu, device.writeLockAddr);
			Assert.Equal(0x1FBFFu, device.readLockAddr);
			Assert.Equal(17, device.addressLength);
			Assert.Equal(0x1000, device.statCtrl);
			Assert.Equal(0x86, device.flashScale);
			// Times are kept as strings, so "0.015" is compared as text, and it appears in RUNTEST
			// lines exactly as written.
			Assert.Equal("0.015", device.eraseTime);
			Assert.Equal("0.00004", device.writeTime);
			Assert.Equal("Init.svf", device.initSequenceFileName);
		}

		[Fact]
		public void CommentOrMalformedLineLeavesNameNull()
		{
			// The first shipped line is not a device line, and the second string has only six
			// comma-separated fields.
			Assert.Null(new DeviceJTAG(TestFiles.ShippedDeviceLines()[0]).name);
			Assert.Null(new DeviceJTAG("C8051F02x, 0x03, 0x00, 0x0000, 0xFDFF, 512").name);
		}
	}
}
