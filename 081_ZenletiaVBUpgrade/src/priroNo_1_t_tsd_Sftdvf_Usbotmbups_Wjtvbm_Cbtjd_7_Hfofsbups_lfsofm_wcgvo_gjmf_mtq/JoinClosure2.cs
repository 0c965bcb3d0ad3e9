/*
 * Implements four rewrite rules of one closure, chosen by closureid, that turn an argument list
 * into a call built from functions looked up by symbol in the environment. apply runs the rule's
 * binder, which matches the argument list and returns either a Frame of bindings or
 * KStream.theEmptyStream. On a match, apply adjoins the frame to the closure's environment, and
 * the rule's builder reads the bound names back with lookupVariable. Each builder passes every
 * bound value through ResConverter and feeds the results to a marker function. Rule 2 can defer
 * its builder through flatmap, which comes back in through call with label 0.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
	[Serializable]
	public class JoinClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binder for rule 3: binds X to the first argument and Y to the second. It matches only a
		/// list of exactly two elements, so one or three arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Bindings start from an empty PairFrame, and each addBinding result is reassigned
			// because the returned frame is the one that holds the new binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				// The argument is bound as it stands, cast to Flowable and not evaluated, so
				// ResConverter in the builder is what converts it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.XKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.YKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				// theEmptyStream is the no-match signal that apply compares by reference to choose
				// the fallback path.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairing( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Builds ToGsMarker(ResConverter((X)), ResConverter((Y))). Each value is wrapped as a
			// one-element list with crossCons(nil) before conversion, and the two results are
			// consed into the two-element argument list.
			return env.lookupVariable(PrintSymbols.ToGsMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.XKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.YKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		
		/// <summary>
		/// Binder for rule 2: binds Point to the first argument and Radio to the second, then hands
		/// the remaining tail, possibly empty, to AddSegmentBinding. For (a b c d), Point=a,
		/// Radio=b and Others holds (c d); for (a b), Others holds nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandsThenSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The end of the list is detected by reference identity with Compound.nil, so fewer
			// than two arguments returns theEmptyStream before Radio is bound.
			bool ifdcd_2 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ifdcd_2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.PointKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			ifdcd_2 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ifdcd_2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.RadioKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now points past the first two elements, so only the leftover arguments go into
			// the segment.
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds Others to a SegmentAtom over exp with a nil tail and returns the extended frame.
		/// This frame is the binder's result that apply adjoins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.OthersKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		
		/// <summary>
		/// Builder for rule 2: builds CallMarker(IdMarker((CircleName)), ParamMarker(Point',
		/// Radio', Others'...)), where each primed value is the ResConverter result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairedSegments( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult913 = env.lookupVariable(PrintSymbols.CallMarker);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult912 = env.lookupVariable(PrintSymbols.IdMarker);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound machineresult924;
			// The one-element list holding CircleName is created on first use and cached in
			// VbSymbolTable.PendingCompound01, so later calls reuse the same Compound.
			if (VbSymbolTable.PendingCompound01 != null) machineresult924 = VbSymbolTable.PendingCompound01; else machineresult924 = VbSymbolTable.PendingCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbolTable.CircleName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult911 = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.PointKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult898 = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.RadioKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult895 = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.OthersKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// The converted Others result is appended to nil and then used as the tail of the
			// parameter list, so its elements follow Point and Radio in that list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult894 = (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)machineresult895).crossAppend((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// The argument list is Point' consed onto Radio' consed onto that tail. With Others
			// holding (c d), the list reads (Point' Radio' c' d').
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult891 = env.lookupVariable(PrintSymbols.ParamMarker).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)machineresult911).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)machineresult898).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)machineresult894))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// IdMarker is applied to the cached list first; its result and the ParamMarker result
			// form CallMarker's two-element argument list.
			return machineresult913.apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)machineresult912).apply(machineresult924, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)machineresult891).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		
		/// <summary>
		/// Binder for rule 1, with the same exactly-two-argument match and X/Y binding as the other
		/// pair binders.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadPairArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.XKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.YKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Builder for rule 1: PointMarker applied to the converted X and Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundPairs( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(PrintSymbols.PointMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.XKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.YKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		
		/// <summary>
		/// Binder for rule 0; it matches and binds like ReadPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.XKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.YKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Builder for rule 0: builds NewMarker(UserTypeMarker((PointName)), ParamMarker(X', Y')).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedPairs( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult877 = env.lookupVariable(PrintSymbols.NewMarker);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult876 = env.lookupVariable(PrintSymbols.UserTypeMarker);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound machineresult888;
			// Lazily builds the one-element PointName list and caches it in
			// VbSymbolTable.PendingCompound02, as ApplyPairedSegments does with PendingCompound01.
			if (VbSymbolTable.PendingCompound02 != null) machineresult888 = VbSymbolTable.PendingCompound02; else machineresult888 = VbSymbolTable.PendingCompound02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbolTable.PointName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult875 = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.XKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult873 = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.YKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult870 = machineresult873.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// ParamMarker gets the two-element list (X' Y'), built as X' consed onto the
			// one-element list from the previous step.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable machineresult869 = env.lookupVariable(PrintSymbols.ParamMarker).apply(machineresult875.crossCons(machineresult870), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return machineresult877.apply(machineresult876.apply(machineresult888, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(machineresult869.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Continuation entry used by the GenericInternalFunction created in rule 2. label selects
		/// the step, and state[0] carries the Globals captured at that point.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label ,  object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable voidF = null;
			switch (label)
			{
				case 0:
					// arg's head is the frame produced by BindOperandsThenSegment. It is adjoined
					// to this closure's env, and the result is kept in the shared static
					// InternalFunction.addjoinresult, which the next line reads back at once.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					voidF = ApplyPairedSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return voidF;
		}
		/// <summary>
		/// Selects the rule that apply runs: 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the environment goes to the base closure.
		/// </summary>
		public JoinClosure2( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case runs its binder and, on a match, adjoins the frame's head to env and evaluates
		/// the builder. A closureid outside 0 to 3 leaves both results null, so null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args ,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable voidF = null;
			// Holds the binder's outcome, either a Frame or theEmptyStream, and decides below
			// whether the fallback runs.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleResult = null;
			switch (closureid)
			{
				case 0:
					RuleResult = BindPairOperands(args, env, globals);
					if (!(RuleResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						voidF = ApplyCachedPairs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)RuleResult.getHead()), globals);
					}
					break;
				case 1:
					RuleResult = ReadPairArguments(args, env, globals);
					if (!(RuleResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						voidF = ApplyBoundPairs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)RuleResult.getHead()), globals);
					}
					break;
				case 2:
					RuleResult = BindOperandsThenSegment(args, env, globals);
					if (!(RuleResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// When exp is CallXOperatorKeyword, the builder is not run directly. It is
						// passed through flatmap on the binder's result, so it runs through call
						// label 0 for each element.
						if (!(exp == PrintSymbols.CallXOperatorKeyword))
						{
							voidF = ApplyPairedSegments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)RuleResult.getHead()), globals);
						}
						else
						{
							// globals is captured in the state array because call has no Globals
							// parameter of its own.
							voidF = RuleResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
				case 3:
					RuleResult = BindPairArguments(args, env, globals);
					if (!(RuleResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						voidF = ApplyPairing(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)RuleResult.getHead()), globals);
					}
					break;
			}
			// The fallback runs only when the selected binder did not match.
			if (RuleResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A failed match under CallXOperatorKeyword yields the empty stream, so a flatmap
				// caller sees no results.
				bool first_found_144 = (exp == PrintSymbols.CallXOperatorKeyword);
				if (first_found_144)
				{
					voidF = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol expression is returned unchanged when no rule applies.
					voidF = exp;
				}
				else
				{
					// Any other expression that no rule accepts raises OutOfTheLanguageException
					// carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return voidF;
		}
		/// <summary>
		/// The copy keeps closureid but takes the new environment, and passes null for globals,
		/// which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new JoinClosure2(closureid, env, null);
		}
	}
}
