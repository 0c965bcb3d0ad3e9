/*
 * Upgrades a solution XML file in place to format version 10.0. ConvertToLatestVersion reads the
 * Version attribute of the VBUpgradeSolution root and, for any other non-empty value, copies the
 * file to an oldVersion_ backup beside it and runs one XSLT embedded in this assembly over that
 * backup, writing the result back to the original path. Failures come back as false or null rather
 * than as exceptions.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUMKernel.SolutionBackwardCompatibility
{
    public class XSLTUtils
    {
        /// <summary>
        /// Returns true when the file is already 10.0 or has an empty Version; false when it is
        /// missing, when the root element or attribute is absent (the lookup throws into the
        /// catch), or when the transform fails.
        /// </summary>
        public static bool ConvertToLatestVersion(string solutionPath)
        {
            bool result = false;
            try
            {
                if (File.Exists(solutionPath))
                {
                    XmlDocument solutionXml = new XmlDocument();
                    solutionXml.XmlResolver = null;
                    solutionXml.Load(solutionPath);
                    string fromVersion = solutionXml.SelectSingleNode("VBUpgradeSolution").Attributes["Version"].Value;
                    if (!string.IsNullOrEmpty(fromVersion) && fromVersion != "10.0")
                    {
                        // For ...\proj.xml the backup is ...\oldVersion_proj.xml in the same
                        // folder, overwritten if present; it becomes the transform input so the
                        // original path can be rewritten.
                        string backup = Path.Combine(Path.GetDirectoryName(solutionPath), "oldVersion_" + Path.GetFileName(solutionPath));
                        File.Copy(solutionPath, backup, true);
                        string xsltLatest = "v1.1_to_v10.0.xslt";
                        result = XslTransform(backup, xsltLatest, solutionPath);
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true on success; any exception is logged at ERROR level and yields false, and
        /// the output file may already have been created by then.
        /// </summary>
        public static bool XslTransform(string inputFile, string xsltPath, string outputFile)
        {
            try
            {
                XPathDocument input;
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                using (XmlReader inputReader = XmlReader.Create(inputFile, readerSettings))
                {
                    input = new XPathDocument(inputReader);
                }
                XslCompiledTransform transformer = new XslCompiledTransform();
                transformer.Load(GetXMLResource(xsltPath));

                if (!Directory.Exists(Path.GetDirectoryName(outputFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(outputFile));
                }

                // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding out of
                // the XML declaration.
                using (XmlTextWriter output = new XmlTextWriter(outputFile, null))
                {
                    output.Formatting = Formatting.Indented;
                    // excelPath gives the stylesheet the input's location relative to the output
                    // file; when called from ConvertToLatestVersion both sit in the same folder.
                    string excelSource = Utils.BuildRelativePath(outputFile, inputFile);
                    XsltArgumentList replaceNodes = new XsltArgumentList();

                    replaceNodes.AddParam("excelPath", "", excelSource);
                    // The input is the backup, so the name parameter comes from the output;
                    // for proj.xml it is "proj".
                    replaceNodes.AddParam("name", "", Path.GetFileNameWithoutExtension(outputFile));

                    transformer.Transform(input, replaceNodes, output);
                    output.Close();
                }
                return true;
            }
            catch (Exception e)
            {
                SolutionManagement.Logger.Instance.AddEntry(SolutionManagement.VBUCLoggingLevel.ERROR, "Could not transform " + inputFile + " using " + xsltPath + "." + e.Message);
            }
            return false;
        }

        /// <summary>
        /// The name is prefixed with the embedded-resource path, so v1.1_to_v10.0.xslt becomes
        /// Zenletia.VBUMKernel.XSLT_Utils.v1.1_to_v10.0.xslt; if creating the reader throws, null
        /// is returned.
        /// </summary>
        public static XmlTextReader GetXMLResource(string resourceName)
        {
            try
            {
                string frameworkPath = "Zenletia.VBUMKernel.XSLT_Utils.";
                return new XmlTextReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(frameworkPath + resourceName));
            }
            catch (Exception)
            {

            }
            return null;
        }

    }
}
