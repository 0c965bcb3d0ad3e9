/*
 * Holds the four method bodies that DeferredConstructor.execbody registers, chosen by closureid: 0
 * for SetOriginalType, 1 for GetStr, 2 for Lprint, 3 for ToResult. Ids 1 to 3 accept only an empty
 * argument list, while id 0 takes exactly one argument, binds it as NewType and copies it into
 * OriginalType. Bodies run in the captured environment extended by the match frame. Id 3 differs
 * from the ToResult bodies of the other atom classes here: it returns the call result directly,
 * without binding Res or forcing solutions.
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
	/// Serializable closure carrying closureid on top of the environment kept by ClosureAtom.
	/// </summary>
	[Serializable()]
	public class DeferredAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// ToResult body. It applies the value bound to UintegerKeyword with no arguments and a
		/// null expression and returns that result as is. Unlike ForceAllBody in the other atom
		/// classes, it defines no Res and calls no forceAllSolutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.UintegerKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
		}
		/// <summary>
		/// Lprint body: it returns the UIntegerTypeName atom regardless of the environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(UpgradeAtoms.UIntegerTypeName);
		}
		/// <summary>
		/// GetStr body. The head of GenerateCsharp is compared by reference with Globals.FALSE:
		/// that object gives UIntegerTypeName, the same atom Lprint returns, and any other head
		/// gives UIntLowerTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChooseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable selected = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(UpgradeAtoms.UIntLowerTypeName);
				result = selected;
			}
			else result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(UpgradeAtoms.UIntegerTypeName);
			return result;
		}
		/// <summary>
		/// SetOriginalType's argument match, which needs a single element. For example, (T)
		/// produces a frame with NewType = T, while () and (T U) produce theEmptyStream, which
		/// apply reads as a mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			
			// exp is tested for nil before its cdr is read; a nil cdr then confirms exactly one
			// element.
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
		/// SetOriginalType body. It stores the NewType binding from the match frame into
		/// OriginalType, which execbody defines as nil, and returns what setVariable returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType)));
		}
		
		
		/// <summary>
		/// Picks the body apply runs; assigned in the constructor and copied by getcopy.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// globals is dropped; the instance keeps only the id and the environment passed to
		/// ClosureAtom.
		/// </summary>
		public DeferredAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Dispatches on closureid, with ltuple recording the match as a frame or theEmptyStream.
		/// env refers to the member inherited from ClosureAtom.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rtvalue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltuple = null;
			
			
			bool goOn = false;
			switch (this.closureid)
			{
				case (3) : 
				// Ids 1 to 3 treat any non-empty args as a mismatch.
				goOn = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if (!(goOn))
				{
					// For an empty call the match is the empty PairFrame, whose head, cast to
					// Frame, is adjoined to give the body a scope with no new bindings.
					ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
					rtvalue = InvokeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ltuple.getHead())), globals);
				}
				else
				{
					ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				break;
				
				
				
				
				// Same empty-argument rule, running the Lprint body.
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
				
				
				
				
				// Same empty-argument rule, running the GetStr body.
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
				// Id 0's match is whatever BuildBindingFrame returns, and on success that frame
				// provides NewType to SetResult.
				ltuple = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BuildBindingFrame(args, env, globals));
				goOn = ltuple != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (goOn)
				{
					rtvalue = SetResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ltuple.getHead())), globals);
				}
				break;
				
				
				
				
			}
			// Fallback used when the arguments did not fit. With an id outside 0 to 3, ltuple
			// remains null, not theEmptyStream, so this is bypassed and apply returns null.
			goOn = ltuple != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(goOn))
			{
				// When exp is Callxoperator, compared by reference, the mismatch yields an empty
				// stream.
				goOn = !(exp == SymbolCatalog.Callxoperator);
				if (!(goOn))
				{
					rtvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				else
				{
					// Other symbols come back unchanged; any non-symbol exp raises
					// OutOfTheLanguageException.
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
			// This is the body's result after a match, or the fallback value.
			return rtvalue;
		}
		
		/// <summary>
		/// The copy has the same closureid over the given environment; globals is null and is not
		/// kept by the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DeferredAtom(closureid, env, null);
		}
	}
}
