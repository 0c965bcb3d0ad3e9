/*
 * Defines a matcher property that binds itself into the given environment under
 * ParserSymbols.RModuleDeclaration when constructed, and whose smatch accepts an expression only
 * when AMHelper.isType classes it as an RCommentStatement.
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
	public class TypeCheckProperty2 : Property
	{
		public TypeCheckProperty2(Environment e, Globals g) : base()
		{
			env = e;
			globals = g;
			type = ParserSymbols.RModuleDeclaration;
			env.defineVariable(ParserSymbols.RModuleDeclaration, this);
		}
		
		/// <summary>
		/// The env and globals parameters hide the fields set in the constructor, so the type test
		/// uses the caller's environment; a pass returns the unbound PairFrame.nil, a failure
		/// KStream.theEmptyStream.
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
