/*
 * Shows a small localized prompt that lets the user either skip the assessment tutorial or open
 * its documentation. The labels and buttons get their text from string resources when the form is
 * built. Skipping reports the skip and closes the form with Cancel.
 */
using System;
using System.Windows.Forms;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.StringResources;

namespace Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms
{
    public partial class frmBeginAssessmentTutorial : Form
    {
        private ReportView reportView = new ReportView();

        public frmBeginAssessmentTutorial()
        {
            InitializeComponent();
            // This has to run after InitializeComponent, because the controls it sets do not exist
            // before then. It replaces the designer placeholder texts.
            addingTextForm();
        }
        private void addingTextForm(){
            this.Text = Default.VBUCAssessmentTutorialTitle;

            label1.Text = Default.VBUCAssessmentTutorialDescription;
            btnSkipTutorial.Text = Default.VBUCAssessmentTutorialSkip;
            btnTutorialStarted.Text = Default.VBUCAssessmentTutorialStarted;
        }

        private void btnSkipTutorial_Click(object sender, EventArgs e)
        {
            reportView.ReportSkip();

            // Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
            // return Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnTutorialStarted_Click(object sender, EventArgs e)
        {
            reportView.visitLink("https://docs.vendor.example/vbuc/");
            // Hides the form without setting DialogResult.
            this.Hide();
        }
    }
}
