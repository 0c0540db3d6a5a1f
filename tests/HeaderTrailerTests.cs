/*
 * Round-trips chain values through the HeaderTrailer dialog without showing it, then writes them
 * with SVFWriter. It checks the first SVF lines: TRST ABSENT, then HDR, HIR, TDR and TIR, each
 * carrying only the fields that were filled.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleBex.Tests
{
	public class HeaderTrailerTests
	{
		[Fact]
		public void TypedChainIsWrittenIntoTheSvfHeader()
		{
			HeaderTrailerInfo before = new HeaderTrailerInfo();
			before.numBitsHDR = before.numBitsHIR = before.numBitsTDR = before.numBitsTIR = "0";
			HeaderTrailerInfo typed;
			using (HeaderTrailer dialog = new HeaderTrailer())
			{
				// The setter fills every box first, so TDR and TIR keep count "0" while their
				// value boxes stay empty.
				dialog.InfoFromForm = before;
				dialog.Controls.Find("textBoxNumBitsHDR", true)[0].Text = "1";
				dialog.Controls.Find("textBoxTDI_HDR", true)[0].Text = "0";
				dialog.Controls.Find("textBoxNumBitsHIR", true)[0].Text = "8";
				dialog.Controls.Find("textBoxTDI_HIR", true)[0].Text = "ff";
				dialog.Controls.Find("textBoxMASK_HIR", true)[0].Text = "ff";
				typed = dialog.InfoFromForm;
			}

			SVFWriter writer = new SVFWriter();
			writer.FileName = Path.Combine(TestFiles.NewFolder(), "chain.svf");
			writer.InitFileName = Path.Combine(TestFiles.ShippedFolder, "Init.svf");
			writer.initOpenFile(new DeviceJTAG(TestFiles.ShippedDeviceLines()[1]));
			writer.writeHeader(typed);
			writer.doneCloseFile();

			string[] svf = File.ReadAllLines(writer.FileName);
			Assert.Equal(new[] { "TRST ABSENT;", "HDR 1 TDI (0);", "HIR 8 TDI (ff) MASK (ff);", "TDR 0;", "TIR 0;" }, svf.Take(5));
		}
	}
}
