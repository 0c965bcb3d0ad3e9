/*
 * Implements a closure whose integer id picks one of four behaviours when it is applied. Ids 0, 1
 * and 3 each take exactly one argument, bind it in a fresh frame under a parameter symbol, and
 * then copy it into a variable of the closure's environment. Id 2 takes no arguments and
 * string-appends a cached prefix to the value of UserType. Each case first builds a frame, or the
 * empty stream when the arguments don't fit, and then runs its body in env adjoined with that
 * frame. getcopy keeps the id and rebinds it to another environment.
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
	public class DefinitionClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element argument list: (x) gives a frame binding OrigType to x,
		/// while () or (x y) give the empty stream that apply treats as a mismatch.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.OrigType, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reads OrigType from the frame that apply adjoined, so it is valid only after
		/// BindHeadArgument has succeeded; the result is whatever setVariable returns.
		/// </summary>
		public Flowable AssignBoundValue(Environment env, Globals globals)
		{
			return env.setVariable(ParserSymbols.OriginalType, env.lookupVariable(ParserSymbols.OrigType));
		}
		
		public Flowable InvokeWithArguments(Environment env, Globals globals)
		{
			// Builds the list (AccessorPrefix, value of UserType) and applies StringAppend to it
			// with a null expression.
			return env.lookupVariable(ParserSymbols.StringAppend).apply(((Sexp) CachedValues.AccessorPrefix).crossCons(env.lookupVariable(ParserSymbols.UserType).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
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
		
		public Flowable AssignSecondValue(Environment env, Globals globals)
		{
			return env.setVariable(ParserSymbols.IsAStruct, env.lookupVariable(ParserSymbols.Val));
		}
		
		public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AssignThirdValue(Environment env, Globals globals)
		{
			return env.setVariable(ParserSymbols.CutNamespace, env.lookupVariable(ParserSymbols.VSymbol));
		}
		/// <summary>
		/// Selects the branch in apply; ModuleConstructor creates ids 0 through 3, and other ids
		/// leave both ret and valor null.
		/// </summary>
		public int closureid = 0;
		
		public DefinitionClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable valor = null;
			switch (closureid)
			{
				
				case 3: 
					valor = BindHeadArgument(args, env, globals);
					if (valor != KStream.theEmptyStream)
					{
						// valor is typed as Flowable, so its head is cast through object to Frame
						// before adjoining.
						ret = AssignBoundValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) valor.getHead()), globals);
					}
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						// Id 2 takes no parameters, but an empty frame is still adjoined so the
						// body runs in a new scope like the other ids.
						valor = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret = InvokeWithArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) valor.getHead()), globals);
					}
					else
					{
						valor = KStream.theEmptyStream;
					}
					break;
				
				case 1: 
					valor = BindSecondArgument(args, env, globals);
					if (valor != KStream.theEmptyStream)
					{
						ret = AssignSecondValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) valor.getHead()), globals);
					}
					break;
				
				case 0: 
					valor = BindThirdArgument(args, env, globals);
					if (valor != KStream.theEmptyStream)
					{
						ret = AssignThirdValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) valor.getHead()), globals);
					}
					break;
				}
			// Argument mismatch: the CallXOperator expression yields the empty stream, a symbol
			// expression is returned unchanged, and anything else throws.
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
			// The copy is created with null globals; apply uses only the globals passed to each
			// call.
			return new DefinitionClosure(closureid, env, null);
		}
	}
}
