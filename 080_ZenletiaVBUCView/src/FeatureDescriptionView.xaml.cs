/*
 * Shows documentation for the feature selected in a list. Selecting an item marks the feature's
 * first property as the selected upgrade option, then fills four rich text boxes: one with the
 * description and the others with the VB6, C# and VB.NET samples. Each box loads RTF looked up by
 * a localization key in the Features resources. When no resource is found, the box shows fallback
 * text taken from the feature's alternative documentation, or otherwise a fixed message.
 */
using Zenletia.VBUMShell.ViewModel;
using Zenletia.VBUMShell.ViewModel.UpgradeOptions;
using Zenletia.StringResources;
using GalaSoft.MvvmLight.Messaging;
using System.IO;
using System.Windows.Controls;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using Zenletia.UpgradeOptions;
namespace Zenletia.VBUC.View
{
    /// <summary>
    /// Interaction logic for FeatureDescriptionView.xaml
    /// </summary>
    public partial class FeatureDescriptionView : UserControl
    {
        public FeatureDescriptionView()
        {
            InitializeComponent();
            DataContext = ViewModelLocator.MainStatic.UpgradeOptionsVM.FeatureDescriptionVM;
        }

        /// <summary>
        /// Fallbacks start as fixed messages and are replaced only when alternative documentation
        /// exists. Its first entry supplies the description, and code samples are looked up per
        /// language.
        /// </summary>
        private void LoadDocumentationForFeatureA(FeatureViewModel Feature)
        {
            string strDescriptionMessage = "Documentation in progress…";
            string strVB6SampleMessage = "No VB6 Sample available.";
            string strVBNetSampleMessage = "No VBNet Sample available.";
            string strCSharpSampleMessage = "No C# Sample available.";

            if (Feature.Feature.AlternativeDocumentation != null && Feature.Feature.AlternativeDocumentation.Count > 0)
            {
                strDescriptionMessage = Feature.Feature.AlternativeDocumentation[0].Description;
                if (Feature.Feature.AltCodeSample != null && Feature.Feature.AltCodeSamples.Count > 0)
                {
                    strVB6SampleMessage = GetAlternateCodeSample(Feature.Feature,"VB6");
                    strVBNetSampleMessage = GetAlternateCodeSample(Feature.Feature,"VBNet");
                    strCSharpSampleMessage = GetAlternateCodeSample(Feature.Feature, "CSharp");
                }
            }

            // Resource RTF takes precedence; a fallback shows only when its key yields no
            // resource.
            readRTF(Feature.DocumentationDescriptionKey, richTBDescription,strDescriptionMessage);
            readRTF(Feature.VisualBasic6CodeSampleKey, richTBVB6,strVB6SampleMessage);
            readRTF(Feature.CSharpCodeSampleKey, richTBCSharp, strCSharpSampleMessage);
            readRTF(Feature.VisualBasicNetCodeSampleKey, richTBVBNET,strVBNetSampleMessage);
        }

        /// <summary>
        /// Returns the text of the first sample whose type matches the language exactly. Returns an
        /// empty string when none matches or reading the text throws.
        /// </summary>
        private string GetAlternateCodeSample(MigrationOption mo, string language)
        {
            string response="";
            for (int i = 0; i < mo.AltCodeSample.Count; i++)
            {
                if (mo.AltCodeSample[i].type == language)
                {
                    try
                    {
                        response = mo.AltCodeSample[i].AltCodeSample_Text;
                    }
                    catch {}
                    break;
                }
            }

            return response;
        }

        private void readRTF(string LocalizationKey, RichTextBox textBox, string alternateText)
        {
            Stream stream = GetLocalizationKeyAsStream(LocalizationKey);

            // The range spans the whole document, so loading or assigning text replaces the
            // previous feature's content.
            TextRange textRange = new TextRange(textBox.Document.ContentStart,
                                                textBox.Document.ContentEnd);
            if (stream != null)
            {
                textRange.Load(stream, DataFormats.Rtf);
            }
            else
            {
                textRange.Text = alternateText;
            }
        }
        /// <summary>
        /// Returns null for an empty key, a missing resource or a lookup exception, and readRTF
        /// treats null as the signal to use the fallback text. The resource string is encoded with
        /// the system default code page before being parsed as RTF.
        /// </summary>
        private Stream GetLocalizationKeyAsStream(string LocalizationKey)
        {
            Stream stream = null;
            if (!string.IsNullOrEmpty(LocalizationKey))
            {
                try
                {
                    string res = Features.ResourceManager.GetString(LocalizationKey);
                    if (res != null)
                    {
                        stream = new MemoryStream(Encoding.Default.GetBytes(res));
                    }
                }
                catch { } //nothing to read exception
            }
            return stream;
        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, such as when the list is cleared, is ignored.
            var clickedFeature = (FeatureViewModel)((ListBox)sender).SelectedItem;

            if (clickedFeature != null)
            {
                ViewModelLocator.MainStatic.UpgradeOptionsVM.UOManager.SetOptionSelected(clickedFeature.Feature.Properties[0].ID);
                LoadDocumentationForFeatureA(clickedFeature);
            }           
        }
    }
}
