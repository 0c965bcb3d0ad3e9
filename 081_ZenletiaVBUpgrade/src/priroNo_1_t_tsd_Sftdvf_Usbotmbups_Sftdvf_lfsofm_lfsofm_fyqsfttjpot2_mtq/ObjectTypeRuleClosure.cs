/*
 * Implements four list-rewriting rules as one closure type, and closureid picks which rule runs.
 * Three rules find an element in an argument list whose head is a keyword and splice its parts
 * into a call to the GetObjectType value. The fourth replaces a single argument whose TypeOf is
 * the JavaStringExpression or StringExpression symbol with a call to the String value. Matching is
 * lazy: each Match step returns a stream of binding frames, and alternatives are deferred in
 * GenericPromise or GenericInternalFunction objects that carry a numeric label and a state array.
 * Those objects come back through call, whose switch maps each label to the resuming method, so
 * the labels at each construction site must stay in step with its cases.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;

	/// <summary>
	/// The inherited env field is the environment that a match frame is adjoined to before rewrite
	/// values such as GetObjectType, Comment and Name are looked up.
	/// </summary>
	[System.Serializable] public class ObjectTypeRuleClosure : ClosureAtom {

		/// <summary>
		/// Starts from an empty frame; exp is passed twice so the S0 prefix segment starts at the
		/// head of the list.
		/// </summary>
		public Flowable MatchIdRule(Compound exp, Environment env, Globals globals) {
		    Frame bucketframe=PairFrame.nil;
		    return MatchIdSegment(exp, exp, bucketframe, env, globals);
		}

		/// <summary>
		/// Scans the list for the first element that matches, with iseg fixed at the list head.
		/// Example with (a (k b c) d): if nothing matches at a, exp moves to ((k b c) d) and S0
		/// spans (a); the match there then gives S1 = (b c) and S2 = (d). Later positions are
		/// produced only on demand, through the promise.
		/// </summary>
		public Flowable MatchIdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    Frame cframevar=cframe;
		    Flowable branch=null;
		    // The segment is bound before the loop and then moved with setEnd, so the S0 binding
		    // tracks the current candidate without rebuilding the frame.
		    SegmentAtom seg = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding(ReservedSymbols.S0Symbol,seg));
		    while (!(exp == Compound.nil)) {
		        branch=MatchIdItem(exp, cframe, env, globals);
		        if (!(branch == KStream.theEmptyStream)) {
		            // The promise captures the frame from before S0 was bound, because the resumed
		            // call through case 17 builds its own segment starting at exp.cdr.
		            return branch.interleave(new GenericPromise(this, 17, new object[] {exp, iseg, cframevar, env, globals}));
		        } else {
		            exp=exp.cdr;
		            seg.setEnd(exp);
		        }
		    }
		    // Reached only with exp empty, so this yields the empty stream: a list with no
		    // matching element gives no solutions.
		    return MatchIdItem(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches the front element as an Id expression; case 16 then binds S2 to the elements
		/// after it for every resulting frame.
		/// </summary>
		public Flowable MatchIdItem(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp == Compound.nil)) {
		        return MatchIdExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] {exp.cdr, env, globals}));
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchIdTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		    return BindIdTailSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The segment runs from exp to the end of the list, and the extended frame itself is
		/// returned as a one-solution result; iseg is not read.
		/// </summary>
		public Flowable BindIdTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    return cframe=cframe.addBinding(new Binding(ReservedSymbols.S2Symbol,new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Only what wfeCheckExpression hands back can match, and a null from it means no
		/// solutions; the cast relies on that helper returning a Compound or null.
		/// </summary>
		public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    exp = WfeHelper.wfeCheckExpression(exp);
		    if (!(exp == null)) {
		        return MatchIdHead((Compound) exp, cframe, env, globals);
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchIdHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp == Compound.nil)) {
		        // The head goes through MatchIdKeyword, and case 15 binds S1 to the arguments
		        // after the head for each frame produced.
		        return MatchIdKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] {exp.cdr, env, globals}));
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchIdRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		    return BindIdRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S1 to every element from exp onward, which here are the head's arguments.
		/// </summary>
		public Flowable BindIdRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    return cframe=cframe.addBinding(new Binding(ReservedSymbols.S1Symbol,new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchIdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    Frame cframevar=cframe;
		    Flowable branch=null;
		    branch=BindIdKeyword(exp, cframe, env, globals);
		    // Two alternatives for the same head: a frame binding IdKeyword to it now, then one
		    // binding PercentId to it, built lazily by case 14 from the original frame.
		    return branch.interleave(new GenericPromise(this, 14, new object[] {exp, cframevar, env, globals}));
		}

		public Flowable BindPercentId(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    cframe=cframe.addBinding(new Binding(ReservedSymbols.PercentIdSymbol,exp));
		    return cframe;
		}

		public Flowable BindIdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    cframe=cframe.addBinding(new Binding(ReservedSymbols.IdKeywordSymbol,exp));
		    return cframe;
		}

		/// <summary>
		/// Runs with a match frame adjoined. This first statement applies Name to the value of Gi
		/// and Comment to that, forcing all solutions so the call completes before the rewrite; its
		/// result is discarded.
		/// </summary>
		public Flowable RewriteIdRule(Environment env, Globals globals) {
		    env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol)
		    .apply(env.lookupVariable(ReservedSymbols.GiSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		    // Appends S0, S1 and S2, so the matched element's head is dropped: for (a (k b c) d),
		    // GetObjectType receives (a b c d).
		    return env.lookupVariable(ReservedSymbols.GetObjectTypeSymbol)
		    .apply(env.lookupVariable(ReservedSymbols.S0Symbol)
		    .crossAppend(env.lookupVariable(ReservedSymbols.S1Symbol)
		    .crossAppend(env.lookupVariable(ReservedSymbols.S2Symbol)
		    .crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Same shape as the Id rule, with Dot bindings and labels 9 to 13 instead of 14 to 18.
		/// </summary>
		public Flowable MatchDotRule(Compound exp, Environment env, Globals globals) {
		    Frame bucketframe=PairFrame.nil;
		    return MatchDotSegment(exp, exp, bucketframe, env, globals);
		}

		public Flowable MatchDotSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    Frame cframevar=cframe;
		    Flowable branch=null;
		    SegmentAtom seg = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding(ReservedSymbols.S0Symbol,seg));
		    while (!(exp == Compound.nil)) {
		        branch=MatchDotItem(exp, cframe, env, globals);
		        if (!(branch == KStream.theEmptyStream)) {
		            // Case 12 resumes the scan at the element after exp.
		            return branch.interleave(new GenericPromise(this, 12, new object[] {exp, iseg, cframevar, env, globals}));
		        } else {
		            exp=exp.cdr;
		            seg.setEnd(exp);
		        }
		    }
		    return MatchDotItem(exp,cframe,env,globals);
		}

		public Flowable MatchDotItem(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp == Compound.nil)) {
		        return MatchDotExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] {exp.cdr, env, globals}));
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchDotTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		    return BindDotTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindDotTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    return cframe=cframe.addBinding(new Binding(ReservedSymbols.S2Symbol,new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    exp = WfeHelper.wfeCheckExpression(exp);
		    if (!(exp == null)) {
		        return MatchDotHead((Compound) exp, cframe, env, globals);
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchDotHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp == Compound.nil)) {
		        return MatchDotKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchDotRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		    return BindDotRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindDotRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    return cframe=cframe.addBinding(new Binding(ReservedSymbols.S1Symbol,new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchDotKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    Frame cframevar=cframe;
		    Flowable branch=null;
		    branch=BindDot(exp, cframe, env, globals);
		    // Binds Dot to the head first, and PercentDot as a deferred second alternative through
		    // case 9.
		    return branch.interleave(new GenericPromise(this, 9, new object[] {exp, cframevar, env, globals}));
		}

		public Flowable BindPercentDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    cframe=cframe.addBinding(new Binding(ReservedSymbols.PercentDotSymbol,exp));
		    return cframe;
		}

		public Flowable BindDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    cframe=cframe.addBinding(new Binding(ReservedSymbols.DotSymbol,exp));
		    return cframe;
		}

		/// <summary>
		/// Same as RewriteIdRule except that Gd is named before S0, S1 and S2 are spliced into
		/// GetObjectType's arguments.
		/// </summary>
		public Flowable RewriteDotRule(Environment env, Globals globals) {
		    env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol)
		    .apply(env.lookupVariable(ReservedSymbols.GdSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		    return env.lookupVariable(ReservedSymbols.GetObjectTypeSymbol)
		    .apply(env.lookupVariable(ReservedSymbols.S0Symbol)
		    .crossAppend(env.lookupVariable(ReservedSymbols.S1Symbol)
		    .crossAppend(env.lookupVariable(ReservedSymbols.S2Symbol)
		    .crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Same scan as the Id rule with labels 4 to 8; it differs in needing at least one argument
		/// after the head and in keeping only the first.
		/// </summary>
		public Flowable MatchValInArrayRule(Compound exp, Environment env, Globals globals) {
		    Frame bucketframe=PairFrame.nil;
		    return MatchValInArraySegment(exp, exp, bucketframe, env, globals);
		}

		public Flowable MatchValInArraySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    Frame cframevar=cframe;
		    Flowable branch=null;
		    SegmentAtom seg = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding(ReservedSymbols.S0Symbol,seg));
		    while (!(exp == Compound.nil)) {
		        branch=MatchValInArrayItem(exp, cframe, env, globals);
		        if (!(branch == KStream.theEmptyStream)) {
		            return branch.interleave(new GenericPromise(this, 7, new object[] {exp, iseg, cframevar, env, globals}));
		        } else {
		            exp=exp.cdr;
		            seg.setEnd(exp);
		        }
		    }
		    return MatchValInArrayItem(exp,cframe,env,globals);
		}

		public Flowable MatchValInArrayItem(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp == Compound.nil)) {
		        return MatchValInArrayExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchValInArrayTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		    return BindValInArrayTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindValInArrayTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    return cframe=cframe.addBinding(new Binding(ReservedSymbols.S2Symbol,new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchValInArrayExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    exp = WfeHelper.wfeCheckExpression(exp);
		    if (!(exp == null)) {
		        return MatchValInArrayHead((Compound) exp, cframe, env, globals);
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchValInArrayHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp == Compound.nil)) {
		        // Case 5 goes to MatchValInArrayArgument rather than to a plain rest binding.
		        return MatchValInArrayKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// An empty argument list gives no solution; otherwise X is bound to the first argument and
		/// S1 to the ones after it.
		/// </summary>
		public Flowable MatchValInArrayArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp == Compound.nil)) {
		        cframe=cframe.addBinding(new Binding(ReservedSymbols.XSymbol,exp.car));
		        exp=exp.cdr;
		    } else {
		        return KStream.theEmptyStream;
		    }
		    return BindValInArrayRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindValInArrayRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    return cframe=cframe.addBinding(new Binding(ReservedSymbols.S1Symbol,new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchValInArrayKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    Frame cframevar=cframe;
		    Flowable branch=null;
		    branch=BindValInArrayKey(exp, cframe, env, globals);
		    // Binds ValInArrayKey first, then ValInArray lazily through case 4.
		    return branch.interleave(new GenericPromise(this, 4, new object[] {exp, cframevar, env, globals}));
		}

		public Flowable BindValInArray(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    cframe=cframe.addBinding(new Binding(ReservedSymbols.ValInArraySymbol,exp));
		    return cframe;
		}

		public Flowable BindValInArrayKey(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    cframe=cframe.addBinding(new Binding(ReservedSymbols.ValInArrayKeySymbol,exp));
		    return cframe;
		}

		public Flowable RewriteValInArrayRule(Environment env, Globals globals) {
		    env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol)
		    .apply(env.lookupVariable(ReservedSymbols.GvSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		    // Only X survives from the matched element: S0, then X consed onto S2. For (a (k x y)
		    // d), GetObjectType receives (a x d), and y, held in S1, is dropped.
		    return env.lookupVariable(ReservedSymbols.GetObjectTypeSymbol)
		    .apply(env.lookupVariable(ReservedSymbols.S0Symbol)
		    .crossAppend(env.lookupVariable(ReservedSymbols.XSymbol)
		    .crossCons(env.lookupVariable(ReservedSymbols.S2Symbol)
		    .crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// No scan here: the argument list must hold exactly one element, bound to X, which must
		/// then pass the string-type test.
		/// </summary>
		public Flowable MatchStringTypeRule(Compound exp, Environment env, Globals globals) {
		    Frame bucketframe=PairFrame.nil;
		    // Rejects an empty list as well as any list of two or more elements.
		    if (exp == Compound.nil || !(exp.cdr == Compound.nil)) {
		        return KStream.theEmptyStream;
		    }
		    return CheckStringTypeCondition(BindStringTypeArgument(exp.car, bucketframe, env, globals), env, globals);
		}

		/// <summary>
		/// Filters the match frame by the condition evaluated with that frame adjoined. A one-value
		/// result is checked directly, where FALSE drops the match and anything else keeps the
		/// frame; a multi-valued result is filtered per value by case 2.
		/// </summary>
		public Flowable CheckStringTypeCondition(Flowable matchresult, Environment env, Globals globals) {
		    if (matchresult == KStream.theEmptyStream) {
		        return KStream.theEmptyStream;
		    }
		    Flowable eq=null;
		    eq = EvaluateStringTypeCondition(env.adjoin((Frame) matchresult), globals);
		    if (eq == KStream.theEmptyStream) {
		        return KStream.theEmptyStream;
		    }
		    if (eq.isSingletonStream()) {
		        if (eq == Globals.FALSE) {
		            return KStream.theEmptyStream;
		        } else {
		            eq = matchresult;
		        }
		    } else {
		        eq = eq.flatmap(new GenericInternalFunction(this, 2, new object[] {matchresult}));
		    }
		    return eq;
		}

		/// <summary>
		/// Yields FALSE unless the TypedPredicate value holds for X. Otherwise TypeOf X is compared
		/// with JavaStringExpression, and case 1 falls back to comparing it with StringExpression,
		/// so either type passes.
		/// </summary>
		public Flowable EvaluateStringTypeCondition(Environment env, Globals globals) {
		    Flowable smatch=null;
		    // Only the head of the predicate's result stream is tested.
		    if (env.lookupVariable(ReservedSymbols.TypedPredicateSymbol).apply(
		    env.lookupVariable(ReservedSymbols.XSymbol)
		    .crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) {
		        smatch=env.lookupVariable(ReservedSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeOfSymbol)
		        .apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil), null, globals)
		        .crossCons((ReservedSymbols.JavaStringExpressionSymbol).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {env, globals}));
		    } else {
		        smatch=Globals.FALSE;
		    }
		    return smatch;
		}

		public Flowable BindStringTypeArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    cframe=cframe.addBinding(new Binding(ReservedSymbols.XSymbol,exp));
		    return cframe;
		}

		/// <summary>
		/// A non-FALSE result of the JavaStringExpression comparison is returned as is; a FALSE one
		/// starts the StringExpression comparison, whose results go through case 0.
		/// </summary>
		public Flowable CheckJavaStringResult(Sexp arg, Environment env, Globals globals) {
		    if (arg.symbolicP()) {
		        // A result that is still symbolic cannot decide the condition, so matching stops
		        // with an exception rather than counting it as true or false.
		        throw new UnknownErrorException("Condition not reducible to constant");
		    }
		    if (arg == Globals.FALSE) {
		        return env.lookupVariable(ReservedSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeOfSymbol)
		        .apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil), null, globals)
		        .crossCons((ReservedSymbols.StringExpressionSymbol).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {env, globals}));
		    } else {
		        return arg;
		    }
		}

		/// <summary>
		/// Last step of the chain: any non-symbolic result is passed on unchanged, and a symbolic
		/// one raises the same exception.
		/// </summary>
		public Flowable CheckStringExpressionResult(Sexp arg, Environment env, Globals globals) {
		    if (arg.symbolicP()) {
		        throw new UnknownErrorException("Condition not reducible to constant");
		    }
		    if (arg == Globals.FALSE) {
		        return Globals.FALSE;
		    }
		    return arg;
		}

		/// <summary>
		/// Names Gs through Comment like the other rewrites, then replaces the argument with String
		/// applied to no arguments; X is not used.
		/// </summary>
		public Flowable RewriteStringTypeRule(Environment env, Globals globals) {
		    env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol)
		    .apply(env.lookupVariable(ReservedSymbols.GsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		    return env.lookupVariable(ReservedSymbols.StringSymbol).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Resumes deferred work. state holds the values captured when the label was stored, and
		/// arg is the value being passed on, either a match frame or a predicate result.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
		    Flowable res = null;
		    switch (label) {
		    // Rewrite labels 18, 13, 8 and 3 adjoin the frame at the head of arg to env and run
		    // their rule's rewrite; the environment passes through the shared
		    // InternalFunction.addjoinresult field.
		    case 18:
		        InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
		        res = RewriteIdRule(InternalFunction.addjoinresult, (Globals) state[0]);
		        break;
		    // Resumes the segment scan one element after the position saved in state[0].
		    case 17:
		        res = MatchIdSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
		        break;
		    // Labels 16, 11 and 6 receive the frame from an element match and bind S2 to the
		    // elements after it.
		    case 16:
		        res = MatchIdTail((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		        break;
		    // Labels 15 and 10 bind S1 after a head keyword, while label 5 binds X and S1.
		    case 15:
		        res = MatchIdRest((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		        break;
		    // Labels 14, 9 and 4 produce the second head binding from the frame saved before the
		    // first one.
		    case 14:
		        res = BindPercentId((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
		        break;
		    case 13:
		        InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
		        res = RewriteDotRule(InternalFunction.addjoinresult, (Globals) state[0]);
		        break;
		    case 12:
		        res = MatchDotSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
		        break;
		    case 11:
		        res = MatchDotTail((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		        break;
		    case 10:
		        res = MatchDotRest((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		        break;
		    case 9:
		        res = BindPercentDot((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
		        break;
		    case 8:
		        InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
		        res = RewriteValInArrayRule(InternalFunction.addjoinresult, (Globals) state[0]);
		        break;
		    case 7:
		        res = MatchValInArraySegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
		        break;
		    case 6:
		        res = MatchValInArrayTail((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		        break;
		    case 5:
		        res = MatchValInArrayArgument((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
		        break;
		    case 4:
		        res = BindValInArray((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
		        break;
		    case 3:
		        InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
		        res = RewriteStringTypeRule(InternalFunction.addjoinresult, (Globals) state[0]);
		        break;
		    // state[0] is the match frame: it is kept for a non-FALSE value and dropped for FALSE.
		    case 2:
		        if (!(arg == Globals.FALSE)) {
		            res = (Flowable) state[0];
		        } else {
		            return KStream.theEmptyStream;
		        }
		        break;
		    // Labels 1 and 0 chain the two type comparisons of the string-type condition.
		    case 1:
		        res = CheckJavaStringResult(arg, (Environment) state[0], (Globals) state[1]);
		        break;
		    case 0:
		        res = CheckStringExpressionResult(arg, (Environment) state[0], (Globals) state[1]);
		        break;
		    }
		    return res;
		}

		/// <summary>
		/// Selects the rule: 3 Id, 2 Dot, 1 ValInArray, 0 StringType. Any other value leaves both
		/// locals in apply null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public ObjectTypeRuleClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// When exp is CallXOperator every match is rewritten lazily through the rule's rewrite
		/// label; otherwise only the first frame in the match stream is rewritten, eagerly.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,  Globals globals) {
		    Flowable repl = null;
		    Flowable res = null;
		    switch (closureid) {
		    case 3:
		        res = MatchIdRule(args, env, globals);
		        if (!(res == KStream.theEmptyStream)) {
		            if (!(exp == ReservedSymbols.CallXOperatorSymbol)) {
		                repl = RewriteIdRule(env.adjoin((Frame)(object) res.getHead()), globals);
		            } else {
		                repl = res.flatmap(new GenericInternalFunction(this, 18, new object[] {globals}));
		            }
		        }
		        break;
		    case 2:
		        res = MatchDotRule(args, env, globals);
		        if (!(res == KStream.theEmptyStream)) {
		            if (!(exp == ReservedSymbols.CallXOperatorSymbol)) {
		                repl = RewriteDotRule(env.adjoin((Frame)(object) res.getHead()), globals);
		            } else {
		                repl = res.flatmap(new GenericInternalFunction(this, 13, new object[] {globals}));
		            }
		        }
		        break;
		    case 1:
		        res = MatchValInArrayRule(args, env, globals);
		        if (!(res == KStream.theEmptyStream)) {
		            if (!(exp == ReservedSymbols.CallXOperatorSymbol)) {
		                repl = RewriteValInArrayRule(env.adjoin((Frame)(object) res.getHead()), globals);
		            } else {
		                repl = res.flatmap(new GenericInternalFunction(this, 8, new object[] {globals}));
		            }
		        }
		        break;
		    case 0:
		        res = MatchStringTypeRule(args, env, globals);
		        if (!(res == KStream.theEmptyStream)) {
		            if (!(exp == ReservedSymbols.CallXOperatorSymbol)) {
		                repl = RewriteStringTypeRule(env.adjoin((Frame)(object) res.getHead()), globals);
		            } else {
		                repl = res.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
		            }
		        }
		        break;
		    }
		    // No match: the CallXOperator form yields no solutions, a symbol given as exp comes
		    // back unchanged, and any other exp raises OutOfTheLanguageException.
		    if (res == KStream.theEmptyStream) {
		        if (exp == ReservedSymbols.CallXOperatorSymbol) {
		            repl = KStream.theEmptyStream;
		        } else if (exp is SymbolAtom) {
		            repl = exp;
		        } else {
		            throw new OutOfTheLanguageException(exp);
		        }
		    }
		    return repl;
		}

		/// <summary>
		/// Copies closureid so the copy runs the same rule against the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
		    return new ObjectTypeRuleClosure(closureid, env, null);
		}
	}
}
