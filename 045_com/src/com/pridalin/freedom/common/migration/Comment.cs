/*
 * Holds one comment found in source code: its line, its column, its text and a kind code. All four
 * are fixed at construction and only read afterwards. ToString prints the position and the text
 * for diagnostics.
 */
using System;
using System.Text;
using com.pridalin.freedom.common.migration;
namespace com.pridalin.freedom.common.migration
{
	[Serializable]
	public class Comment
	{
		public virtual long Line
		{
			get
			{
				return line;
			}
			
		}
		public virtual long Column
		{
			get
			{
				return column;
			}
			
		}
		public virtual int Type
		{
			get
			{
				return type;
			}
			
		}
		/// <summary>
		/// Kind codes for the Type property. The constructor stores pType as given and does not
		/// check it against these three values.
		/// </summary>
		public const int LINE_COMMENT = 0;
		public const int BLOCK_COMMENT = 1;
		public const int BLOCK_COMMENT_EOL = 2;
		private long line;
		private long column;
		private System.String comment;
		private int type;
		
		public Comment(long pLine, long pColumn, System.String pComment, int pType)
		{
			line = pLine;
			column = pColumn;
			comment = pComment;
			type = pType;
		}
		
		public virtual System.String getComment()
		{
			return comment;
		}
		
        /// <summary>
        /// Builds "Line: &lt;line&gt; Col: &lt;column&gt; Comment: &lt;text&gt;". The kind code is
        /// left out, so two comments that differ only in type print the same.
        /// </summary>
        public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("Line: ").Append(line).Append(" Col: ");
			sb.Append(column).Append(" Comment: ").Append(comment);
			
			return sb.ToString();
		}
	}
}
