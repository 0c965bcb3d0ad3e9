/*
 * Three pairs of classes, each pairing a type constructor with a closure class. Each constructor's
 * match takes an argument list and returns a frame of bindings on success or
 * KStream.theEmptyStream on failure. On first setup, execbody registers two methods on the
 * environment, both backed by closures of the paired class. The closure with id 1 rebuilds a value
 * from the variables match bound, by looking them up and applying other looked-up functions. The
 * closure with id 0 returns the constant CachedCompounds.z191347.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// The closureid field picks what apply runs, so one class serves both methods that
	/// SingleArgConstructor registers.
	/// </summary>
	[System.Serializable]
	public class ListBuilderClosure : ClosureAtom
	{
		public Flowable ComputeList(Environment env, Globals globals)
		{
			// Reads inside out: the value bound to z191471 by SingleArgConstructor.match is passed
			// as a one-element list to z191481, then to m91480, then to m91536. Each call wraps
			// the previous result with crossCons onto Compound.nil.
			return env.lookupVariable(Symbols.m91536).apply(env.lookupVariable(Symbols.m91480).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.z191471).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable GetResult(Environment env, Globals globals)
		{
			return CachedCompounds.z191347;
		}
		
		public ListBuilderClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Set only by the constructor and carried over by getcopy; 0 selects GetResult and 1
		/// selects ComputeList.
		/// </summary>
		public int closureid = 0;
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable f = null;
			Flowable nenv = null;
			switch(closureid)
			{
				case 1:
					// Both methods take no arguments; any non-empty args marks the call as failed,
					// and the failure is handled after the switch.
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						// The body runs in the closure's captured environment extended by the head
						// of an empty PairFrame, so lookups reach the bindings visible when the
						// closure was made.
						f = ComputeList(env.adjoin((Frame)nenv.getHead()), globals);
					}
					else
						nenv = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						f = GetResult(env.adjoin((Frame)nenv.getHead()), globals);
					}
					else
						nenv = KStream.theEmptyStream;
					break;
			}
			// On failure, exp decides the result: Symbols.z191375 yields the empty stream, any
			// other symbol is returned as is, and anything else raises OutOfTheLanguageException.
			if (nenv==KStream.theEmptyStream)
			{
				if (exp==Symbols.z191375) return KStream.theEmptyStream;
				else if (exp is SymbolAtom) return exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return f;

		}
		
		/// <summary>
		/// The copy keeps closureid but captures the given environment, and passes null for
		/// globals, which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListBuilderClosure(closureid, env, null);
		}
	}
	
	
	[System.Serializable]
	public class SingleArgConstructor : TypeConstructor
	{
		public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleArgConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The IsInitialized guard keeps repeated execbody calls from defining m91474 and
			// m91478 again on the same environment.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.m91474, new ListBuilderClosure(0, env, globals));
				env.defineMethod(Symbols.m91478, new ListBuilderClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Succeeds only for exactly one element, for example (a) gives a frame binding z191471
			// to a; both () and (a b) give the empty stream.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(Symbols.z191471, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public SingleArgConstructor(Environment e, Globals g) : base(Symbols.m91538)
		{
			// The constructor also defines z191769 in the given environment as itself.
			env=e; globals=g; type=Symbols.z191769;
			e.defineVariable(Symbols.z191769, this);
		}
	}
	
	[System.Serializable]
	public class ConditionalAppendClosure : ClosureAtom
	{
		public Flowable ComputeAppend(Environment env, Globals globals)
		{
			// Builds one argument list for m91522. When the z191517 flag's head is Globals.FALSE,
			// the first part is m91376 called with no arguments. Otherwise, m91376 gets z191481
			// applied to the m91510 element. The result of m91480 over the z191471 value is then
			// appended with crossAppend.
			return env.lookupVariable(Symbols.m91522).apply(((env.lookupVariable(Symbols.z191517).getHead() == Globals.FALSE) ? env.lookupVariable(Symbols.m91376).apply(Compound.nil, null, globals) : env.lookupVariable(Symbols.m91376).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.m91510).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).crossAppend(env.lookupVariable(Symbols.m91480).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.z191471).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable GetResult(Environment env, Globals globals)
		{
			return CachedCompounds.z191347;
		}
		
		public ConditionalAppendClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public int closureid = 0;
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable f = null;
			Flowable nenv = null;
			switch(closureid)
			{
				case 1:
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						f = ComputeAppend(env.adjoin((Frame)nenv.getHead()), globals);
					}
					else
						nenv = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						f = GetResult(env.adjoin((Frame)nenv.getHead()), globals);
					}
					else
						nenv = KStream.theEmptyStream;
					break;
			}
			if (nenv==KStream.theEmptyStream)
			{
				if (exp==Symbols.z191375) return KStream.theEmptyStream;
				else if (exp is SymbolAtom) return exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return f;

		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalAppendClosure(closureid, env, null);
		}
	}
	
	
	[System.Serializable]
	public class PairPatternConstructor : TypeConstructor
	{
		public static Flowable DefineMatcher(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairPatternConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.m91474, new ConditionalAppendClosure(0, env, globals));
				env.defineMethod(Symbols.m91478, new ConditionalAppendClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			return MatchWithFrame(exp, cframe, env, globals);

		}
	
		public Flowable MatchWithFrame (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable f2;
			
				
			// An empty list can only take the path without a leading element.
			if (Compound.nil==exp)
				return MatchTail ((new Compound(Globals.FALSE, exp)), cframe, env, globals);
			// Tries to read the first element as an optional leading item of type m91512.
			f2 = MatchElement (exp.car, cframe, env, globals);
			if (f2!=KStream.theEmptyStream)
				return MatchTail ((new Compound(Globals.TRUE, exp.cdr)),(Frame)f2, env, globals).interleave ((Forzable)MatchTail ((new Compound(Globals.FALSE, exp)), cframe, env, globals));
			else 
				return MatchTail ((new Compound(Globals.FALSE, exp)), cframe, env, globals);

		}

	
		public Flowable MatchTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The flag-prefixed list must have exactly two elements, the flag and one remaining
			// item, so the remainder must hold a single element.
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(Symbols.z191517, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z191471, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

	
		public Flowable MatchElement (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A binding is added only when AMHelper.isType accepts exp as m91512; otherwise the
			// empty stream signals no match.
			if (AMHelper.isType(Symbols.m91512, exp, env, globals))
			{
				cframe=cframe.addBinding(new Binding(Symbols.m91510, exp));
				return cframe;			
			}
			return KStream.theEmptyStream;
		}
		public PairPatternConstructor(Environment e, Globals g) : base(Symbols.m91524)
		{
			env=e; globals=g; type=Symbols.z191769;
			e.defineVariable(Symbols.z191769, this);
		}
	}
	
	[System.Serializable]
	public class NestedCombineClosure : ClosureAtom
	{
		public Flowable ComputeSegments(Environment env, Globals globals)
		{
			// Calls z191499 with two arguments. The first is z191471's value through z191481 and
			// then m91480. The second is m91500 applied to z191481 of the segment m91494, with the
			// result of z191501, called with no arguments, appended.
			return env.lookupVariable(Symbols.z191499).apply(env.lookupVariable(Symbols.m91480).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.z191471).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.m91500).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.m91494).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(Symbols.z191501).apply(Compound.nil, null, globals).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable GetResult(Environment env, Globals globals)
		{
			return CachedCompounds.z191347;
		}
		
		public NestedCombineClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public int closureid = 0;
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable f = null;
			Flowable nenv = null;
			switch(closureid)
			{
				case 1:
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						f = ComputeSegments(env.adjoin((Frame)nenv.getHead()), globals);
					}
					else
						nenv = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						f = GetResult(env.adjoin((Frame)nenv.getHead()), globals);
					}
					else
						nenv = KStream.theEmptyStream;
					break;
			}
			if (nenv==KStream.theEmptyStream)
			{
				if (exp==Symbols.z191375) return KStream.theEmptyStream;
				else if (exp is SymbolAtom) return exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return f;

		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new NestedCombineClosure(closureid, env, null);
		}
	}
	
	
	[System.Serializable]
	public class SegmentPatternConstructor : TypeConstructor
	{
		public static Flowable DefineSegmentMatcher(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.m91474, new NestedCombineClosure(0, env, globals));
				env.defineMethod(Symbols.m91478, new NestedCombineClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			// The list needs at least one element; the first goes to z191471 and the rest is
			// handed to BindSegment.
			if (exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(Symbols.z191471, exp.car));
				exp=exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			return BindSegment(exp, exp, cframe, env, globals);
		}
	
		public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole remainder becomes one SegmentAtom bound to m91494, so this match never
			// fails once a first element exists. For example, (a b c) binds z191471=a and m91494
			// to the segment (b c).
			return cframe=cframe.addBinding(new Binding(Symbols.m91494, new SegmentAtom(exp, Compound.nil)));
		}
		public SegmentPatternConstructor(Environment e, Globals g) : base(Symbols.m91448)
		{
			env=e; globals=g; type=Symbols.z191769;
			e.defineVariable(Symbols.z191769, this);
		}
	}
}
