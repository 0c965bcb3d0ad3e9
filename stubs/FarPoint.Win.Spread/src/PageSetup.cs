// Stand-in for FarPoint Spread's page-setup dialog (a stand-in, not the vendor's code): a dialog for one
// sheet of a spread, with OK and Cancel, and Print and Preview buttons when asked for.
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
	public class PageSetup : Form
	{
		private readonly FpSpread spread;
		private readonly int sheet;

		public PageSetup(FpSpread spread, int sheet, bool showPrintButton, bool showPreviewButton)
		{
			this.spread = spread;
			this.sheet = sheet;
			Text = "Page Setup";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			if (showPrintButton)
				buttons.Controls.Add(new Button { Text = "Print...", Name = "Print" });
			if (showPreviewButton)
				buttons.Controls.Add(new Button { Text = "Preview...", Name = "Preview" });
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
