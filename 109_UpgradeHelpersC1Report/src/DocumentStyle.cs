/*
 * Holds one set of text formatting values (font name, size, bold, italic, underline and text
 * color) that callers read and change through public properties.
 */
using System.Drawing;

namespace UpgradeHelpers.C1Report
{
    public class DocumentStyle
    {
        public DocumentStyle()
        {
            // Defaults are size 1, Arial, no bold, italic or underline, and black text.
            this.FontSize = 1;
            this.FontName = "Arial";
            this.FontBold = false;
            this.FontItalic = false;
            this.FontUnderline = false;
            this.TextColor = Color.Black;
        }
        /// <summary>
        /// Stores each argument unchanged, so a null name or a zero or negative size is kept as
        /// given.
        /// </summary>
        public DocumentStyle(string fontName, float fontSize, bool fontBold, bool fontItalic, bool fontUnderline, Color textColor)
        {
            this.FontSize = fontSize;
            this.FontName = fontName;
            this.FontBold = fontBold;
            this.FontItalic = fontItalic;
            this.FontUnderline = fontUnderline;
            this.TextColor = textColor;
        }

        /// <summary>
        /// TextColor reads and writes this field, which starts out black.
        /// </summary>
        private Color _TextColor = Color.Black;

        #region Public Properties

        public bool FontBold { get; set; }

        public bool FontItalic { get; set; }

        public string FontName { get; set; }

        public float FontSize { get; set; }

        public bool FontUnderline { get; set; }

        public Color TextColor
        {
            get { return _TextColor; }
            set { _TextColor = value; }
        }

        #endregion 
    }
}
