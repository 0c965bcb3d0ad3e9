using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Input;
using UpgradeHelpers.C1AeCommandBox;
using UpgradeHelpers.C1Report;
using UpgradeHelpers.C1VtChart;
using UpgradeHelpers.CWUIControls;
using UpgradeHelpers.F1Book;
using UpgradeHelpers.SyteNix;

namespace UpgradeHelpersExample
{
    /// <summary>
    /// A form as an upgraded VB6 application has it: a command box with a menu, a date box, a
    /// graph, a sheet and a print preview. Run with --close to close it once it has been shown.
    /// </summary>
    public class MainForm : Form
    {
        private readonly AeCommandBox commandBox = new AeCommandBox { Location = new Point(8, 8) };
        private readonly CtdEditHelper dateBox = new CtdEditHelper { Location = new Point(160, 8), Size = new Size(120, 24) };
        private readonly CWGraph graph = new CWGraph { Location = new Point(8, 40), Size = new Size(380, 260) };
        private readonly F1BookHelper sheet = new F1BookHelper { Location = new Point(396, 8), Size = new Size(200, 60) };
        private readonly C1PrintPreviewControlExtension preview = new C1PrintPreviewControlExtension { Location = new Point(396, 76), Size = new Size(380, 480) };
        private readonly Label status = new Label { Location = new Point(8, 310), AutoSize = true };

        public MainForm()
        {
            Text = "Upgrade helpers";
            ClientSize = new Size(784, 564);
            Controls.AddRange(new Control[] { commandBox, dateBox, graph, sheet, preview, status });

            commandBox.Style = CommandBoxStyles.MenuPopup;
            commandBox.Menu.Add(new DropDownItem("Plot sine"));
            commandBox.Menu.Add(new DropDownItem("Print report"));
            commandBox.MenuClick += CommandBox_MenuClick;

            dateBox.FormatType = CtdEditHelper.FormatTypeEnum.Format_DDMMYY;
            dateBox.LongYear = true;
            // The date must be set before the Print call below, which reads dateBox.Text.
            dateBox.CurrentDate();

            var font = new VtFont { Name = "DejaVu Sans", Size = 9 };
            status.Font = new Font(font.Name, (float)font.Size);

            // Plot reads the sample count from cell (1, 2), so both cells must be filled before
            // Plot runs.
            sheet.set_TextRC(1, 1, "Samples");
            sheet.set_NumberRC(1, 2, 100);
            Plot();
            Print();
        }

        private void CommandBox_MenuClick(object sender, DropDownItemMenuClickedEventArgs e)
        {
            // The text must match the item added above. Every other item prints.
            if (e.ClickedItem.Text == "Plot sine")
                Plot();
            else
                Print();
        }

        private void Plot()
        {
            // With 100 samples, index i covers i/100 of one period. For example, i = 25 gives
            // sin(π/2) = 1. A count of 0 gives an empty array.
            int count = (int)sheet.get_NumberRC(1, 2);
            double[] sine = Enumerable.Range(0, count).Select(i => Math.Sin(2 * Math.PI * i / count)).ToArray();
            graph.WafeFormGraph.XAxes[0].Range = new NationalInstruments.UI.Range(0, count);
            graph.WafeFormGraph.YAxes[0].Range = new NationalInstruments.UI.Range(-1, 1);
            graph.PlotY(sine);
            double mean, deviation;
            // Only the deviation is shown; the mean is unused.
            new CWStat().StdDev(sine, out mean, out deviation);
            status.Text = "Standard deviation: " + deviation.ToString("0.000");
        }

        private void Print()
        {
            preview.Header = "Upgrade helpers||Page %d";
            preview.StartDoc();
            preview.FontSize = 12;
            preview.Paragraph = "Report of " + dateBox.Text;
            // TableSep is set before Table, because the Table string is split at these separators.
            preview.TableSep = "|;";
            preview.Table = "<2000|>1500;" + sheet.get_TextRC(1, 1) + "|" + sheet.get_TextRC(1, 2);
            preview.EndDoc();
        }

        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new MainForm();
            if (args.Contains("--close"))
                form.Shown += (s, e) => form.BeginInvoke(new Action(form.Close));
            Application.Run(form);
        }
    }
}
