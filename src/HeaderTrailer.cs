// A dialog that edits the HeaderTrailerInfo, the JTAG chain around the part, written as the
// HDR, HIR, TDR and TIR lines of each SVF file.
using System.Windows.Forms;

namespace VelleBex
{
	/// <summary>
	/// Modal dialog with one row per chain part (HDR, HIR, TDR, TIR) and five boxes per row: bit
	/// count, then TDI, TDO, MASK and SMASK in hex. OK and Cancel only set DialogResult, and Enter
	/// and Esc press them through AcceptButton and CancelButton.
	/// </summary>
	public class HeaderTrailer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each box's Name string matches its field name, and tests find boxes with Controls.Find
		/// by that name, so the two must be renamed together.
		/// </summary>
		TextBox textBoxNumBitsHDR;
		TextBox textBoxTDI_HDR;
		TextBox textBoxTDO_HDR;
		TextBox textBoxMASK_HDR;
		TextBox textBoxSMASK_HDR;
		TextBox textBoxNumBitsHIR;
		TextBox textBoxTDI_HIR;
		TextBox textBoxTDO_HIR;
		TextBox textBoxMASK_HIR;
		TextBox textBoxSMASK_HIR;
		TextBox textBoxNumBitsTDR;
		TextBox textBoxTDI_TDR;
		TextBox textBoxTDO_TDR;
		TextBox textBoxMASK_TDR;
		TextBox textBoxSMASK_TDR;
		TextBox textBoxNumBitsTIR;
		TextBox textBoxTDI_TIR;
		TextBox textBoxTDO_TIR;
		TextBox textBoxMASK_TIR;
		TextBox textBoxSMASK_TIR;
		Label labelCount;
		Label labelTDI;
		Label labelTDO;
		Label labelMASK;
		Label labelSMASK;
		Label labelHDR;
		Label labelHIR;
		Label labelTDR;
		Label labelTIR;
		Button buttonOK;
		Button buttonCancel;

		public HeaderTrailer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// An empty box gives "", which SVFWriter.writeHeader leaves out of the SVF.
		/// </summary>
		public HeaderTrailerInfo InfoFromForm
		{
			// Builds a new HeaderTrailerInfo on every call from the text as typed, with no check
			// that counts are numbers or that values are hex.
			get
			{
				HeaderTrailerInfo info = new HeaderTrailerInfo();
				info.numBitsHDR = this.textBoxNumBitsHDR.Text;
				info.valTDI_HDR = this.textBoxTDI_HDR.Text;
				info.valTDO_HDR = this.textBoxTDO_HDR.Text;
				info.valMASK_HDR = this.textBoxMASK_HDR.Text;
				info.valSMASK_HDR = this.textBoxSMASK_HDR.Text;
				info.numBitsHIR = this.textBoxNumBitsHIR.Text;
				info.valTDI_HIR = this.textBoxTDI_HIR.Text;
				info.valTDO_HIR = this.textBoxTDO_HIR.Text;
				info.valMASK_HIR = this.textBoxMASK_HIR.Text;
				info.valSMASK_HIR = this.textBoxSMASK_HIR.Text;
				info.numBitsTDR = this.textBoxNumBitsTDR.Text;
				info.valTDI_TDR = this.textBoxTDI_TDR.Text;
				info.valTDO_TDR = this.textBoxTDO_TDR.Text;
				info.valMASK_TDR = this.textBoxMASK_TDR.Text;
				info.valSMASK_TDR = this.textBoxSMASK_TDR.Text;
				info.numBitsTIR = this.textBoxNumBitsTIR.Text;
				info.valTDI_TIR = this.textBoxTDI_TIR.Text;
				info.valTDO_TIR = this.textBoxTDO_TIR.Text;
				info.valMASK_TIR = this.textBoxMASK_TIR.Text;
				info.valSMASK_TIR = this.textBoxSMASK_TIR.Text;
				return info;
			}

			// Needs a non-null value. A null field shows as an empty box, since TextBox turns null
			// Text into "", so it reads back through the getter as "".
			set
			{
				this.textBoxNumBitsHDR.Text = value.numBitsHDR;
				this.textBoxTDI_HDR.Text = value.valTDI_HDR;
				this.textBoxTDO_HDR.Text = value.valTDO_HDR;
				this.textBoxMASK_HDR.Text = value.valMASK_HDR;
				this.textBoxSMASK_HDR.Text = value.valSMASK_HDR;
				this.textBoxNumBitsHIR.Text = value.numBitsHIR;
				this.textBoxTDI_HIR.Text = value.valTDI_HIR;
				this.textBoxTDO_HIR.Text = value.valTDO_HIR;
				this.textBoxMASK_HIR.Text = value.valMASK_HIR;
				this.textBoxSMASK_HIR.Text = value.valSMASK_HIR;
				this.textBoxNumBitsTDR.Text = value.numBitsTDR;
				this.textBoxTDI_TDR.Text = value.valTDI_TDR;
				this.textBoxTDO_TDR.Text = value.valTDO_TDR;
				this.textBoxMASK_TDR.Text = value.valMASK_TDR;
				this.textBoxSMASK_TDR.Text = value.valSMASK_TDR;
				this.textBoxNumBitsTIR.Text = value.numBitsTIR;
				this.textBoxTDI_TIR.Text = value.valTDI_TIR;
				this.textBoxTDO_TIR.Text = value.valTDO_TIR;
				this.textBoxMASK_TIR.Text = value.valMASK_TIR;
				this.textBoxSMASK_TIR.Text = value.valSMASK_TIR;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Grid layout: columns at x 320 (count), 400, 510, 620 and 730, and rows 32 pixels apart
		/// from y 40, with row labels 3 pixels lower. A new box needs both a Location and a place
		/// in Controls.AddRange, or it is never shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBoxNumBitsHDR = new System.Windows.Forms.TextBox();
			this.textBoxTDI_HDR = new System.Windows.Forms.TextBox();
			this.textBoxTDO_HDR = new System.Windows.Forms.TextBox();
			this.textBoxMASK_HDR = new System.Windows.Forms.TextBox();
			this.textBoxSMASK_HDR = new System.Windows.Forms.TextBox();
			this.textBoxNumBitsHIR = new System.Windows.Forms.TextBox();
			this.textBoxTDI_HIR = new System.Windows.Forms.TextBox();
			this.textBoxTDO_HIR = new System.Windows.Forms.TextBox();
			this.textBoxMASK_HIR = new System.Windows.Forms.TextBox();
			this.textBoxSMASK_HIR = new System.Windows.Forms.TextBox();
			this.textBoxNumBitsTDR = new System.Windows.Forms.TextBox();
			this.textBoxTDI_TDR = new System.Windows.Forms.TextBox();
			this.textBoxTDO_TDR = new System.Windows.Forms.TextBox();
			this.textBoxMASK_TDR = new System.Windows.Forms.TextBox();
			this.textBoxSMASK_TDR = new System.Windows.Forms.TextBox();
			this.textBoxNumBitsTIR = new System.Windows.Forms.TextBox();
			this.textBoxTDI_TIR = new System.Windows.Forms.TextBox();
			this.textBoxTDO_TIR = new System.Windows.Forms.TextBox();
			this.textBoxMASK_TIR = new System.Windows.Forms.TextBox();
			this.textBoxSMASK_TIR = new System.Windows.Forms.TextBox();
			this.labelCount = new System.Windows.Forms.Label();
			this.labelTDI = new System.Windows.Forms.Label();
			this.labelTDO = new System.Windows.Forms.Label();
			this.labelMASK = new System.Windows.Forms.Label();
			this.labelSMASK = new System.Windows.Forms.Label();
			this.labelHDR = new System.Windows.Forms.Label();
			this.labelHIR = new System.Windows.Forms.Label();
			this.labelTDR = new System.Windows.Forms.Label();
			this.labelTIR = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelCount.AutoSize = true;
			this.labelCount.Location = new System.Drawing.Point(320, 15);
			this.labelCount.Name = "labelCount";
			this.labelCount.Text = "Count";
			this.labelTDI.AutoSize = true;
			this.labelTDI.Location = new System.Drawing.Point(400, 15);
			this.labelTDI.Name = "labelTDI";
			this.labelTDI.Text = "TDI (hex)";
			this.labelTDO.AutoSize = true;
			this.labelTDO.Location = new System.Drawing.Point(510, 15);
			this.labelTDO.Name = "labelTDO";
			this.labelTDO.Text = "TDO (hex)";
			this.labelMASK.AutoSize = true;
			this.labelMASK.Location = new System.Drawing.Point(620, 15);
			this.labelMASK.Name = "labelMASK";
			this.labelMASK.Text = "MASK (hex)";
			this.labelSMASK.AutoSize = true;
			this.labelSMASK.Location = new System.Drawing.Point(730, 15);
			this.labelSMASK.Name = "labelSMASK";
			this.labelSMASK.Text = "SMASK (hex)";
			this.labelHDR.AutoSize = true;
			this.labelHDR.Location = new System.Drawing.Point(12, 43);
			this.labelHDR.Name = "labelHDR";
			this.labelHDR.Text = "HDR: devices before the part (data register)";
			this.textBoxNumBitsHDR.Location = new System.Drawing.Point(320, 40);
			this.textBoxNumBitsHDR.Name = "textBoxNumBitsHDR";
			this.textBoxNumBitsHDR.Size = new System.Drawing.Size(70, 22);
			this.textBoxTDI_HDR.Location = new System.Drawing.Point(400, 40);
			this.textBoxTDI_HDR.Name = "textBoxTDI_HDR";
			this.textBoxTDI_HDR.Size = new System.Drawing.Size(100, 22);
			this.textBoxTDO_HDR.Location = new System.Drawing.Point(510, 40);
			this.textBoxTDO_HDR.Name = "textBoxTDO_HDR";
			this.textBoxTDO_HDR.Size = new System.Drawing.Size(100, 22);
			this.textBoxMASK_HDR.Location = new System.Drawing.Point(620, 40);
			this.textBoxMASK_HDR.Name = "textBoxMASK_HDR";
			this.textBoxMASK_HDR.Size = new System.Drawing.Size(100, 22);
			this.textBoxSMASK_HDR.Location = new System.Drawing.Point(730, 40);
			this.textBoxSMASK_HDR.Name = "textBoxSMASK_HDR";
			this.textBoxSMASK_HDR.Size = new System.Drawing.Size(100, 22);
			this.labelHIR.AutoSize = true;
			this.labelHIR.Location = new System.Drawing.Point(12, 75);
			this.labelHIR.Name = "labelHIR";
			this.labelHIR.Text = "HIR: instruction bits before the part";
			this.textBoxNumBitsHIR.Location = new System.Drawing.Point(320, 72);
			this.textBoxNumBitsHIR.Name = "textBoxNumBitsHIR";
			this.textBoxNumBitsHIR.Size = new System.Drawing.Size(70, 22);
			this.textBoxTDI_HIR.Location = new System.Drawing.Point(400, 72);
			this.textBoxTDI_HIR.Name = "textBoxTDI_HIR";
			this.textBoxTDI_HIR.Size = new System.Drawing.Size(100, 22);
			this.textBoxTDO_HIR.Location = new System.Drawing.Point(510, 72);
			this.textBoxTDO_HIR.Name = "textBoxTDO_HIR";
			this.textBoxTDO_HIR.Size = new System.Drawing.Size(100, 22);
			this.textBoxMASK_HIR.Location = new System.Drawing.Point(620, 72);
			this.textBoxMASK_HIR.Name = "textBoxMASK_HIR";
			this.textBoxMASK_HIR.Size = new System.Drawing.Size(100, 22);
			this.textBoxSMASK_HIR.Location = new System.Drawing.Point(730, 72);
			this.textBoxSMASK_HIR.Name = "textBoxSMASK_HIR";
			this.textBoxSMASK_HIR.Size = new System.Drawing.Size(100, 22);
			this.labelTDR.AutoSize = true;
			this.labelTDR.Location = new System.Drawing.Point(12, 107);
			this.labelTDR.Name = "labelTDR";
			this.labelTDR.Text = "TDR: devices after the part (data register)";
			this.textBoxNumBitsTDR.Location = new System.Drawing.Point(320, 104);
			this.textBoxNumBitsTDR.Name = "textBoxNumBitsTDR";
			this.textBoxNumBitsTDR.Size = new System.Drawing.Size(70, 22);
			this.textBoxTDI_TDR.Location = new System.Drawing.Point(400, 104);
			this.textBoxTDI_TDR.Name = "textBoxTDI_TDR";
			this.textBoxTDI_TDR.Size = new System.Drawing.Size(100, 22);
			this.textBoxTDO_TDR.Location = new System.Drawing.Point(510, 104);
			this.textBoxTDO_TDR.Name = "textBoxTDO_TDR";
			this.textBoxTDO_TDR.Size = new System.Drawing.Size(100, 22);
			this.textBoxMASK_TDR.Location = new System.Drawing.Point(620, 104);
			this.textBoxMASK_TDR.Name = "textBoxMASK_TDR";
			this.textBoxMASK_TDR.Size = new System.Drawing.Size(100, 22);
			this.textBoxSMASK_TDR.Location = new System.Drawing.Point(730, 104);
			this.textBoxSMASK_TDR.Name = "textBoxSMASK_TDR";
			this.textBoxSMASK_TDR.Size = new System.Drawing.Size(100, 22);
			this.labelTIR.AutoSize = true;
			this.labelTIR.Location = new System.Drawing.Point(12, 139);
			this.labelTIR.Name = "labelTIR";
			this.labelTIR.Text = "TIR: instruction bits after the part";
			this.textBoxNumBitsTIR.Location = new System.Drawing.Point(320, 136);
			this.textBoxNumBitsTIR.Name = "textBoxNumBitsTIR";
			this.textBoxNumBitsTIR.Size = new System.Drawing.Size(70, 22);
			this.textBoxTDI_TIR.Location = new System.Drawing.Point(400, 136);
			this.textBoxTDI_TIR.Name = "textBoxTDI_TIR";
			this.textBoxTDI_TIR.Size = new System.Drawing.Size(100, 22);
			this.textBoxTDO_TIR.Location = new System.Drawing.Point(510, 136);
			this.textBoxTDO_TIR.Name = "textBoxTDO_TIR";
			this.textBoxTDO_TIR.Size = new System.Drawing.Size(100, 22);
			this.textBoxMASK_TIR.Location = new System.Drawing.Point(620, 136);
			this.textBoxMASK_TIR.Name = "textBoxMASK_TIR";
			this.textBoxMASK_TIR.Size = new System.Drawing.Size(100, 22);
			this.textBoxSMASK_TIR.Location = new System.Drawing.Point(730, 136);
			this.textBoxSMASK_TIR.Name = "textBoxSMASK_TIR";
			this.textBoxSMASK_TIR.Size = new System.Drawing.Size(100, 22);
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(620, 175);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 28);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(730, 175);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 28);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(845, 218);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.textBoxNumBitsHDR,
				this.textBoxTDI_HDR,
				this.textBoxTDO_HDR,
				this.textBoxMASK_HDR,
				this.textBoxSMASK_HDR,
				this.textBoxNumBitsHIR,
				this.textBoxTDI_HIR,
				this.textBoxTDO_HIR,
				this.textBoxMASK_HIR,
				this.textBoxSMASK_HIR,
				this.textBoxNumBitsTDR,
				this.textBoxTDI_TDR,
				this.textBoxTDO_TDR,
				this.textBoxMASK_TDR,
				this.textBoxSMASK_TDR,
				this.textBoxNumBitsTIR,
				this.textBoxTDI_TIR,
				this.textBoxTDO_TIR,
				this.textBoxMASK_TIR,
				this.textBoxSMASK_TIR,
				this.labelCount,
				this.labelTDI,
				this.labelTDO,
				this.labelMASK,
				this.labelSMASK,
				this.labelHDR,
				this.labelHIR,
				this.labelTDR,
				this.labelTIR,
				this.buttonOK,
				this.buttonCancel,
			});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HeaderTrailer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "JTAG Chain Header/Footer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
