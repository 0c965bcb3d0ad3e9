/*
 * Implements a closure whose id, set by QueryConstructor, picks one of three behaviours. Id 0
 * takes exactly one argument and copies it into IsAStruct. Id 1 takes no arguments and
 * string-appends AccessorPrefix to RightSideName. Id 2 takes no arguments and applies
 * ConstructorDotArrow to (CutNamespace, LeftSide, Id). A mismatched argument list falls through to
 * a shared fallback that returns the empty stream, returns the expression, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	[System.Serializable]
	public class SequenceClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable InvokeWithThreeArguments(Environment env, Globals globals)
		{
			Flowable retValue = null;
			// Reads the three variables through the adjoined environment, so they resolve to the
			// values set up by QueryConstructor.match and execbody.
			retValue = env.lookupVariable(ParserSymbols.ConstructorDotArrow).apply(env.lookupVariable(ParserSymbols.CutNamespace).crossCons(env.lookupVariable(ParserSymbols.LeftSide).crossCons(env.lookupVariable(ParserSymbols.Id).crossCons(Compound.nil))), null, globals);
			return retValue;
		}
		
		public Flowable InvokeWithOneArgument(Environment env, Globals globals)
		{
			Flowable retValue = null;
			// Produces the list (AccessorPrefix, value of RightSideName) for StringAppend and
			// applies it with a null expression.
			retValue = env.lookupVariable(ParserSymbols.StringAppend).apply(((Sexp) CachedValues.AccessorPrefix).crossCons(env.lookupVariable(ParserSymbols.RightSideName).crossCons(Compound.nil)), null, globals);
			return retValue;
		}
		
		/// <summary>
		/// Example: (v) gives a frame binding Val to v; () or (v w) give the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Val, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Val is visible only in the frame adjoined by apply, so this must follow a successful
		/// BindSingleArgument.
		/// </summary>
		public Flowable AssignSingleValue(Environment env, Globals globals)
		{
			return env.setVariable(ParserSymbols.IsAStruct, env.lookupVariable(ParserSymbols.Val));
		}
		public int closureid = 0;
		
		public SequenceClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Ids outside 0 to 2 leave valor null, skip the fallback, and return null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable valor = null;
			switch (closureid)
			{
				
				case 2: 
					if (args == Compound.nil)
					{
						// Even with no parameters an empty frame is adjoined, so the body runs in
						// a fresh scope.
						valor = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret = InvokeWithThreeArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) valor.getHead()), globals);
					}
					else
					{
						valor = KStream.theEmptyStream;
					}
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						valor = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret = InvokeWithOneArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) valor.getHead()), globals);
					}
					else
					{
						valor = KStream.theEmptyStream;
					}
					break;
				
				case 0: 
					valor = BindSingleArgument(args, env, globals);
					if (valor != KStream.theEmptyStream)
					{
						ret = AssignSingleValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) valor.getHead()), globals);
					}
					break;
				}
			// A mismatch returns the empty stream for the CallXOperator expression and the
			// expression itself when it is a symbol; any other expression throws
			// OutOfTheLanguageException.
			if (valor == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id but receives null globals; apply uses the globals passed to
			// each call.
			return new SequenceClosure(closureid, env, null);
		}
	}
}
