/*
 * Finds the parent class of a library element, so that a mapping lookup that fails for a class can
 * be retried on the class it stands in for. The dictionary ignores case and is filled with
 * built-in pairs of class name and parent class. An optional CSV file of name,parent rows can add
 * pairs or replace them. The indexer getter takes a full element path, swaps its leading class
 * name for the parent and keeps the member suffix, or returns null.
 * ClassificationsDictionary.GetMapDescription recurses on each result, so vb.MDIForm.Caption goes
 * to VB.Form.Caption and then to VB.Control.Caption until a mapping is found or the chain ends in
 * null.
 */
namespace Miberia.Mapping.Utils {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Mapping Parent
    /// </summary>
    public class MappingParent : Dictionary<string, string> {
        /// <summary>
        /// Element Separator
        /// We don't use Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar because it is platform specific
        /// </summary>
        private const string ElementSeparator = @".";

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingParent" /> class.
        /// </summary>
        public MappingParent() : base(new Dictionary<string, string>() {
                {"vb.CheckBox", "VB.Control"},
                {"vb.ComboBox", "~virtual.VirtualListBox"},
                {"vb.CommandButton", "VB.Control"},
                {"vb.Data", "VB.Control"},
                {"vb.DirListBox", "~virtual.VirtualListBox"},
                {"vb.DriveListBox", "~virtual.VirtualListBox"},
                {"vb.FileListBox", "~virtual.VirtualListBox"},
                {"vb.Form", "VB.Control"},
                {"vb.Frame", "VB.Control"},
                {"vb.HScrollBar", "VB.Control"},
                {"vb.Image", "VB.Control"},
                {"vb.Label", "VB.Control"},
                {"vb.Line", "VB.Control"},
                {"vb.ListBox", "~virtual.VirtualListBox"},
                {"vb.MDIForm", "VB.Form"},
                {"vb.Menu", "VB.Control"},
                {"vb.Ole", "VB.Control"},
                {"vb.OptionButton", "VB.Control"},
                {"vb.PictureBox", "VB.Control"},
                {"vb.Shape", "VB.Control"},
                {"vb.TextBox", "VB.Control"},
                {"vb.Timer", "VB.Control"},
                {"vb.UserControl", "VB.Control"},
                {"vb.UserDocument", "VB.Form"},
                {"vb.VBControlExtender", "VB.Control"},
                {"vb.VScrollBar", "VB.Control"},
                {"stdole.StdFont", "stdole.Font"},
                {"stdole.IFont", "stdole.Font"},
                {"stdole.IFontDisp", "stdole.Font"},
                {"stdole.StdPicture", "stdole.Picture"},
                {"stdole.IPicture", "stdole.Picture"},
                {"stdole.IPictureDisp", "stdole.Picture"},
                {"stdole.StdPictureIcon", "stdole.Picture"},
                {"stdole.IPictureIcon", "stdole.Picture"},
                {"stdole.IPictureIconDisp", "stdole.Picture"},
                {"stdole.PictureIcon", "stdole.Picture"},
                {"StdType.Font", "stdole.Font"},
                {"@ToolBarCommandButton", "VB.CommandButton"},
                {"@ToolBarTextBox", "VB.TextBox"},
                {"@ToolBarLabel", "VB.Label"},
                {"@ToolBarComboBox", "VB.ComboBox"},
                {"@ToolBarProgressBar", "MSComctlLib.ProgressBar"},
                {"@ControlArray", "VB.Control"},
                {"@ToolStripDropDownButton", "MSComctlLib.ButtonMenus"},
                {"@ToolStripSeparator", "MSComctlLib.ButtonMenus"},
                {"@MenuStripSeparator", "VB.Menu"},
                {"~virtual.@PictureBox1", "VB.PictureBox"},
                {"~virtual.@MainMenu", "VB.Menu"},
                {"~virtual.@Linex", "VB.Line"},
                {"~virtual.@CheckBoxx", "VB.CheckBox"},
                {"~virtual._UserControlExtender_Intrinsic", "VB.Control"},
                {"~virtual._vbControlExtender_Intrinsic", "VB.Control"},
                {"~virtual.@InsertableObject", "VB.Control"},
                {"~virtual.@ImageList", "VB.Control"},
                {"~virtual.@DataX", "VB.Data"},
                {"~virtual.@ListBox1", "VB.ListBox"},
                {"~virtual.@ListBox2", "VB.ListBox"},
                {"~virtual.@MenuStripSeparator", "VB.Menu"},
                {"~virtual.@OptionButtonX", "VB.OptionButton"},
                {"~virtual.@ShapeX1", "VB.Shape"},
                {"~virtual.@ShapeX2", "VB.Shape"},
                {"~virtual.@ShapeX3", "VB.Shape"},
                {"~virtual.@TextBoxx", "VB.TextBox"},
                {"~virtual.@FrameX1", "VB.Frame"},
                {"~virtual.@FrameX2", "VB.Frame"},
                {"~virtual._@DEGrandTotal", "DEDesignerObjects._DECommand"},
                {"~virtual.VirtualListBox", "VB.Control"},
                {"~virtual.@TabPage", "VB.Control"},
                {"ValmeRia.ListBox1", "VB.ListBox"},
                {"ValmeRia.ListBox2", "VB.ListBox"},
                {"ValmeRia.FrameX1", "VB.Frame"},
                {"ValmeRia.FrameX2", "VB.Frame"},
                {"DEDesignerObjects._DECommand", "~virtual._vDECommand"},
                {"DEDesignerObjects._DEConnection", "~virtual._vDEConnection"},
                {"DERuntimeObjects.DataEnvironment", "~virtual._vDataEnvironment"},
                {"DesignPage", "VB.Form"},
                {"SSRibbon_SSRibbonToCheckBox", "Threed.SSRibbon"},
                {"SSRibbon_SSRibbonToRadioButton", "Threed.SSRibbon"},
                {"ComctlLib.ButtonMenus", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.Buttons", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ButtonMenu", "VB.Control"},
                {"ComctlLib.Button", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ColumnHeader", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ColumnHeaders", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.Toolbar", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ImageCombo", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ComboItems", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ComboItem", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ImageList", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ITabStripEvents", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ListImages", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ListImage", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ListItems", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ListItem", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ListSubItems", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ListSubItem", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ListView", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.Node", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.Nodes", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.ProgressBar", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.Slider", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.StatusBar", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.Tabs", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.Tab", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.TabStrip", "~virtual._vbControlExtender_Intrinsic"},
                {"ComctlLib.TreeView", "~virtual._vbControlExtender_Intrinsic"},
                {"TabDlg.SSTab", "~virtual._vbControlExtender_Intrinsic"},
                {"DataNavigator", "VB.Control"},
                {"MSComctlLib.ButtonMenus", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.Buttons", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ButtonMenu", "VB.Control"},
                {"MSComctlLib.Button", "VB.Control"},
                {"MSComctlLib.ColumnHeader", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ColumnHeaders", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.Toolbar", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ImageCombo", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ComboItems", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ComboItem", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ImageList", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ITabStripEvents", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ListImages", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ListImage", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ListItems", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ListItem", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ListSubItems", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ListSubItem", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ListView", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.Node", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.Nodes", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.ProgressBar", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.Slider", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.StatusBar", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.Tabs", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.Tab", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.TabStrip", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComctlLib.TreeView", "~virtual._vbControlExtender_Intrinsic"},
                {"Button", "VB.Control"},
                {"DataSource", "VB.Control"},
                {"MSAdodcLib.Adodc", "~virtual._vbControlExtender_Intrinsic"},
                {"Edit", "VB.Control"},
                {"RichTextLib.RichTextBox", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComDlg.CommonDialog", "~virtual._vbControlExtender_Intrinsic"},
                {"MSComCtl2.Animation", "VB.Control"},
                {"MSComCtl2.FlatScrollBar", "VB.Control"},
                {"MSComCtl2.UpDown", "VB.Control"}
            }, StringComparer.InvariantCultureIgnoreCase) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingParent" /> class.
        /// </summary>
        /// <param name="additionalParentFile">The additional parent file.</param>
        public MappingParent(string additionalParentFile) : this() {
            // The chained parameterless constructor runs first and loads the built-in pairs, so
            // any file row with the same key, compared without case, replaces the built-in parent.
            this.ReadFromFile(additionalParentFile);
        }

        /// <summary>
        /// Gets or sets the <see cref="System.String" /> with the specified key.
        /// </summary>
        /// <value>
        /// The <see cref="System.String" />.
        /// </value>
        /// <param name="key">The key.</param>
        /// <returns>The map parent.</returns>
        public new string this[string key] {
            /// <summary>
            /// Gets the map parent.
            /// </summary>
            /// <param name="key">The key.</param>
            /// <returns>The map parent</returns>
            get {
                // This hides the Dictionary indexer only when the object is typed as
                // MappingParent; through a Dictionary reference the base indexer runs and throws
                // on a missing key. Here a missing parent gives null, and the argument may be a
                // whole member path rather than a stored key.
                return this.GetMapParent(key);
            }

            /// <summary>
            /// Sets the specified key.
            /// </summary>
            /// <param name="key">The key.</param>
            /// <param name="value">The value.</param>
            set {
                // The key is stored as given, with no class-name extraction, so a setter key of
                // three or more segments can never be matched by the getter, which looks up at
                // most the first two segments.
                base[key] = value;
            }
        }

        /// <summary>
        /// Reads from file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        private void ReadFromFile(string filename) {
            // Common.ReadLines yields UTF-8 lines lazily and opens the file with
            // FileShare.ReadWrite; the file is read to its end inside this loop, during
            // construction.
            var lines = Common.ReadLines(filename);
            // The first line is a header and is skipped whatever it contains; a file with only a
            // header adds nothing.
            foreach (var fullLine in lines.Skip(1)) {
                // Splitting on commas with no quoting or trimming means spaces around a comma stay
                // part of the name or parent. Columns after the second are ignored, and a line
                // with no comma, including an empty line, makes parts[1] throw
                // IndexOutOfRangeException.
                var parts = fullLine.Split(',');
                // The setter overwrites instead of adding, so a duplicate key, compared without
                // case, throws nothing; the last row with that key wins over earlier rows and over
                // the built-in entry.
                this[parts[0]] = parts[1];
            }
        }

        /// <summary>
        /// Gets the simple item.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The simple item name</returns>
        private string GetSimpleItem(string key) {
            // Starts as null so a miss gives null, the value GetMapParent and the recursive caller
            // treat as no parent.
            string value = null;
            // TryGetValue uses the case-insensitive comparer given in the constructor, so
            // "VB.FORM" finds the "vb.Form" entry.
            this.TryGetValue(key, out value);
            // null when the class has no registered parent; otherwise the raw stored parent
            // string, such as "VB.Control".
            return value;
        }

        /// <summary>
        /// Get the map parent
        /// </summary>
        /// <param name="mapLibraryElement">Map library element</param>
        /// <returns>The mapping parent</returns>
        private string GetMapParent(string mapLibraryElement) {
            // Remains null unless the extracted class name has an entry, so an element whose
            // library and class are unknown ends the parent chain.
            string mapParent = null;

            // Example: "vb.ComboBox.AddItem" gives "vb.ComboBox"; a single-segment name such as
            // "DesignPage" is returned unchanged.
            var getClassName = this.ExtractClassName(mapLibraryElement);
            if (getClassName != null) {
                // Because only the first two segments form the lookup key, a one-segment key such
                // as "DesignPage" or "@ControlArray" matches only an element name equal to it,
                // with no member part.
                var simpleItem = this.GetSimpleItem(getClassName);
                if (simpleItem != null) {
                    // The member suffix is taken by length from the original string, leading dot
                    // included. For "vb.MDIForm.Caption" the class "vb.MDIForm" is 10 characters,
                    // so the result is "VB.Form" + ".Caption". The case of the suffix is kept, and
                    // the parent's own spelling replaces the prefix.
                    mapParent = simpleItem + mapLibraryElement.Substring(getClassName.Length);
                }
            }

            // Returns one step up only; ClassificationsDictionary.GetMapDescription calls the
            // indexer again on this result to climb further. For example,
            // "~virtual.VirtualListBox" resolves in turn to "VB.Control".
            return mapParent;
        }

        /// <summary>
        /// Extract the the class name from the function or subroutine
        /// </summary>
        /// <param name="mapLibraryElement">Map library element</param>
        /// <returns>The class name method</returns>
        private string ExtractClassName(string mapLibraryElement) {
            // The name is split on every dot and the segments at indices 0 and 1 are joined back
            // with a dot, so "a.b.c.d" gives "a.b" and "a" gives "a". An empty string gives an
            // empty string, which matches no key.
            return string.Join(".", mapLibraryElement.Split(ElementSeparator.ToCharArray()).Where((item, index) => index <= 1).ToArray());
        }
    }
}
