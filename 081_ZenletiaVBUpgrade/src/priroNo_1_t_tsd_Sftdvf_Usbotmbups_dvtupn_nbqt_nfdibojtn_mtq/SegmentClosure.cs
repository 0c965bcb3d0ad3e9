/*
 * Implements a closure that takes exactly one argument, binds it as CompleteName and looks up a
 * custom mapping for it. When NullQuery does not flag that mapping, the mapping is applied to a
 * fixed blank-text query, and a single argument picked out of the result is passed to
 * ConstructorKeyword. apply checks the arity with BuildSegmentFrame. EvaluateSegment then resets
 * and fills CustomMapping in the extended environment before ProcessSegments applies it.
 * MatchSegmentFunctor and BindSegmentArgument extract the lone argument of the functor-checked
 * result, and a failed match ends in nil.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	[Serializable()]
	public class SegmentClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts only a one-element list, so (x) binds CompleteName to x. () and (x y) give
			// the empty stream, which apply treats as an arity failure.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.CompleteName,exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// CustomMapping is first defined as nil, so it still holds nil whenever the enable flag is
		/// FALSE. Otherwise it is set to GetLambdaForReference applied to (CompleteName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.defineVariable(CustomMappingSymbols.CustomMapping,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((env.lookupVariable(CustomMappingSymbols.IsCustomMapsEnabledVar).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(CustomMappingSymbols.CustomMapping,env.lookupVariable(CustomMappingSymbols.GetLambdaForReference).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)))).forceAllSolutions();
			// The FALSE/TRUE inversion reduces to returning nil exactly when the head of NullQuery
			// applied to (CustomMapping) is not FALSE; otherwise ProcessSegments runs.
			if ( (env.lookupVariable(CustomMappingSymbols.NullQuery).apply(env.lookupVariable(CustomMappingSymbols.CustomMapping).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				return this.ProcessSegments(env,globals);
			}
		}
		/// <summary>
		/// Computes the mapping's result for AmpId applied to the blank-text list, then matches the
		/// head of that result against the IdKeyword functor. On a match, the environment is
		/// extended with the frame that binds Name, and ConstructorKeyword is applied to (Name).
		/// Otherwise nil is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator0 = env.lookupVariable(CustomMappingSymbols.CustomMapping);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator1 = env.lookupVariable(CustomMappingSymbols.AmpId);
			// The one-element list holding BlankTextAtom is built on first use and stored in
			// SyntaxAtoms.PendingCompoundFirst, so later calls reuse the same compound.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator2 = SyntaxAtoms.PendingCompoundFirst ?? (SyntaxAtoms.PendingCompoundFirst=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SyntaxAtoms.BlankTextAtom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// Only the head of the mapping's result stream is kept; any further solutions are not
			// examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp variable0 = operator0.apply(operator1.apply(operator2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator3 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (operator3 = this.MatchSegmentFunctor(variable0,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) operator3.getHead());
				return env.lookupVariable(CustomMappingSymbols.ConstructorKeyword).apply(env.lookupVariable(CustomMappingSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
			}
			else
			{
				operator3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null return from wfeFunctorCheckExpression counts as a match and is cast to
			// Compound. Its cdr, the argument list, goes to BindSegmentArgument.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CustomMappingSymbols.IdKeyword)) != null )
			{
				return this.BindSegmentArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same one-argument rule as BuildSegmentFrame: an argument list (foo) binds Name to
			// foo, and anything shorter or longer gives the empty stream.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Name,exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Selects the branch taken in apply; only id 0 has one.
		/// </summary>
		public int closureid = 0;
		public SegmentClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// For id 0, an arity failure is handled after the switch. When exp is CallXOperator the
		/// result is the empty stream, a SymbolAtom exp is returned as the result, and anything
		/// else throws OutOfTheLanguageException. For any other id, cenv stays null, so the
		/// fallback is skipped and null is returned.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
			switch (this.closureid)
			{
				case  0:
				{
					cenv = this.BuildSegmentFrame(args,this.env,globals);
					if ( cenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						// The head of the frame stream is cast back to Frame and adjoined to the
						// closure's env, so CompleteName is visible to EvaluateSegment.
						result = this.EvaluateSegment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cenv.getHead()),globals);
					}
					break;
				}
			}
			if ( cenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == CustomMappingSymbols.CallXOperator )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
				{
					result = exp as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but takes the given env. globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentClosure(this.closureid,env,null);
		}
	}
}
