/*
 * Matches s-expression forms and builds calls on values looked up in the environment, treating a
 * returned Frame as success and KStream.theEmptyStream as failure. Form checkers test the head
 * functor with WfeHelper.wfeFunctorCheckExpression and then hand the cdr to a list walker. The
 * list walkers evaluate the car and flatmap the remaining elements into a GenericInternalFunction
 * selected by index 4, 3, 2 or 1. DefineRuleVariable, ResolveRuleBody and ApplyRuleSteps run as
 * one chain. They pass state through environment variables: z152251 holds a segment, and its three
 * parts are bound by name before the final call is built.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class ConditionalClosure : ClosureAtom{
		/// <summary>
		/// Only a form whose functor is m50608 reaches EvaluateGoalSequence; any other form yields
		/// the empty stream.
		/// </summary>
		public Flowable EvaluateConjunction(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) != null){return EvaluateGoalSequence(((Compound)exp).cdr, cframe, env, globals);}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// An empty list yields no frames. Otherwise each frame produced for the first element is
		/// passed, with the remaining elements, env and globals, to internal function 4.
		/// </summary>
		public Flowable EvaluateGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals){if(exp != Compound.nil){return EvaluateFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// Passes the same list as both arguments to AddSegmentBinding.
		/// </summary>
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals){return AddSegmentBinding(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Returns a new frame in which m51810 holds the whole list as a SegmentAtom with an empty
		/// tail.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));}
		/// <summary>
		/// Accepts only an m52076 form, and then only when it has no arguments, as MatchEndOfList
		/// checks.
		/// </summary>
		public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) != null){return MatchEndOfList(((Compound)exp).cdr, cframe, env, globals);}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// Succeeds with the unchanged frame only for an empty argument list.
		/// </summary>
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals){if(exp == Compound.nil){return cframe;}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// The three-element list is built once and cached in Keywords.m52252. forceAllSolutions
		/// runs the definition of z152251 before ResolveRuleBody reads it.
		/// </summary>
		public Flowable DefineRuleVariable(Environment env, Globals globals){Compound triplePattern = Keywords.m52252 ?? (Keywords.m52252 = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil))));((Sexp)env.defineVariable(SymbolCatalog.z152251, env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(triplePattern, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil))), null, globals))).forceAllSolutions();return ResolveRuleBody(env, globals);}
		/// <summary>
		/// Reads the first solution stored in z152251 and splits it into three bindings. If it is
		/// not a three-element segment, the method throws instead of returning an empty stream. The
		/// bindings are adjoined to env so that ApplyRuleSteps can look them up.
		/// </summary>
		public Flowable ResolveRuleBody(Environment env, Globals globals){Sexp head = env.lookupVariable(SymbolCatalog.z152251).getHead();Flowable vectorResult=null;if ((vectorResult=ExtendFrameFromSegment(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream){env=env.adjoin((Frame)(object)vectorResult.getHead());return ApplyRuleSteps(env, globals);}else{throw new OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// z152231 is first replaced by m52226 applied to its old value, and the result is forced.
		/// The final call then passes four arguments to z152261: an m49928/m49916 pair under
		/// z149927, z150237 with z152255, the updated z152231, and an m49966/m52256 pair under
		/// z149937. The argument lists are cached in Keywords on first use.
		/// </summary>
		public Flowable ApplyRuleSteps(Environment env, Globals globals){env.setVariable(SymbolCatalog.z152231, env.lookupVariable(SymbolCatalog.m52226).apply(env.lookupVariable(SymbolCatalog.z152231).crossCons(Compound.nil), null, globals)).forceAllSolutions();Compound headerArgs = Keywords.z152263 ?? (Keywords.z152263 = new Compound(Keywords.m52262, Compound.nil));Compound firstStepArgs = Keywords.z152217 ?? (Keywords.z152217 = new Compound(Keywords.z152103, Compound.nil));Compound secondStepArgs = Keywords.z152265 ?? (Keywords.z152265 = new Compound(Keywords.m52264, Compound.nil));return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(headerArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152231).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49966).apply(env.lookupVariable(SymbolCatalog.z149749).apply(firstStepArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149749).apply(secondStepArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52256).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);}
		/// <summary>
		/// Fails with the empty stream unless expr is a SegmentAtom whose value has exactly three
		/// elements.
		/// </summary>
		public Flowable ExtendFrameFromSegment(Sexp expr, Frame cframe, Environment env, Globals globals){Flowable vectorResult;if(expr is SegmentAtom){if((vectorResult=BindTripleArguments(((SegmentAtom)expr).segmentValue(), cframe, env, globals)) != KStream.theEmptyStream){cframe=(Frame)vectorResult;}else{return KStream.theEmptyStream;}}else{return KStream.theEmptyStream;}return cframe;}
		/// <summary>
		/// Binds the elements in order. For the list (a b c), z152255 is bound to a, z152231 to b
		/// and m52256 to c. Any other length yields the empty stream.
		/// </summary>
		public Flowable BindTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals){if(exp.Length() == 3){cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(SymbolCatalog.z152231, (Flowable)exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(SymbolCatalog.m52256, (Flowable)exp.car));exp = exp.cdr;return cframe;}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// Uses the same m50608 functor test as EvaluateConjunction, but continues through a
		/// different list walker.
		/// </summary>
		public Flowable EvaluateQuotedForm(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) != null){return EvaluateArgumentList(((Compound)exp).cdr, cframe, env, globals);}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// Behaves like EvaluateGoalSequence, except that each element must be an empty m52076 form
		/// and the rest of the list goes to internal function 3.
		/// </summary>
		public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals){if(exp != Compound.nil){return CheckTerminalGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// Same pattern, with the rest of the list going to internal function 2.
		/// </summary>
		public Flowable EvaluateSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals){if(exp != Compound.nil){return CheckTailTerminal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));}else{return KStream.theEmptyStream;}}
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals){return AddSegmentTailBinding(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Produces the same binding as AddSegmentBinding: m51810 is bound to the list as a
		/// segment.
		/// </summary>
		public Flowable AddSegmentTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));}
		/// <summary>
		/// Accepts only an m52076 form with no arguments.
		/// </summary>
		public Flowable CheckTailTerminal(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) != null){return MatchTailEnd(((Compound)exp).cdr, cframe, env, globals);}else{return KStream.theEmptyStream;}}
		public Flowable MatchTailEnd(Compound exp, Frame cframe, Environment env, Globals globals){if(exp == Compound.nil){return cframe;}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// Same check as CheckTailTerminal, used by EvaluateArgumentList.
		/// </summary>
		public Flowable CheckTerminalGoal(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) != null){return MatchEmptyList(((Compound)exp).cdr, cframe, env, globals);}else{return KStream.theEmptyStream;}}
		public Flowable MatchEmptyList(Compound exp, Frame cframe, Environment env, Globals globals){if(exp == Compound.nil){return cframe;}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// Succeeds only for a list of exactly one element, binding it to z152231 in a fresh frame.
		/// For example, (x) binds z152231 to x, while () or (x y) yield the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){Frame aresult=PairFrame.nil;if(!(exp == Compound.nil || exp.cdr != Compound.nil)){aresult=aresult.addBinding(new Binding(SymbolCatalog.z152231, (Flowable)exp.car));return aresult;}else{return KStream.theEmptyStream;}}
		/// <summary>
		/// Applies z152231 to the result of calling m52076 with no arguments and runs the outcome
		/// through internal function 1. Any first result other than Globals.FALSE returns the value
		/// of m52088. Otherwise it calls m52228 with a message built from the cached
		/// Keywords.z152229 argument and the value of z152231, plus m52232 called with no
		/// arguments.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals){if(env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152231).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this,1,new object[]{env,globals})).getHead()!=Globals.FALSE){return env.lookupVariable(SymbolCatalog.m52088);}else{Compound messageArgs = Keywords.m52230 ?? (Keywords.m52230 = new Compound(Keywords.z152229, Compound.nil));return env.lookupVariable(SymbolCatalog.m52228).apply(env.lookupVariable(SymbolCatalog.z149943).apply(env.lookupVariable(SymbolCatalog.m49916).apply(messageArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152231).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52232).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);}}
	}
}
