/*
 * Two serializable closure atoms, CellValueGoalF and CellValueGoalE, each hold four Match/Evaluate
 * pairs and run one of them, chosen by the closureid given at construction. apply passes the
 * argument list to the chosen Match, which accepts only a one-element list and returns a frame
 * binding that element, or KStream.theEmptyStream otherwise. On success apply adjoins the frame to
 * the captured environment and calls the paired Evaluate. Evaluate looks up a variable, passes it
 * through MUtils.the_sexecuting, and applies the result to a two-element Compound of
 * VbConstantMappings.StringsHelperName and one per-pair VbConstantMappings value. Those argument
 * lists are built once and kept in static ReservedCompound093 through ReservedCompound100 fields
 * shared by every instance, and when matching fails apply falls back on its exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.ClosureAtoms
{
	/// <summary>
	/// closureid 3, 2, 1 or 0 selects the Wide, UpperCase, Unicode or ProperCase pair; the
	/// environment lives in the ClosureAtom base as env.
	/// </summary>
	[Serializable]
	public class CellValueGoalF:ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list: for (a) the cdr is Compound.nil and a is bound;
		/// for () the first test fails, and for (a b) the cdr is (b), so both return the empty
		/// stream.
		/// </summary>
		public Flowable MatchStrConvWide( Compound exp,Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Starting from PairFrame.nil, the frame holds just this binding; the cast
				// requires the list element to be a Flowable.
				frame = frame.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return frame;
			}
			else
			{
				// apply detects failure by comparing against this same object by reference.
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The result comes from the adjoined environment: SymbolNames.z1239957 is looked up there,
		/// passed with SymbolNames.m239956 to MUtils.the_sexecuting, and the returned Flowable is
		/// applied.
		/// </summary>
		public Flowable EvaluateStrConvWide( Environment env, Globals globals)
		{
			Flowable flowable = MUtils.the_sexecuting(SymbolNames.m239956, env.lookupVariable( SymbolNames.z1239957));
			Compound args;
			// On the first call, on any instance, the list is built and stored in the static
			// field, and later calls reuse that same Compound instead of building a new one.
			if (VbConstantMappings.ReservedCompound093 != null)
				args = VbConstantMappings.ReservedCompound093;
			else
			{
				// Builds the list (StringsHelperName VbStrConvWideEnum), terminated by
				// Compound.nil.
				args = new Compound( VbConstantMappings.StringsHelperName, new Compound( VbConstantMappings.VbStrConvWideEnum,  Compound.nil));
				VbConstantMappings.ReservedCompound093 = args;
			}
			// exp is passed as null, and whatever this call returns is the closure's result.
			return flowable.apply(args, null, globals);
		}

		/// <summary>
		/// Same one-argument rule as MatchStrConvWide; runs when closureid is 2.
		/// </summary>
		public Flowable MatchStrConvUpperCase( Compound exp,Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same lookup and call as EvaluateStrConvWide, with VbStrConvUpperCaseEnum cached in
		/// ReservedCompound094.
		/// </summary>
		public Flowable EvaluateStrConvUpperCase( Environment env, Globals globals)
		{
			Flowable flowable = MUtils.the_sexecuting(SymbolNames.m239956, env.lookupVariable( SymbolNames.z1239957));
			Compound args;
			if (VbConstantMappings.ReservedCompound094 != null)
				args = VbConstantMappings.ReservedCompound094;
			else
			{
				args = new Compound( VbConstantMappings.StringsHelperName, new Compound( VbConstantMappings.VbStrConvUpperCaseEnum,  Compound.nil));
				VbConstantMappings.ReservedCompound094 = args;
			}
			return flowable.apply(args, null, globals);
		}

		/// <summary>
		/// Same one-argument rule as MatchStrConvWide; runs when closureid is 1.
		/// </summary>
		public Flowable MatchStrConvUnicode( Compound exp,Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same lookup and call as EvaluateStrConvWide, with VbStrConvUnicodeEnum cached in
		/// ReservedCompound095.
		/// </summary>
		public Flowable EvaluateStrConvUnicode( Environment env, Globals globals)
		{
			Flowable flowable = MUtils.the_sexecuting(SymbolNames.m239956, env.lookupVariable( SymbolNames.z1239957));
			Compound args;
			if (VbConstantMappings.ReservedCompound095 != null)
				args = VbConstantMappings.ReservedCompound095;
			else
			{
				args = new Compound( VbConstantMappings.StringsHelperName, new Compound( VbConstantMappings.VbStrConvUnicodeEnum,  Compound.nil));
				VbConstantMappings.ReservedCompound095 = args;
			}
			return flowable.apply(args, null, globals);
		}

		/// <summary>
		/// Same one-argument rule as MatchStrConvWide; runs when closureid is 0.
		/// </summary>
		public Flowable MatchStrConvProperCase( Compound exp,Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same lookup and call as EvaluateStrConvWide, with VbStrConvProperCaseEnum cached in
		/// ReservedCompound096.
		/// </summary>
		public Flowable EvaluateStrConvProperCase( Environment env, Globals globals)
		{
			Flowable flowable = MUtils.the_sexecuting(SymbolNames.m239956, env.lookupVariable( SymbolNames.z1239957));
			Compound args;
			if (VbConstantMappings.ReservedCompound096 != null)
				args = VbConstantMappings.ReservedCompound096;
			else
			{
				args = new Compound( VbConstantMappings.StringsHelperName, new Compound( VbConstantMappings.VbStrConvProperCaseEnum,  Compound.nil));
				VbConstantMappings.ReservedCompound096 = args;
			}
			return flowable.apply(args, null, globals);
		}

		/// <summary>
		/// Chooses which Match/Evaluate pair apply runs; getcopy carries it over to the copy.
		/// </summary>
		public int closureid;
		/// <summary>
		/// The environment goes to the ClosureAtom base, where apply reads it as env.
		/// </summary>
		public CellValueGoalF( int cid,Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Returns the Evaluate result when the chosen Match succeeds; otherwise the result depends
		/// on exp, as handled after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnvalue = null;
			Flowable exp1 = null;
			// An id outside 0 to 3 matches no case and leaves exp1 null, so the fallback below is
			// skipped and apply returns null.
			switch (this.closureid)
			{
				case  3:
					exp1 = MatchStrConvWide( args,env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						// The head of the match result is cast to Frame and adjoined to the
						// captured env, and Evaluate reads its variable from that environment.
						returnvalue = EvaluateStrConvWide( env.adjoin((Frame) exp1.getHead()), globals);
					}
					break;
				case  2:
					exp1 = MatchStrConvUpperCase( args,env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						returnvalue = EvaluateStrConvUpperCase( env.adjoin((Frame) exp1.getHead()), globals);
					}
					break;
				case  1:
					exp1 = MatchStrConvUnicode( args,env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						returnvalue = EvaluateStrConvUnicode( env.adjoin((Frame) exp1.getHead()), globals);
					}
					break;
				case  0:
					exp1 = MatchStrConvProperCase( args,env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						returnvalue = EvaluateStrConvProperCase( env.adjoin((Frame) exp1.getHead()), globals);
					}
					break;
			}
			// Reached only when the chosen Match rejected args, for example when args holds zero
			// or two elements.
			if (exp1 == KStream.theEmptyStream)
			{
				// exp is compared by reference with SymbolNames.z1239929; that value turns the
				// failed match into the empty stream.
				if (exp == SymbolNames.z1239929)
				{
					returnvalue = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// Any other symbol atom is returned as the result.
					returnvalue = exp;
				}
				else
				{
					// Every exp that is neither that atom nor a symbol atom ends the call with
					// this exception.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnvalue;
		}

		/// <summary>
		/// The copy keeps closureid, so it dispatches to the same pair, but captures the given
		/// environment.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new CellValueGoalF(closureid,env,  null);
		}


	}

	/// <summary>
	/// Counterpart of CellValueGoalF: closureid 3, 2, 1 or 0 selects the Narrow, LowerCase,
	/// Katakana or Hiragana pair, with the same matching and caching.
	/// </summary>
	[Serializable]
	public class CellValueGoalE:ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element list, binding its element; runs when closureid is 3.
		/// </summary>
		public Flowable MatchStrConvNarrow( Compound exp,Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same lookup and call as EvaluateStrConvWide, with VbStrConvNarrowEnum cached in
		/// ReservedCompound097.
		/// </summary>
		public Flowable EvaluateStrConvNarrow( Environment env, Globals globals)
		{
			Flowable flowable = MUtils.the_sexecuting(SymbolNames.m239956, env.lookupVariable( SymbolNames.z1239957));
			Compound args;
			if (VbConstantMappings.ReservedCompound097 != null)
				args = VbConstantMappings.ReservedCompound097;
			else
			{
				args = new Compound( VbConstantMappings.StringsHelperName, new Compound( VbConstantMappings.VbStrConvNarrowEnum,  Compound.nil));
				VbConstantMappings.ReservedCompound097 = args;
			}
			return flowable.apply(args, null, globals);
		}

		/// <summary>
		/// Same one-argument rule as MatchStrConvNarrow; runs when closureid is 2.
		/// </summary>
		public Flowable MatchStrConvLowerCase( Compound exp,Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// VbStrConvLowerCaseEnum is paired with StringsHelperName and cached in
		/// ReservedCompound098.
		/// </summary>
		public Flowable EvaluateStrConvLowerCase( Environment env, Globals globals)
		{
			Flowable flowable = MUtils.the_sexecuting(SymbolNames.m239956, env.lookupVariable( SymbolNames.z1239957));
			Compound args;
			if (VbConstantMappings.ReservedCompound098 != null)
				args = VbConstantMappings.ReservedCompound098;
			else
			{
				args = new Compound( VbConstantMappings.StringsHelperName, new Compound( VbConstantMappings.VbStrConvLowerCaseEnum,  Compound.nil));
				VbConstantMappings.ReservedCompound098 = args;
			}
			return flowable.apply(args, null, globals);
		}

		/// <summary>
		/// Same one-argument rule as MatchStrConvNarrow; runs when closureid is 1.
		/// </summary>
		public Flowable MatchStrConvKatakana( Compound exp,Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// VbStrConvKatakanaEnum is paired with StringsHelperName and cached in
		/// ReservedCompound099.
		/// </summary>
		public Flowable EvaluateStrConvKatakana( Environment env, Globals globals)
		{
			Flowable flowable = MUtils.the_sexecuting(SymbolNames.m239956, env.lookupVariable( SymbolNames.z1239957));
			Compound args;
			if (VbConstantMappings.ReservedCompound099 != null)
				args = VbConstantMappings.ReservedCompound099;
			else
			{
				args = new Compound( VbConstantMappings.StringsHelperName, new Compound( VbConstantMappings.VbStrConvKatakanaEnum,  Compound.nil));
				VbConstantMappings.ReservedCompound099 = args;
			}
			return flowable.apply(args, null, globals);
		}

		/// <summary>
		/// Same one-argument rule as MatchStrConvNarrow; runs when closureid is 0.
		/// </summary>
		public Flowable MatchStrConvHiragana( Compound exp,Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// VbStrConvHiraganaEnum is paired with StringsHelperName and cached in
		/// ReservedCompound100.
		/// </summary>
		public Flowable EvaluateStrConvHiragana( Environment env, Globals globals)
		{
			Flowable flowable = MUtils.the_sexecuting(SymbolNames.m239956, env.lookupVariable( SymbolNames.z1239957));
			Compound args;
			if (VbConstantMappings.ReservedCompound100 != null)
				args = VbConstantMappings.ReservedCompound100;
			else
			{
				args = new Compound( VbConstantMappings.StringsHelperName, new Compound( VbConstantMappings.VbStrConvHiraganaEnum,  Compound.nil));
				VbConstantMappings.ReservedCompound100 = args;
			}
			return flowable.apply(args, null, globals);
		}

		/// <summary>
		/// Selects the pair in apply; set once by the constructor.
		/// </summary>
		public int closureid;
		public CellValueGoalE( int cid,Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Same dispatch and fallback as CellValueGoalF.apply: ids outside 0 to 3 return null, and
		/// failed matches depend on exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnvalue = null;
			Flowable exp1 = null;
			switch (this.closureid)
			{
				case  3:
					exp1 = MatchStrConvNarrow( args,env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						returnvalue = EvaluateStrConvNarrow( env.adjoin((Frame) exp1.getHead()), globals);
					}
					break;
				case  2:
					exp1 = MatchStrConvLowerCase( args,env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						returnvalue = EvaluateStrConvLowerCase( env.adjoin((Frame) exp1.getHead()), globals);
					}
					break;
				case  1:
					exp1 = MatchStrConvKatakana( args,env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						returnvalue = EvaluateStrConvKatakana( env.adjoin((Frame) exp1.getHead()), globals);
					}
					break;
				case  0:
					exp1 = MatchStrConvHiragana( args,env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						returnvalue = EvaluateStrConvHiragana( env.adjoin((Frame) exp1.getHead()), globals);
					}
					break;
			}
			// A failed match gives the empty stream for SymbolNames.z1239929, returns any other
			// symbol atom, and throws for everything else.
			if (exp1 == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.z1239929)
				{
					returnvalue = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnvalue = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnvalue;
		}

		/// <summary>
		/// Keeps closureid and takes the new environment, as in CellValueGoalF.getcopy.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new CellValueGoalE(closureid,env,  null);
		}


	}
}
