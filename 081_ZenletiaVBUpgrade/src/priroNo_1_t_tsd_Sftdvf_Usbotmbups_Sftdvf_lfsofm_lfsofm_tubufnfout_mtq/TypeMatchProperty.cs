/*
 * Defines a matcher property registered under ParserSymbols.RStatement whose smatch accepts any
 * expression that AMHelper.isType classes as an RCommentStatement.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
	[Serializable]
	public class TypeMatchProperty : Property
	{
		public TypeMatchProperty(Environment e, Globals g) : base()
		{
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			// The constructor binds itself into the environment, so each construction is tried
			// before any earlier property under this name.
			env.defineVariable(ParserSymbols.RStatement, this);
		}
		
		/// <summary>
		/// The type test runs against the env and globals passed in, which hide the constructor's
		/// fields; success returns PairFrame.nil, a frame with no bindings, and failure returns the
		/// empty stream, meaning no match.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable retValue = null;
			Frame frame = PairFrame.nil;
			if (!AMHelper.isType(ParserSymbols.RCommentStatement, exp, env, globals))
				return KStream.theEmptyStream;
			retValue = frame;
			return retValue;
		}
	}
}
