/*
 * Implements a closure whose apply picks one of four rewrite rules by closureid, matches the
 * argument list against that rule's pattern, and on a match evaluates the rule's template in the
 * closure environment extended with the bound frame. Matchers return one of three things: the
 * empty stream for failure, a single Frame, or a lazy stream of frames. Segment matches that can
 * succeed in several ways continue through flatmap and interleave callbacks, which re-enter the
 * class via call with labels 0 to 9. The template evaluators look up pattern variables and
 * function symbols by name in that environment and rebuild lists with crossCons and crossAppend.
 * When nothing matches, the value of exp decides whether apply returns the empty stream, returns
 * the symbol it was given, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq
{
	/// <summary>
	/// A rule-set closure: closureid picks which MatchRule/EvaluateRule pair apply runs, and
	/// getcopy carries that choice over to a closure on another environment.
	/// </summary>
	[System.Serializable]
	public class DefinitionStream : ClosureAtom
	{
		/// <summary>
		/// Selector read by apply. Values 0 to 3 each choose a rule. Any other value leaves matched
		/// null, so apply returns null without reaching the failure branch.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base ClosureAtom.
		/// </summary>
		public DefinitionStream (int cid, Environment env, Globals globals):base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Requires at least two arguments: the first is bound to z1165991, the second to m165992,
		/// and the remainder, possibly empty, becomes segment m165996. For args (a b c d) the frame
		/// holds a, b and the segment (c d); for (a) the result is the empty stream.
		/// </summary>
		public Flowable MatchRule3 (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				cframe = cframe.addBinding (new Binding (SymbolNames.z1165991, (Flowable) exp.car)); //       adding Binding
				exp = exp.cdr;
			}
			else {
					return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				cframe = cframe.addBinding (new Binding (SymbolNames.m165992, (Flowable) exp.car)); //       adding Binding
				exp = exp.cdr;
			}
			else {
					return KStream.theEmptyStream;
			}
			Compound iseg;
			iseg = exp;
			return BindRestSegment3 (exp, iseg, cframe, env, globals);
		}
		public Flowable BindRestSegment3 (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SegmentAtom(exp, nil) spans from exp to the end of the list, so it covers every
			// argument left after the first two.
			cframe = cframe.addBinding (new Binding (SymbolNames.m165996, (Flowable) new SegmentAtom (exp, Compound.nil))); //       adding Binding
			return cframe;
		}
		/// <summary>
		/// Both m165984 and m165948 are looked up twice against the same env, so outerFunction2 and
		/// innerFunction2 resolve to the same bindings as the first pair.
		/// </summary>
		public Flowable EvaluateRule3 (Environment env, Globals globals)
		{
			Flowable outerFunction = env.lookupVariable (SymbolNames.m165984);
			Flowable innerFunction = env.lookupVariable (SymbolNames.m165948);
			Compound firstArgs;
			// The one-element argument list is built on first use and then cached in a static
			// ConstantAtoms field, so every later evaluation, by any instance, reuses that
			// Compound.
			if (ConstantAtoms.m165986 != null)
				firstArgs = ConstantAtoms.m165986;
			else {
				firstArgs = new Compound (ConstantAtoms.z1165985, Compound.nil);
				ConstantAtoms.m165986 = firstArgs;
			}
			// Runs before the expression on the return line is built, so this is the first
			// application the template makes.
			Flowable firstResult = innerFunction.apply (firstArgs, null, globals);

			Flowable outerFunction2 = env.lookupVariable (SymbolNames.m165984);
			Flowable innerFunction2 = env.lookupVariable (SymbolNames.m165948);
			Compound secondArgs;
			if (ConstantAtoms.m165988 != null)
				secondArgs = ConstantAtoms.m165988;
			else {
				secondArgs = new Compound (ConstantAtoms.z1165987, Compound.nil);
				ConstantAtoms.m165988 = secondArgs;
			}
			// The outer call receives four arguments: firstResult; outerFunction2 applied to
			// (inner result, z1165989 applied to (m165990(), bound first argument)); z1165989
			// applied to (m165990(), bound second argument); and TRUE. C# evaluates arguments left
			// to right, so the nested applications run in that textual order and outerFunction
			// runs last. m165990 is applied to the empty list twice, as two separate calls.
			return outerFunction.apply (firstResult.crossCons (outerFunction2.apply (innerFunction2.apply (secondArgs, null, globals).crossCons (env.lookupVariable (SymbolNames.z1165989).apply (env.lookupVariable (SymbolNames.m165990).apply (Compound.nil, null, globals).crossCons (env.lookupVariable (SymbolNames.z1165991).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (SymbolNames.z1165989).apply (env.lookupVariable (SymbolNames.m165990).apply (Compound.nil, null, globals).crossCons (env.lookupVariable (SymbolNames.m165992).crossCons (Compound.nil)), null, globals).crossCons (((Sexp) Globals.TRUE).crossCons (Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to z1165977. Zero arguments, or two or more,
		/// give the empty stream.
		/// </summary>
		public Flowable MatchRule2 (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding (new Binding (SymbolNames.z1165977, (Flowable) exp.car)); //       adding Binding
			return cframe;
		}
		public Flowable EvaluateRule2 (Environment env, Globals globals)
		{
			// Applies m165894 to a one-element list holding the bound argument.
			return env.lookupVariable (SymbolNames.m165894).apply (env.lookupVariable (SymbolNames.z1165977).crossCons (Compound.nil), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument, which must be a compound headed by z1165901. Its arguments
		/// are then matched in this order: leading segment, declaration, typed run, inner call,
		/// trailing segment.
		/// </summary>
		public Flowable MatchRule1 (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			return MatchRule1Functor (exp.car, cframe, env, globals);
		}
		public Flowable MatchRule1Functor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields a non-null expression when the functor matches. The
			// code then treats that expression as a Compound and passes its cdr, the call's
			// arguments, onward.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolNames.z1165901)) != null) {
				return MatchRule1Arguments (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule1Arguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound iseg;
			iseg = exp;
			return MatchLeadingSegment (exp, iseg, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split point for the leading segment m165902, shortest first. The SegmentAtom
		/// is bound once and its end is moved with setEnd, so the binding always shows the prefix
		/// before the element being tried. At the first position where MatchSegmentElement
		/// succeeds, the loop stops and the remaining split points go into a promise (label 7).
		/// That promise restarts from exp.cdr on frame0, the frame without m165902, so the resumed
		/// search binds a fresh segment.
		/// </summary>
		public Flowable MatchLeadingSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame0 = cframe;
			Flowable stream = null;
			SegmentAtom segment;
			segment = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (SymbolNames.m165902, (Flowable) segment)); //       adding Binding
			// For arguments (x D y), the segment is () while x is tried, then (x) while D is
			// tried. If D matches, (x) stays fixed, and the promise later tries y with segment (x
			// D).
			while (exp != Compound.nil) {
				if ((stream = MatchSegmentElement (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return stream.interleave ((Forzable) new GenericPromise (this, 7, new object[]{exp, iseg, frame0, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd (exp);
			}
			// exp is nil here, and MatchSegmentElement returns the empty stream for nil, so an
			// exhausted scan fails.
			return MatchSegmentElement (exp, cframe, env, globals);
		}
		/// <summary>
		/// The element must be an m165904 declaration. Each frame it produces continues through
		/// label 6, which matches the elements after it as a typed segment.
		/// </summary>
		public Flowable MatchSegmentElement (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchDeclaration (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 6, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTypedSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound iseg;
			iseg = exp;
			return MatchTypedSegmentLoop (exp, iseg, cframe, env, globals);
		}
		/// <summary>
		/// Greedily extends segment z1165903 over leading elements that pass CheckElementType, then
		/// requires the first failing element to be the inner call. There is no backtracking: an
		/// element that passes the type test is never offered to MatchInnerCall. The type check
		/// receives frame0, which lacks the z1165903 binding, while MatchInnerCall receives cframe,
		/// which has it.
		/// </summary>
		public Flowable MatchTypedSegmentLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame frame0 = cframe;
			SegmentAtom segment;
			segment = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (SymbolNames.z1165903, (Flowable) segment)); //       adding Binding
			while (exp != Compound.nil) {
				if ((stream = CheckElementType (exp.car, frame0, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (stream.isSingletonStream ()) {
						frame0 = (Frame) stream.getHead ();
					} else {
						// A stream of several frames continues each frame through label 5. By then
						// exp already points past the accepted element, and the segment is rebuilt
						// from iseg.
						return stream.flatmap (new GenericInternalFunction (this, 5, new object[]{exp, iseg, env, globals}));
					}
				}
				else {
					return MatchInnerCall (exp, cframe, env, globals);
				}
				segment.setEnd (exp);
			}
			// If every element passes the type check, exp is nil here, and MatchInnerCall returns
			// the empty stream.
			return MatchInnerCall (exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the unchanged frame when AMHelper.isType accepts exp as type z1165943; it
		/// adds no bindings.
		/// </summary>
		public Flowable CheckElementType (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType (SymbolNames.z1165943, exp, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The element must be a z1165957 call. Every frame from its arguments goes through label
		/// 4, which binds the elements after the call as the trailing segment.
		/// </summary>
		public Flowable MatchInnerCall (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchInnerFunctor (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 4, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTrailingSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound iseg;
			iseg = exp;
			return BindTrailingSegmentFrom (exp, iseg, cframe, env, globals);
		}
		/// <summary>
		/// Binds z1165915 to everything from exp to the end, so this step succeeds even when
		/// nothing follows.
		/// </summary>
		public Flowable BindTrailingSegmentFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (SymbolNames.z1165915, (Flowable) new SegmentAtom (exp, Compound.nil))); //       adding Binding
			return cframe;
		}
		public Flowable MatchInnerFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolNames.z1165957)) != null) {
				return MatchInnerCallArguments (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The call's first argument must be an m165948 call naming the declared item. The
		/// remaining arguments continue through label 3 into MatchNestedCall.
		/// </summary>
		public Flowable MatchInnerCallArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchNameFunctor (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 3, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must remain after the name, and it must be an m165912 call.
		/// </summary>
		public Flowable MatchNestedCall (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			return MatchNestedFunctor (exp.car, cframe, env, globals);
		}
		public Flowable MatchNestedFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolNames.m165912)) != null) {
				return MatchNestedArguments (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The nested call's first argument must be an m165910 call carrying the declared value.
		/// Its other arguments become z1165913 through label 2.
		/// </summary>
		public Flowable MatchNestedArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchValueFunctor (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 2, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindNestedRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound iseg;
			iseg = exp;
			return BindNestedRestFrom (exp, iseg, cframe, env, globals);
		}
		/// <summary>
		/// The remaining arguments of the nested call may be empty; the segment is still bound.
		/// </summary>
		public Flowable BindNestedRestFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (SymbolNames.z1165913, (Flowable) new SegmentAtom (exp, Compound.nil))); //       adding Binding
			return cframe;
		}
		public Flowable MatchValueFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolNames.m165910)) != null) {
				return CheckValueMatches (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckValueMatches (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Compares with equalp against z1165911, which the declaration match bound earlier in
			// this frame. That is why the declaration must be matched before the inner call.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil) || !(cframe.getBinding(SymbolNames.z1165911).firstValue ()).equalp (exp.car)) {
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		public Flowable MatchNameFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolNames.m165948)) != null) {
				return CheckNameMatches (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNameMatches (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same single-argument equalp check, this time against the item name bound to
			// z1165909.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil) || !(cframe.getBinding(SymbolNames.z1165909).firstValue ()).equalp (exp.car)) {
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		/// <summary>
		/// A declaration is an m165904 call with exactly two arguments. The first, of any kind, is
		/// bound to z1165905; the second must be a SegmentAtom whose contents are searched for the
		/// item.
		/// </summary>
		public Flowable MatchDeclaration (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolNames.m165904)) != null) {
				return MatchDeclarationArguments (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDeclarationArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				cframe = cframe.addBinding (new Binding (SymbolNames.z1165905, (Flowable) exp.car)); //       adding Binding
				exp = exp.cdr;
			}
			else {
					return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				return MatchDeclarationSegment (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDeclarationSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom qualifies; a plain list here gives the empty stream. segmentValue
			// supplies the elements that the declaration loop scans.
			if (exp is SegmentAtom) {
				return MatchDeclarationBody (((SegmentAtom) exp).segmentValue (), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDeclarationBody (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound iseg;
			iseg = exp;
			return MatchDeclarationLoop (exp, iseg, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same split-point search as MatchLeadingSegment, over the segment's elements.
		/// z1165907 is the prefix before the chosen item, and the promise with label 1 resumes the
		/// search past the current element on frame0.
		/// </summary>
		public Flowable MatchDeclarationLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame frame0 = cframe;
			SegmentAtom segment;
			segment = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (SymbolNames.z1165907, (Flowable) segment)); //       adding Binding
			while (exp != Compound.nil) {
				if ((stream = MatchDeclarationItem (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return stream.interleave ((Forzable) new GenericPromise (this, 1, new object[]{exp, iseg, frame0, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd (exp);
			}
			return MatchDeclarationItem (exp, cframe, env, globals);
		}
		/// <summary>
		/// The element must be an m165908 item. The elements after it go through label 0 and are
		/// bound as m165914.
		/// </summary>
		public Flowable MatchDeclarationItem (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchItemFunctor (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 0, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindDeclarationRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound iseg;
			iseg = exp;
			return BindDeclarationRestFrom (exp, iseg, cframe, env, globals);
		}
		/// <summary>
		/// Binds m165914 to the items after the matched one inside the declaration segment,
		/// possibly none.
		/// </summary>
		public Flowable BindDeclarationRestFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (SymbolNames.m165914, (Flowable) new SegmentAtom (exp, Compound.nil))); //       adding Binding
			return cframe;
		}
		public Flowable MatchItemFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolNames.m165908)) != null) {
				return MatchItemArguments (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An item is an m165908 call with exactly two arguments: a name of any kind, bound to
		/// z1165909, and an m165910 call whose single argument becomes z1165911. For item (m165908
		/// n (m165910 v)), the frame gains n and v.
		/// </summary>
		public Flowable MatchItemArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				cframe = cframe.addBinding (new Binding (SymbolNames.z1165909, (Flowable) exp.car)); //       adding Binding
				exp = exp.cdr;
			}
			else {
					return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				return MatchItemValueFunctor (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchItemValueFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolNames.m165910)) != null) {
				return BindItemValue (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindItemValue (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding (new Binding (SymbolNames.z1165911, (Flowable) exp.car)); //       adding Binding
			return cframe;
		}
		/// <summary>
		/// Rebuilds the z1165901 call with the leading and typed segments spliced back in through
		/// crossAppend, followed by a new m165904 declaration and the trailing segment, and passes
		/// that call to m165894. The z1165957 call is dropped. Its nested m165912 call, rebuilt
		/// with a fresh m165910 of the declared value plus z1165913, becomes a third argument of
		/// the item. The declaration's second argument becomes an m165906 application over prefix,
		/// rewritten item and m165914.
		/// </summary>
		public Flowable EvaluateRule1 (Environment env, Globals globals)
		{
			return env.lookupVariable (SymbolNames.m165894).apply (env.lookupVariable (SymbolNames.z1165901).apply (env.lookupVariable (SymbolNames.m165902).crossAppend (env.lookupVariable (SymbolNames.z1165903).crossAppend (env.lookupVariable (SymbolNames.m165904).apply (env.lookupVariable (SymbolNames.z1165905).crossCons (env.lookupVariable (SymbolNames.m165906).apply (env.lookupVariable (SymbolNames.z1165907).crossAppend (env.lookupVariable (SymbolNames.m165908).apply (env.lookupVariable (SymbolNames.z1165909).crossCons (env.lookupVariable (SymbolNames.m165910).apply (env.lookupVariable (SymbolNames.z1165911).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (SymbolNames.m165912).apply (env.lookupVariable (SymbolNames.m165910).apply (env.lookupVariable (SymbolNames.z1165911).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (SymbolNames.z1165913).crossAppend (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals).crossCons (env.lookupVariable (SymbolNames.m165914).crossAppend (Compound.nil))), null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (SymbolNames.z1165915).crossAppend (Compound.nil)))), null, globals).crossCons (Compound.nil), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to z1165897.
		/// </summary>
		public Flowable MatchRule0 (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding (new Binding (SymbolNames.z1165897, (Flowable) exp.car)); //       adding Binding
			return cframe;
		}
		public Flowable EvaluateRule0 (Environment env, Globals globals)
		{
			// Returns the bound argument unchanged.
			return env.lookupVariable (SymbolNames.z1165897);
		}

		/// <summary>
		/// Runs the rule chosen by closureid. For rules 1 and 3, when exp is m165972, every matched
		/// frame is evaluated through flatmap labels 8 or 9, giving a stream of results. Otherwise
		/// only the first frame, taken with getHead, is evaluated. Rules 0 and 2 have no stream
		/// branch.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matched = null;
			switch (closureid) {
				case 3:
					if ((matched = this.MatchRule3(args, this.env, globals)) != KStream.theEmptyStream)
					{
						if(exp != SymbolNames.m165972)
						{
							result = EvaluateRule3(this.env.adjoin((Frame) matched.getHead()), globals);
						}
						else 
						{
							result = matched.flatmap(new GenericInternalFunction(this, 9, new object[]{globals}));
						}					
					}
					break;
				case 2:
					if ((matched = this.MatchRule2(args, this.env, globals)) != KStream.theEmptyStream)
					{
						result = EvaluateRule2(this.env.adjoin((Frame) matched.getHead()), globals);
					}
					break;
				case 1:
					if ((matched = this.MatchRule1(args, this.env, globals)) != KStream.theEmptyStream)
					{
						if(exp != SymbolNames.m165972)
						{
							result = EvaluateRule1(this.env.adjoin((Frame) matched.getHead()), globals);
						}
						else 
						{
							result = matched.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
						}					
					}
					break;
				case 0:
					if ((matched = this.MatchRule0(args, this.env, globals)) != KStream.theEmptyStream)
					{
						result = EvaluateRule0(this.env.adjoin((Frame) matched.getHead()), globals);
					}
					break;
			}

			// On failure, m165972 yields the empty stream, a SymbolAtom exp is returned as it is,
			// and any other exp raises OutOfTheLanguageException.
			if (matched == KStream.theEmptyStream)
			{
				if(exp == SymbolNames.m165972)
				{
					result = KStream.theEmptyStream;
				}							
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else 
				{
					throw new OutOfTheLanguageException (exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Keeps closureid but closes over the given environment. null is passed for globals
		/// because the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new DefinitionStream (closureid, env, null);
		}

		/// <summary>
		/// Dispatches the continuations created above, so each label here must match the number
		/// passed at its creation site. For flatmap labels, arg is the next frame. For promise
		/// labels 1 and 7, the frame comes from state and the search resumes one element past the
		/// saved position.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label) {
				case 0:
					result = this.BindDeclarationRest((Compound) state [0], (Frame) arg, (Environment) state [1], (Globals) state [2]);
					break;
				case 1:
					// state[0].cdr skips the element that just matched, and the prefix segment is
					// rebuilt from iseg on the saved frame0.
					result = this.MatchDeclarationLoop(((Compound) state [0]).cdr, (Compound) state [1], (Frame) state [2], (Environment) state [3], (Globals) state [4]);
					break;
				case 2:
					result = this.BindNestedRest((Compound) state [0], (Frame) arg, (Environment) state [1], (Globals) state [2]);
					break;
				case 3:
					result = this.MatchNestedCall((Compound) state [0], (Frame) arg, (Environment) state [1], (Globals) state [2]);
					break;
				case 4:
					result = this.BindTrailingSegment((Compound) state [0], (Frame) arg, (Environment) state [1], (Globals) state [2]);
					break;
				case 5:
					// Unlike labels 1 and 7, state[0] already points past the accepted element,
					// and the incoming frame replaces frame0.
					result = this.MatchTypedSegmentLoop((Compound) state [0], (Compound) state [1], (Frame) arg, (Environment) state [2], (Globals) state [3]);
					break;
				case 6:
					result = this.MatchTypedSegment((Compound) state [0], (Frame) arg, (Environment) state [1], (Globals) state [2]);
					break;
				case 7:
					result = this.MatchLeadingSegment(((Compound) state [0]).cdr, (Compound) state [1], (Frame) state [2], (Environment) state [3], (Globals) state [4]);
					break;
				case 8:
					// Each call overwrites the shared static InternalFunction.addjoinresult with
					// the environment extended by this frame, then evaluates the template in it.
					InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
					result = this.EvaluateRule1(InternalFunction.addjoinresult, (Globals) state [0]);
					break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
					result = this.EvaluateRule3(InternalFunction.addjoinresult, (Globals) state [0]);
					break;
			}
			return result;
		}
	}
}
