/*
 * Read-only lexical token: its text and kind, its start and end line and column, the following
 * token and an attached special token.
 */
using System;

namespace com.pridalin.freedom.common.migration.parsers
{
	public interface IToken
	{

		int BeginColumn
		{
			get;

		}

		int BeginLine
		{
			get;

		}

		int EndColumn
		{
			get;

		}

		int EndLine
		{
			get;

		}

		String Image
		{
			get;

		}

		int Kind
		{
			get;

		}

		IToken Next
		{
			get;

		}

		IToken SpecialToken
		{
			get;

		}

	}
}
