/*
 * Implements the four methods that CallSequenceConstructor.execbody installs on its environment,
 * as one closure class whose closureid chooses the behaviour inside apply. Id 0 backs
 * SetOriginalType, 1 backs GetStr, 2 backs Lprint and 3 backs ToResult. Ids 1 to 3 accept only an
 * empty argument list. Id 0 accepts exactly one argument, binds it as NewType in a fresh frame and
 * copies it into OriginalType. Each body runs in the closure's environment extended by that frame.
 * When the arguments do not fit, apply returns an empty stream, returns a symbol unchanged, or
 * throws OutOfTheLanguageException.
 */
#region Usings

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

#endregion


	
	/// <summary>
	/// Serializable closure whose only per-instance state, besides the environment kept by
	/// ClosureAtom, is closureid.
	/// </summary>
	[Serializable()]
	public class CallSequenceAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// ToResult body. It applies the value bound to LongKeyword with no arguments and a null
		/// expression, and defines Res as that result. It then forces every solution of the value
		/// defineVariable returned and returns whatever Res is bound to once forcing is done.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAllBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Res, env.lookupVariable(SymbolCatalog.LongKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Res);
		}
		/// <summary>
		/// Lprint body: it ignores both parameters and returns the LongTypeName atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(UpgradeAtoms.LongTypeName);
		}
		/// <summary>
		/// GetStr body. The head of the GenerateCsharp value is compared by reference with
		/// Globals.FALSE, so only that exact object selects IntegerTypeName, and any other head
		/// selects IntLowerTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChooseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable selected = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(UpgradeAtoms.IntLowerTypeName);
				result = selected;
			}
			else result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(UpgradeAtoms.IntegerTypeName);
			return result;
		}
		/// <summary>
		/// Argument match for SetOriginalType, which requires exactly one element. For args (T) it
		/// returns a frame holding the single binding NewType = T. For () or (T U) it returns
		/// theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			
			// Testing exp against nil first keeps exp.cdr from being read on an empty list; a nil
			// cdr then means the list has exactly one element.
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))))));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(frame);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// SetOriginalType body. It reads NewType from the frame BuildBindingFrame built and sets
		/// OriginalType to it; execbody defines OriginalType as nil in the environment these
		/// closures capture. The value setVariable returns becomes the method's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType)));
		}
		
		
		/// <summary>
		/// Chooses which of the four bodies apply runs; it is fixed at construction and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// The globals argument is not kept; only the id and the environment handed to the base
		/// ClosureAtom are stored.
		/// </summary>
		public CallSequenceAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Dispatches on closureid. ltuple holds the match result: a frame when the arguments fit,
		/// theEmptyStream when they do not. env here is the member inherited from ClosureAtom, not
		/// a parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rtvalue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltuple = null;
			
			
			bool goOn = false;
			switch (this.closureid)
			{
				case (3) : 
				// Ids 1 to 3 take no arguments, so any non-empty args is a mismatch.
				goOn = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if (!(goOn))
				{
					// With no arguments the match result is the empty PairFrame. Its head, cast to
					// Frame, is adjoined to the closure environment, which gives the body a new
					// scope with no bindings of its own.
					ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
					rtvalue = ForceAllBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ltuple.getHead())), globals);
				}
				else
				{
					ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				break;
				
				
				
				
				// Same no-argument rule as id 3, running the Lprint body.
				case (2) : 
				goOn = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if (!(goOn))
				{
					ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
					rtvalue = ReturnConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ltuple.getHead())), globals);
				}
				else
				{
					ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				break;
				
				
				
				
				// Same no-argument rule, running the GetStr body.
				case (1) : 
				goOn = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if (!(goOn))
				{
					ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
					rtvalue = ChooseBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ltuple.getHead())), globals);
				}
				else
				{
					ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				break;
				
				
				
				
				case (0) : 
				// Id 0 matches through BuildBindingFrame instead of testing args for nil. The
				// adjoined frame carries the NewType binding that SetResult reads.
				ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BuildBindingFrame(args, env, globals));
				goOn = ltuple != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (goOn)
				{
					rtvalue = SetResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ltuple.getHead())), globals);
				}
				break;
				
				
				
				
			}
			// Fallback shared by every id whose arguments did not match. If closureid is outside 0
			// to 3, ltuple stays null, which is not theEmptyStream, so this block is skipped and
			// apply returns null.
			goOn = ltuple != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(goOn))
			{
				// exp is compared by reference with Callxoperator; in that case a mismatch gives
				// an empty stream instead of an error.
				goOn = !(exp == SymbolCatalog.Callxoperator);
				if (!(goOn))
				{
					rtvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				else
				{
					// Otherwise a symbol expression is returned unchanged as the result, and any
					// other expression raises OutOfTheLanguageException carrying exp.
					goOn = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!(goOn))
					{
						rtvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp);
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// This is the body's result when the arguments matched, or the fallback value.
			return rtvalue;
		}
		
		/// <summary>
		/// The copy keeps closureid but binds to the given environment. Globals is passed as null,
		/// and the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CallSequenceAtom(closureid, env, null);
		}
	}
}
