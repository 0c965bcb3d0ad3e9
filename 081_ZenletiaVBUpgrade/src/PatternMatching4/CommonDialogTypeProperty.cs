/*
 * Acts as a pattern-matcher property that succeeds on exactly one expression,
 * SexpressionConstants.MsComDlgCommonDialogTypeName. The constructor defines the instance in the
 * supplied environment under the same RCommondialogTypeName symbol that the other three classes
 * here register under.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching4
{
	[System.Serializable]
	public class CommonDialogTypeProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		public CommonDialogTypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			base.env = e;
			base.globals = g;
			base.type = SymbolCatalog.RCommondialogTypeName;
			base.env.defineVariable( SymbolCatalog.RCommondialogTypeName, this);
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A successful comparison yields the empty frame PairFrame.nil, so the caller gets a
			// single answer that adds no bindings. Otherwise the empty stream is returned.
			if ( !exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.MsComDlgCommonDialogTypeName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				result = frame;
				return result;
			}
		}

	}
}
