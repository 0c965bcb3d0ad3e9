/*
 * Runs pattern-matching and rewriting steps over Kablok s-expressions using streams of binding
 * frames. Each matcher extends a frame with bindings for the parts it recognises and returns that
 * frame, or the empty stream when it fails. RubyObject terms are split into ObjectType, ObjectName
 * and a trailing segment (Rest or ObjectElements). The element and injection scanners walk a list
 * one position at a time, bind the skipped prefix to S1, try a disjunction at each position and
 * interleave the first hits with a promise that captures the scan state. Builders such as
 * AddInjectedDimList, ComponentHasInjectionsTest and BuildUserControl read those bindings back
 * from the environment by symbol and apply functions looked up the same way, so the matchers must
 * have bound ComponentName, ObjectType, ObjectName, ObjectElements, S1 and S2 first.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq{
	#region Type Definition
	public partial class MatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region Methods
		/// <summary>
		/// Matches the head of X against a RubyObject pattern, starting from an empty frame. On a
		/// match it appends one DimList, built from WithEvents(), Public() and
		/// Dimension(ObjectType, ObjectName), to the InjectedObjects list and stores that list
		/// again as a Segment. Returns Compound.nil when the head is not a RubyObject with at least
		/// two arguments.
		/// </summary>
		public  Flowable AddInjectedDimList(Environment env,Globals globals)
		{
		    Sexp bindings = env.lookupVariable(SymbolTableAtoms.SymbolX).getHead();
		    Flowable matchresult = null;
		    Frame cframe = PairFrame.nil;
		    matchresult = this.MatchRubyObject(bindings, cframe, env, globals);
		    if (matchresult != KStream.theEmptyStream)
		    {
		        // The rebinding is required because the ObjectType and ObjectName lookups below
		        // resolve against this adjoined frame, not against the caller's environment.
		        env=env.adjoin((Frame) matchresult.getHead());
		        // crossAppend splices in the existing InjectedObjects elements, and the
		        // one-element list after them adds the new DimList; the caller receives whatever
		        // setVariable returns.
		        return env.setVariable(SymbolTableAtoms.SymbolInjectedObjects,env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply(env.lookupVariable(SymbolTableAtoms.SymbolInjectedObjects).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolDimList).apply(env.lookupVariable(SymbolTableAtoms.SymbolWithEvents).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolPublic).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolDimension).apply(env.lookupVariable(SymbolTableAtoms.SymbolObjectType).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
		    }
		    else
		    {
		        return Compound.nil;
		    }
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp carries the RubyObject functor, and in
		/// that case the match fails with the empty stream.
		/// </summary>
		public  Flowable MatchRubyObject(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		    exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTableAtoms.SymbolRubyObject);
		    if (exp != null)
		    {
		        return this.MatchRubyObjectArguments(((Compound) exp).cdr, cframe, env,globals);
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Needs at least two arguments: the first binds to ObjectType, the second to ObjectName,
		/// and whatever follows, even nothing, goes to Rest. For (RubyObject T N a b) the frame
		/// gains ObjectType=T, ObjectName=N and Rest=(a b). For (RubyObject T) the result is the
		/// empty stream.
		/// </summary>
		public  Flowable MatchRubyObjectArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    bool repeat = exp == Compound.nil;
		    if (!repeat)
		    {
		        cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolObjectType, (Flowable) exp.car));
		        exp=exp.cdr;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		    repeat = exp == Compound.nil;
		    if (!repeat)
		    {
		        cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolObjectName, (Flowable) exp.car));
		        exp=exp.cdr;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		    return (Flowable)BindRest(exp, exp, cframe,env,globals);
		}
		public  Flowable BindRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // Rest spans from exp to the end of the list, and the extended frame itself is
		    // returned as the match result.
		    return cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolRest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Binds the first clause to ComponentName in a fresh empty frame and keeps it only if the
		/// component has injections. Each surviving frame then goes to internal function 12
		/// together with the remaining clauses. An empty clause list yields no matches.
		/// </summary>
		public  Flowable MatchElementClauses(Compound exp,Environment env,Globals globals)
		{
		    Frame gcframe = PairFrame.nil;
		    if (exp != Compound.nil)
		    {
		        Flowable matchresult = FilterComponentsWithInjections(BindComponentName(exp.car, gcframe, env, globals), env, globals);
		        return matchresult.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		public  Flowable MatchElementSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    return ScanElementSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries the disjunction at each position of exp, with S1 bound to the prefix from iseg up
		/// to the current position. For example, with iseg=(a b c), S1 is empty at a. If nothing
		/// matches there, exp moves to (b c) and S1 covers (a).
		/// </summary>
		public  Flowable ScanElementSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    Frame lcframe = cframe;
		    Flowable matched = null;
		    SegmentAtom segment = new SegmentAtom(iseg, exp);
		    // lcframe keeps the frame from before this binding, so the promise receives a frame
		    // without S1.
		    cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolS1, (Flowable) segment));
		    while (exp != Compound.nil)
		    {
		        matched=MatchElementDisjunction(exp, cframe, env, globals);
		        if (matched != KStream.theEmptyStream)
		        {
		            // Stops at the first position that has matches. Those matches are interleaved
		            // with a promise built from the current position, the segment start and the
		            // frame without S1.
		            return matched.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, lcframe, env, globals }));
		        }
		        exp=exp.cdr;
		        // setEnd is called on the same SegmentAtom instance that was given to the S1
		        // binding, so the prefix grows by one element for each failed position.
		        segment.setEnd(exp);
		    }
		    // This is reached only when exp is nil, and for nil the disjunction returns the empty
		    // stream.
		    return MatchElementDisjunction(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first element against the element pattern. Every resulting frame then passes
		/// through internal function 9, and then through internal function 10 with the rest of the
		/// list.
		/// </summary>
		public  Flowable MatchElementDisjunction(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp != Compound.nil)
		    {
		        Flowable matches = MatchElementPattern(exp.car, cframe, env, globals);
		        Flowable filtered = matches.flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }));
		        return filtered.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		public  Flowable MatchTailSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public  Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    // S2 spans everything from exp to the end of the list, and the extended frame is the
		    // result.
		    return cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolS2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Returns TRUE when FindVbUserObjectInjections, given the component's complete name,
		/// ObjectName and ObjectElements, yields a non-empty segment. Any EmptySegmentP answer
		/// other than FALSE counts as empty and gives FALSE.
		/// </summary>
		public  Flowable InjectionsFoundTest(Environment env,Globals globals)
		{
		    Flowable result;
		    Flowable injections = env.lookupVariable(SymbolTableAtoms.SymbolFindVbUserObjectInjections).apply(env.lookupVariable(SymbolTableAtoms.SymbolGetComponentCompleteName).apply(env.lookupVariable(SymbolTableAtoms.SymbolComponentName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectElements).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		    if (env.lookupVariable(SymbolTableAtoms.SymbolEmptySegmentP).apply(injections.crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
		    {
		        result = Globals.FALSE;
		    }
		    else
		    {
		        result = Globals.TRUE;
		    }
		    return result;
		}
		public  Flowable MatchElementPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		    return MatchRubyObjectElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the term the same way as MatchRubyObject, but the arguments after type and name
		/// are bound to ObjectElements instead of Rest.
		/// </summary>
		public  Flowable MatchRubyObjectElements(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		    exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTableAtoms.SymbolRubyObject);
		    if (exp != null)
		    {
		        return this.MatchRubyObjectElementArguments(((Compound) exp).cdr, cframe, env,globals);
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Fails with the empty stream when fewer than two arguments follow the functor.
		/// </summary>
		public  Flowable MatchRubyObjectElementArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    bool repeat = exp == Compound.nil;
		    if (!repeat)
		    {
		        cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolObjectType, (Flowable) exp.car));
		        exp=exp.cdr;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		    repeat = exp == Compound.nil;
		    if (!repeat)
		    {
		        cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolObjectName, (Flowable) exp.car));
		        exp=exp.cdr;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		    return BindObjectElements(exp, exp, cframe, env, globals);
		}
		public  Flowable BindObjectElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    return cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolObjectElements, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Runs ComponentHasInjectionsTest in env extended with the candidate frame. A singleton
		/// FALSE drops the frame, and any other singleton keeps it unchanged. A longer result
		/// stream goes to internal function 7 with the frame captured. An empty input or an empty
		/// test result gives the empty stream.
		/// </summary>
		public  Flowable FilterComponentsWithInjections(Flowable matchresult,Environment env,Globals globals)
		{
		    if (matchresult == KStream.theEmptyStream)
		    {
		        return KStream.theEmptyStream;
		    }
		    Flowable result = ComponentHasInjectionsTest(env.adjoin((Frame) matchresult), globals);
		    if (result != KStream.theEmptyStream)
		    {
		        if (result.isSingletonStream())
		        {
		            // This is a reference comparison against Globals.FALSE, the same object the
		            // test returns.
		            if (result == Globals.FALSE)
		            {
		                result = KStream.theEmptyStream;
		            }
		            else
		            {
		                result = matchresult;
		            }
		        }
		        else
		        {
		            result = result.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
		        }
		    }
		    return result;
		}
		/// <summary>
		/// Looks up GetVbUserObjectInjections for the component's complete name and returns TRUE
		/// unless NullP reports that result as null.
		/// </summary>
		public  Flowable ComponentHasInjectionsTest(Environment env,Globals globals)
		{
		    Flowable result;
		    Flowable injections = env.lookupVariable(SymbolTableAtoms.SymbolGetVbUserObjectInjections).apply(env.lookupVariable(SymbolTableAtoms.SymbolGetComponentCompleteName).apply(env.lookupVariable(SymbolTableAtoms.SymbolComponentName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		    if (env.lookupVariable(SymbolTableAtoms.SymbolNullP).apply(injections.crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
		    {
		        result = Globals.FALSE;
		    }
		    else
		    {
		        result = Globals.TRUE;
		    }
		    return result;
		}
		/// <summary>
		/// Returns the extended frame as a Flowable so it can feed FilterComponentsWithInjections
		/// directly.
		/// </summary>
		public  Flowable BindComponentName(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		    cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolComponentName, (Flowable) exp));
		    return cframe;
		}
		/// <summary>
		/// Rebuilds the matched component from the bindings. The injections found for its complete
		/// name, ObjectName and ObjectElements are merged into ObjectElements, and a new RubyObject
		/// is built from ObjectType, ObjectName and the merged elements. VbObjectUserControl then
		/// receives ComponentName, the S1 elements, the new object and the S2 elements. For
		/// example, with S1=(p q) and S2=(r), the arguments become ComponentName p q
		/// RubyObject(...) r.
		/// </summary>
		public  Flowable BuildUserControl(Environment env,Globals globals)
		{
		    Flowable completeName = env.lookupVariable(SymbolTableAtoms.SymbolGetComponentCompleteName).apply(env.lookupVariable(SymbolTableAtoms.SymbolComponentName).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		    Flowable injections = env.lookupVariable(SymbolTableAtoms.SymbolFindVbUserObjectInjections).apply(completeName.crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectElements).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		    Flowable mergedElements = env.lookupVariable(SymbolTableAtoms.SymbolMergeVbObjects).apply(env.lookupVariable(SymbolTableAtoms.SymbolObjectElements).crossCons(injections.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		    // crossAppend onto nil splices the merged elements in as separate arguments instead of
		    // passing them as one list.
		    Flowable rubyObject = env.lookupVariable(SymbolTableAtoms.SymbolRubyObject).apply(env.lookupVariable(SymbolTableAtoms.SymbolObjectType).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons(mergedElements.crossAppend((Flowable) Compound.nil))), (Flowable) null, globals);
		    return env.lookupVariable(SymbolTableAtoms.SymbolVbObjectUserControl).apply(env.lookupVariable(SymbolTableAtoms.SymbolComponentName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolS1).crossAppend(rubyObject.crossCons(env.lookupVariable(SymbolTableAtoms.SymbolS2).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals);
		}
		/// <summary>
		/// Follows the same shape as MatchElementClauses. The first clause goes through m205220
		/// with a fresh frame and then through m205222, and each result continues in internal
		/// function 5 with the remaining clauses.
		/// </summary>
		public  Flowable MatchInjectionClauses(Compound exp,Environment env,Globals globals)
		{
		    Frame gcframe = PairFrame.nil;
		    if (exp != Compound.nil)
		    {
		        Flowable matchresult = m205222(m205220(exp.car, gcframe, env, globals), env, globals);
		        return matchresult.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		public  Flowable MatchInjectionSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    return ScanInjectionSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same prefix scan as ScanElementSegment, but with MatchInjectionDisjunction and
		/// promise 4.
		/// </summary>
		public  Flowable ScanInjectionSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		    Frame lcframe = cframe;
		    Flowable matched = null;
		    SegmentAtom segment = new SegmentAtom(iseg, exp);
		    cframe=cframe.addBinding(new Binding(SymbolTableAtoms.SymbolS1, (Flowable) segment));
		    while (exp != Compound.nil)
		    {
		        matched=MatchInjectionDisjunction(exp, cframe, env, globals);
		        if (matched != KStream.theEmptyStream)
		        {
		            return matched.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, lcframe, env, globals }));
		        }
		        exp=exp.cdr;
		        segment.setEnd(exp);
		    }
		    return MatchInjectionDisjunction(exp, cframe, env, globals);
		}
		/// <summary>
		/// The first element is matched by m205230. The resulting frames then pass through internal
		/// functions 2 and 3, and function 3 also receives the remaining list.
		/// </summary>
		public  Flowable MatchInjectionDisjunction(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    if (exp != Compound.nil)
		    {
		        Flowable matches = m205230(exp.car, cframe, env, globals);
		        Flowable filtered = matches.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
		        return filtered.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Passes exp both as the list to scan and as the segment start, like the other tail
		/// matchers.
		/// </summary>
		public  Flowable MatchOtherTailSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		    return z1205233(exp, exp, cframe, env, globals);
		}
		#endregion
	}
	#endregion
}
