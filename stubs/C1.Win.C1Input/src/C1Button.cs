// Stand-in for ComponentOne's C1.Win.C1Input.C1Button (a stand-in, not the vendor's code):
// a plain WinForms button that also takes part in designer initialization.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
	public class C1Button : Button, ISupportInitialize
	{
		public C1Button()
		{
		}

		void ISupportInitialize.BeginInit()
		{
			SuspendLayout();
		}

		void ISupportInitialize.EndInit()
		{
			ResumeLayout(false);
		}
	}
}
