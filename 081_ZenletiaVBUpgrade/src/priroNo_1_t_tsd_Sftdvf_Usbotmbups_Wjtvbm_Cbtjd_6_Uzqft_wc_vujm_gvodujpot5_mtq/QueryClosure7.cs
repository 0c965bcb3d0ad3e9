/*
 * Implements several interpreted procedures in one closure class; closureid is fixed at
 * construction, kept by getcopy, and chooses which body apply runs. Each body first checks that
 * exactly one argument was passed and binds it into a fresh frame that is layered over the
 * captured environment. Ids 3 and 2 call a looked-up procedure, store its forced result, and
 * return the second or first item of the two-item segment at its head. Id 1 keeps the argument
 * only when a looked-up test does not answer FALSE, then calls a further procedure. Id 0 yields
 * FALSE. When no frame can be built, apply takes its result from the continuation argument exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	
	[System.Serializable]
	public class QueryClosure7 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument, because the test holds only when exp is non-empty and its
		/// cdr is nil. (a) gives a frame binding z151547 to a, while () or (a b) give
		/// theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildUnaryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame addjoinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				addjoinresult = addjoinresult.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151547, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return addjoinresult;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls the procedure bound to z150407 with the two-item list (value of z151547, value of
		/// m51548) and defines m51546 to that result in env. It then calls forceAllSolutions on
		/// what defineVariable returns, so the stream is evaluated before its head is read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAndResolveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m51546, env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.z151547).crossCons(env.lookupVariable(SymbolCatalog.m51548).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// ResolveRuleFrame reads m51546 back from env, so it depends on the definition made
			// just above.
			return ResolveRuleFrame(env, globals);
		}
		/// <summary>
		/// Takes the first solution stored under m51546 and, when it is a segment of exactly two
		/// items, returns the second. A head segment (p q) yields q through the z151551 binding. A
		/// head that is not a segment, or a segment of any other length, yields Compound.nil rather
		/// than an empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp solution = env.lookupVariable(SymbolCatalog.m51546).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addjoinresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((addjoinresult = MatchSegmentToFrame(solution, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matched pair is bound in a frame layered over env, and the answer is read
				// back through that frame, not taken from the list directly.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead());
				return env.lookupVariable(SymbolCatalog.z151551);
			}
			else
			{
				addjoinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Only SegmentAtom inputs can match. The segment's contents go to BindPairFrame with the
		/// incoming frame, and theEmptyStream from either the type check or the length check is
		/// passed straight up as the failure signal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addjoinresult;
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				if ((addjoinresult = BindPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Requires exactly two items: for (a b) it binds z150097 to a and z151551 to b on top of
		/// cframe and returns the extended frame, while lengths 0, 1 or 3 return theEmptyStream.
		/// BindQueryPair makes the same two bindings, so both resolve paths see the same names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150097, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151551, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-argument check and z151547 binding as BuildUnaryFrame; this is the entry step
		/// for closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151547, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same call sequence as RunAndResolveRule; the two differ only in which item the resolve
		/// step returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAndResolveQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m51546, env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.z151547).crossCons(env.lookupVariable(SymbolCatalog.m51548).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			return ResolveQueryFrame(env, globals);
		}
		/// <summary>
		/// Like ResolveRuleFrame, but returns the z150097 binding, which is the first item of the
		/// two-item segment: a head segment (p q) yields p. Failure again yields Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp solution = env.lookupVariable(SymbolCatalog.m51546).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addjoinresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((addjoinresult = MatchSegmentToQuery(solution, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead());
				return env.lookupVariable(SymbolCatalog.z150097);
			}
			else
			{
				addjoinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Mirrors MatchSegmentToFrame, but routes the segment contents to BindQueryPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentToQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addjoinresult;
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				if ((addjoinresult = BindQueryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150097, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151551, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry step for closureid 1. With exactly one argument it binds m49716 to that argument
		/// through BindMatchedItem and passes the frame to ApplyMatchResult. A rejected filter
		/// therefore comes back here as theEmptyStream, the same signal as a wrong argument count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return ApplyMatchResult(BindMatchedItem(exp.car, newframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters the single-frame match. It runs RunFilterRule in env extended with that frame
		/// and returns the frame itself when the test answer is not FALSE. It returns
		/// theEmptyStream when the answer is FALSE or when the test gives no values. For example, a
		/// singleton answer FALSE drops the match and any other singleton keeps it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = null;
				result = RunFilterRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A single answer is tested directly, without building a mapped stream.
					if (result.isSingletonStream())
					{
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// Several answers are mapped one by one through call with label 0, which
						// turns each non-FALSE answer into matchresult and each FALSE into
						// theEmptyStream. The match frame therefore appears once per passing
						// answer.
						result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
					}
				}
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the procedure bound to z150271 to a one-item list holding the value of m49716,
		/// which BindMatchedItem placed in the frame this env was extended with.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFilterRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Binds m49716 to the raw argument on top of cframe. MatchHeadPattern passes an empty
		/// frame, so the result holds only this binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49716, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Applies the procedure bound to m50102 to the list (value of m49716, value of z151529).
		/// m49716 comes from the matched frame, and z151529 is looked up through the enclosing
		/// environments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondaryRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m50102).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons(env.lookupVariable(SymbolCatalog.z151529).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Entry step for closureid 0. It accepts exactly one argument but binds nothing, returning
		/// the empty PairFrame.nil so that apply can still tell success from theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return newframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Once the arity check has passed, closureid 0 ignores its argument and answers FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Handles the continuations this class gives to GenericInternalFunction. Label 0 comes
		/// from ApplyMatchResult, with the match frame in state[0]; label 1 comes from apply's
		/// closureid 1 branch, with globals in state[0]. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retObj = null;
			switch (label)
			{
				case 1:
					// Extends the closure's captured env with the head of the incoming frame and
					// stores it in InternalFunction.addjoinresult before running RunSecondaryRule
					// in it. That member is reached by type name, so it is shared, not local to
					// this call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					retObj = RunSecondaryRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					// Each filter answer other than FALSE keeps the match frame, and FALSE answers
					// contribute nothing.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						retObj = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			return retObj;
		}
		/// <summary>
		/// Selects which body apply runs (0 to 3); getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env goes to the ClosureAtom base; the globals argument is not kept, which is why
		/// getcopy can pass null.
		/// </summary>
		public QueryClosure7(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the body chosen by closureid. Each body's frame step returns theEmptyStream when
		/// the arguments do not fit, and the check after the switch then takes the result from exp.
		/// An unknown closureid leaves both locals null, so null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retObj = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addjoinresult = null;
			switch (closureid)
			{
				// closureid 3: one argument, then return the second item of the stored solution.
				case 3:
					addjoinresult = BuildUnaryFrame(args, env, globals);
					if (addjoinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retObj = RunAndResolveRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead()), globals);
					}
					break;
				// closureid 2: one argument, then return the first item of the stored solution.
				case 2:
					addjoinresult = BuildHeadFrame(args, env, globals);
					if (addjoinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retObj = RunAndResolveQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead()), globals);
					}
					break;
				// closureid 1: filter the argument, then call the secondary rule.
				case 1:
					addjoinresult = MatchHeadPattern(args, env, globals);
					if (addjoinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Unless exp is EndMarker, only the head of the filtered result is used,
						// so RunSecondaryRule runs once. With EndMarker, every frame in the stream
						// is mapped through call with label 1.
						if (exp != SymbolCatalog.EndMarker)
						{
							retObj = RunSecondaryRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead()), globals);
						}
						else
						{
							retObj = addjoinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				// closureid 0: one argument, answer FALSE.
				case 0:
					addjoinresult = BuildEmptyFrame(args, env, globals);
					if (addjoinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retObj = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead()), globals);
					}
					break;
			}
			// Reached when the argument count is wrong or, for closureid 1, when the filter
			// rejected the argument. EndMarker gives theEmptyStream, a SymbolAtom exp becomes the
			// result, and any other exp raises OutOfTheLanguageException.
			if (addjoinresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
				{
					retObj = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retObj = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retObj;
		}
		/// <summary>
		/// Builds a new closure with the same closureid over the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure7(closureid, env, null);
		}
	}
}
