/*
 * Matches s-expression forms for method declarations and fixed-string variable declarations, then
 * rewrites each into a new form built from constructors looked up in the environment. The
 * closureid of each instance picks one rule in apply. The argument list is matched to get a stream
 * of binding frames, one frame is adjoined to the environment, and the paired Build method runs.
 * Matchers return a Frame as a single solution, or KStream.theEmptyStream for failure. Multi-step
 * matches chain through flatmap and interleave, using GenericInternalFunction or GenericPromise
 * objects that carry a label and saved state back into call. Build methods read every bound name
 * with lookupVariable, so they need a frame produced by their own matcher.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	/// <summary>
	/// Closure whose closureid selects one of six rewrite rules in apply; instances also act as the
	/// targets of their own continuations, which re-enter through call with a label.
	/// </summary>
	[Serializable]
	public class MethodDeclarationClosure:ClosureAtom
	{
		
		/// <summary>
		/// Matches (name (ColonResult ...) byref-list (Args ...) decls... modifiers) by binding
		/// MethodName to the first element and chaining the rest through continuations; a list with
		/// fewer than two elements fails at once.
		/// </summary>
		public Flowable MatchMethodDeclaration(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.MethodName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// The second element must be a ColonResult form; for each frame it yields, label 11
			// continues with the remaining elements in MatchMethodByrefList.
			return MatchColonResultFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
		}
		
		/// <summary>
		/// Binds ByrefList to the third element whatever it is, then requires the fourth to be an
		/// Args form; label 10 hands everything after it to the declarations-and-modifiers split.
		/// Running out of elements at either step fails.
		/// </summary>
		public Flowable MatchMethodByrefList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ByrefList, (Flowable) exp.car));
				exp = exp.cdr;
			}
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchArgsFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
		}
		
		/// <summary>
		/// Starts the split with an empty prefix, since iseg and exp are the same list.
		/// </summary>
		public Flowable MatchMethodDeclsStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchMethodDeclsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits a list into a DeclsAndBody prefix and exactly one final Modifiers element. For
		/// (d1 d2 m) the prefix () fails because (d1 d2 m) is longer than one element, (d1) fails
		/// on (d2 m), and (d1 d2) succeeds with Modifiers = m. An empty list never matches.
		/// </summary>
		public Flowable MatchMethodDeclsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable r = null;
			// The SegmentAtom is bound before the loop and widened in place by setEnd, so the
			// binding already in cframe always ends at the current exp.
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.DeclsAndBody, (Flowable) sa));
			while (exp != Compound.nil)
			{
				if ((r = MatchMethodModifiers(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// On success, the frame is interleaved with a lazy retry (label 9) that
					// resumes from exp.cdr using the frame taken before this binding, so later
					// splits remain available as further solutions.
					return r.interleave(new GenericPromise(this, 9, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// Reached only with exp equal to nil, which MatchMethodModifiers rejects, so consuming
			// the whole list is a failure.
			return MatchMethodModifiers(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly one element, binding Modifiers to it; MatchRetType
		/// and MatchBody apply the same test.
		/// </summary>
		public Flowable MatchMethodModifiers(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable) exp.car));
			return cframe;
		}
		
		public Flowable MatchArgsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Yields null unless exp is a form headed by ArgsKey; otherwise the cdr of the
			// returned compound holds the form's contents.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ArgsKey);
			if (exp != null)
			{
				return MatchArgsContents(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgsContents(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgsSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Args to every remaining element without inspecting them, so this step succeeds
			// even on an empty list.
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Args, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchColonResultFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ColonResult);
			if (exp != null)
			{
				return MatchColonResultContents(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchColonResultContents(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTypesSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the ColonResult contents the same way as MatchMethodDeclsSegment: all elements
		/// but the last become Types and the last becomes RetType. (ColonResult a b r) gives Types
		/// = (a b), RetType = r; (ColonResult r) gives an empty Types; (ColonResult) fails.
		/// </summary>
		public Flowable MatchTypesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Types, (Flowable) sa));
			while (exp != Compound.nil)
			{
				if ((r = MatchRetType(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 8 is the lazy retry one element further along, built from the frame
					// without the Types binding.
					return r.interleave(new GenericPromise(this, 8, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchRetType(exp, cframe, env, globals);
		}
		
		public Flowable MatchRetType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.RetType, (Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Applies MethodType to ResResult(MethodName), ResResult(RetType), an ArgsType form, then
		/// the spliced elements of BuildDeclsAndBody and of ResResult(Modifiers). EmptySegmentQuery
		/// returning FALSE means non-empty. With non-empty Types and ByrefList, MapSegment runs
		/// closure 4 over Args, ByrefList and Types. With non-empty Types and empty ByrefList, it
		/// runs closure 5 over Args and Types. With empty Types, ArgsType receives an empty
		/// segment.
		/// </summary>
		public Flowable BuildMethodDeclaration(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.MethodType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.MethodName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.RetType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ArgsType).apply((env.lookupVariable(KeywordSymbols.EmptySegmentQuery).apply(env.lookupVariable(KeywordSymbols.Types).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(KeywordSymbols.EmptySegmentQuery).apply(env.lookupVariable(KeywordSymbols.ByrefList).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(KeywordSymbols.MapSegment).apply(new MethodDeclarationClosure(4, env, globals).crossCons(env.lookupVariable(KeywordSymbols.Args).crossCons(env.lookupVariable(KeywordSymbols.ByrefList).crossCons(env.lookupVariable(KeywordSymbols.Types).crossCons(Compound.nil)))), null, globals):env.lookupVariable(KeywordSymbols.MapSegment).apply(new MethodDeclarationClosure(5, env, globals).crossCons(env.lookupVariable(KeywordSymbols.Args).crossCons(env.lookupVariable(KeywordSymbols.Types).crossCons(Compound.nil))), null, globals):env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(Compound.nil), null, globals).crossCons(BuildDeclsAndBody(env, globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Re-splits the DeclsAndBody segment into Declarations and a final Body, using only the
		/// first solution. The result is a Segment holding one SeqType made of
		/// ResResult(Declarations) followed by ResResult(Body), or followed by an empty SeqType
		/// when Body equals Nop().
		/// </summary>
		public Flowable BuildDeclsAndBody(Environment env, Globals globals)
		{
			Sexp bindings = env.lookupVariable(KeywordSymbols.DeclsAndBody).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			if ((r = MatchDeclsAndBodySegment(bindings, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) r.getHead());
				return env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.SeqType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Declarations).crossCons(Compound.nil), null, globals).crossAppend((env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.Body).crossCons(env.lookupVariable(KeywordSymbols.Nop).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Body).crossCons(Compound.nil), null, globals):env.lookupVariable(KeywordSymbols.SeqType).apply(Compound.nil, null, globals)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			// When the segment cannot be split, for example when it is empty, the declarations and
			// body contribute an empty Segment.
			r = PairFrame.nil;
			env = env.adjoin((Frame) r.getHead());
			return env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals);
		}
		
		public Flowable MatchDeclsAndBodySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom is accepted; its segmentValue is the list that gets split.
			if (exp is SegmentAtom)
			{
				return MatchDeclsAndBodyContents(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDeclsAndBodyContents(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDeclarationsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same prefix-and-last-element split, with Declarations as the prefix and Body as the
		/// single final element; label 7 is the lazy retry.
		/// </summary>
		public Flowable MatchDeclarationsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable r = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Declarations, (Flowable) sa));
			while (exp != Compound.nil)
			{
				if ((r = MatchBody(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchBody(exp, cframe, env, globals);
		}
		
		public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Body, (Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Matcher for closure 5: only a two-element list (arg type) matches; any other length
		/// fails and sends apply to its fallback.
		/// </summary>
		public Flowable MatchArgWithType(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Arg, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// If Type equals ParamArrayKey(), builds VariableType(ParamArrayType(), VarType(Arg),
		/// ArrayType(ObjectType())), so a param array always gets Object elements. Otherwise it
		/// builds VariableType(VarType(Arg), ResResult(Type)).
		/// </summary>
		public Flowable BuildArgWithType(Environment env, Globals globals)
		{
			return (env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(env.lookupVariable(KeywordSymbols.ParamArrayKey).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?env.lookupVariable(KeywordSymbols.VariableType).apply(env.lookupVariable(KeywordSymbols.VarType).apply(env.lookupVariable(KeywordSymbols.Arg).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals):env.lookupVariable(KeywordSymbols.VariableType).apply(env.lookupVariable(KeywordSymbols.ParamArrayType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.VarType).apply(env.lookupVariable(KeywordSymbols.Arg).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ArrayType).apply(env.lookupVariable(KeywordSymbols.ObjectType).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Matcher for closure 4: only a three-element list (arg byref type) matches.
		/// </summary>
		public Flowable MatchArgWithByref(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Arg, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Byref, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same as BuildArgWithType, except the non-param-array case puts ByvalType() first when
		/// Byref is FALSE and ByrefType() first otherwise. The param-array case ignores Byref.
		/// </summary>
		public Flowable BuildArgWithByref(Environment env, Globals globals)
		{
			return (env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(env.lookupVariable(KeywordSymbols.ParamArrayKey).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?env.lookupVariable(KeywordSymbols.VariableType).apply((env.lookupVariable(KeywordSymbols.Byref).getHead() == Globals.FALSE?env.lookupVariable(KeywordSymbols.ByvalType).apply(Compound.nil, null, globals):env.lookupVariable(KeywordSymbols.ByrefType).apply(Compound.nil, null, globals)).crossCons(env.lookupVariable(KeywordSymbols.VarType).apply(env.lookupVariable(KeywordSymbols.Arg).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals):env.lookupVariable(KeywordSymbols.VariableType).apply(env.lookupVariable(KeywordSymbols.ParamArrayType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.VarType).apply(env.lookupVariable(KeywordSymbols.Arg).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ArrayType).apply(env.lookupVariable(KeywordSymbols.ObjectType).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Matches (ident (FixStringKey) (NewKey fx (ParamKey)...) modifiers...): binds Ident to
		/// the first element, requires the second to be a FixStringKey form with no contents, and
		/// continues through label 5.
		/// </summary>
		public Flowable MatchFixedStringDeclaration(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Ident, (Flowable) exp.car));
				exp = exp.cdr;
			}
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// The FixStringKey check runs first, so the NewKey match (label 5) only sees lists
			// whose first two elements passed.
			return MatchFixStringFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
		}
		
		/// <summary>
		/// The next element must be a NewKey form; label 4 passes all later elements to the
		/// modifiers check.
		/// </summary>
		public Flowable MatchFixedStringNew(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchNewFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
		}
		
		public Flowable MatchModifiersStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchModifiersSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Every remaining element must have type RModifier, and Modifiers is bound to all of them;
		/// zero modifiers yields an empty segment. For (m1 x), m1 passes, x fails, and
		/// MatchModifiersEnd rejects the non-empty remainder (x).
		/// </summary>
		public Flowable MatchModifiersSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable r = null;
			Frame frame = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable) sa));
			while (exp != Compound.nil)
			{
				// MatchModifier returns the frame it is given, so frame stays free of the
				// Modifiers binding, which lives only in cframe.
				if ((r = MatchModifier(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// Single solutions stay in the loop; several solutions make label 3 restart
					// this segment from iseg for each one.
					if (r.isSingletonStream())
					{
						frame = (Frame) r.getHead();
					}
					else
					{
						return r.flatmap(new GenericInternalFunction(this, 3, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchModifiersEnd(exp, cframe, env, globals);
				}
				sa.setEnd(exp);
			}
			return MatchModifiersEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.RModifier, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchModifiersEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchNewFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.NewKey);
			if (exp != null)
			{
				return MatchNewContents(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first NewKey element becomes FxString, and every later element must be a (ParamKey)
		/// form with no contents; a NewKey form with no elements fails.
		/// </summary>
		public Flowable MatchNewContents(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.FxString, (Flowable) exp.car));
				exp = exp.cdr;
			}
			return MatchParamsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Param items add no bindings, so on the all-singleton path the cframe returned at the end
		/// has the same bindings as frame. A failing item leaves a non-empty exp, which
		/// MatchParamsEnd rejects.
		/// </summary>
		public Flowable MatchParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable r = null;
			Frame frame = cframe;
			while (exp != Compound.nil)
			{
				if ((r = MatchParamItem(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (r.isSingletonStream())
					{
						frame = (Frame) r.getHead();
					}
					else
					{
						// Label 2 resumes the scan for each of several solutions, with the
						// remaining items saved in state.
						return r.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchParamsEnd(exp, cframe, env, globals);
				}
			}
			return MatchParamsEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchParamItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchParamFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchParamsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchParamFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamKey);
			if (exp != null)
			{
				return MatchParamContents(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A ParamKey form matches only when it has no contents.
		/// </summary>
		public Flowable MatchParamContents(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFixStringFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.FixStringKey);
			if (exp != null)
			{
				return MatchFixStringContents(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A FixStringKey form matches only when it has no contents.
		/// </summary>
		public Flowable MatchFixStringContents(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines GetVar twice in env before use: closure 1 accepts any argument list and yields
		/// an empty segment, and closure 2 takes a head and rest and yields ResResult(head) spliced
		/// with GetVar(rest). forceAllSolutions forces each definition's result. The return is
		/// VariableType(VarType(GetVar over Ident's elements), ResResult(FxString), the spliced
		/// ResResult(Modifiers)).
		/// </summary>
		public Flowable BuildFixedStringDeclaration(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(KeywordSymbols.GetVar, new MethodDeclarationClosure(1, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(KeywordSymbols.GetVar, new MethodDeclarationClosure(2, env, globals))).forceAllSolutions();
			// crossAppend splices Ident, so GetVar receives Ident's elements as separate arguments
			// rather than one list.
			return env.lookupVariable(KeywordSymbols.VariableType).apply(env.lookupVariable(KeywordSymbols.VarType).apply(env.lookupVariable(KeywordSymbols.GetVar).apply(env.lookupVariable(KeywordSymbols.Ident).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.FxString).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 2: a non-empty list, with XSymbol bound to the head and Rest to a
		/// segment of the tail; an empty list fails.
		/// </summary>
		public Flowable MatchGetVarPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			return BindGetVarRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindGetVarRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable BuildGetVarPair(Environment env, Globals globals)
		{
			// For arguments (a b), this yields a Segment of ResResult(a) followed by the spliced
			// result of GetVar applied to b.
			return env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.GetVar).apply(env.lookupVariable(KeywordSymbols.Rest).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 1: accepts any list, empty included, binding Rest to all of it.
		/// </summary>
		public Flowable MatchGetVarRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindGetVarEmptyRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindGetVarEmptyRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Ignores every binding and always yields an empty Segment.
		/// </summary>
		public Flowable BuildGetVarEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Rule selector read by apply: 0 fixed-string declaration, 1 and 2 the GetVar helpers, 3
		/// method declaration, 4 and 5 argument rewriting.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid and env are kept; globals is not read.
		/// </summary>
		public MethodDeclarationClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// exp is the operator of the call. For CallXOperator, rules 0 to 3 build one result for
		/// every match solution through flatmap (labels 6, 0, 12, 1), and a failed match returns
		/// the empty stream so the caller can try other rules. Otherwise only the first solution's
		/// frame is used; rules 4 and 5 always take this first-solution path.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable r = null;
			Flowable match = null;
			if (closureid == 5)
			{
				if ((match = MatchArgWithType(args, env, globals)) != KStream.theEmptyStream)
				{
					r = BuildArgWithType(env.adjoin((Frame) match.getHead()), globals);
				}
			}
			else if (closureid == 4)
			{
				if ((match = MatchArgWithByref(args, env, globals)) != KStream.theEmptyStream)
				{
					r = BuildArgWithByref(env.adjoin((Frame) match.getHead()), globals);
				}
			}
			else if (closureid == 2)
			{
				if ((match = MatchGetVarPair(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != KeywordSymbols.CallXOperator)
					{
						r = BuildGetVarPair(env.adjoin((Frame) match.getHead()), globals);
					}
					else
					{
						r = match.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
					}
				}
			}
			else if (closureid == 1)
			{
				if ((match = MatchGetVarRest(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != KeywordSymbols.CallXOperator)
					{
						r = BuildGetVarEmpty(env.adjoin((Frame) match.getHead()), globals);
					}
					else
					{
						r = match.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
					}
				}
			}
			else if (closureid == 3)
			{
				if ((match = MatchMethodDeclaration(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != KeywordSymbols.CallXOperator)
					{
						r = BuildMethodDeclaration(env.adjoin((Frame) match.getHead()), globals);
					}
					else
					{
						r = match.flatmap(new GenericInternalFunction(this, 12, new object[]{globals}));
					}
				}
			}
			else if (closureid == 0)
			{
				if ((match = MatchFixedStringDeclaration(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != KeywordSymbols.CallXOperator)
					{
						r = BuildFixedStringDeclaration(env.adjoin((Frame) match.getHead()), globals);
					}
					else
					{
						r = match.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
					}
				}
			}
			// Fallback when the selected rule did not match: a symbol operator is returned
			// unchanged, and any other operator that is not CallXOperator raises
			// OutOfTheLanguageException.
			if (match == KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return r;
		}
		
		/// <summary>
		/// Continuation entry. Labels 11, 10, 5, 4, 3 and 2 get a partial Frame as arg and resume
		/// matching on the remainder saved in state. Labels 9, 8 and 7 retry a segment split one
		/// element further using the saved frame. Labels 12, 6, 1 and 0 adjoin the head frame of
		/// arg and run a Build method.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable v = null;
			switch (label)
			{
				
				case 12: 
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult, which all instances share, before being
					// passed to the build.
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Sexp) arg).getHead());
					return BuildMethodDeclaration(InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 11: 
					return MatchMethodByrefList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 10: 
					return MatchMethodDeclsStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 9: 
					// state[0] is the position where the earlier split succeeded, so its cdr is
					// the next split point; state[2] is the frame without the DeclsAndBody
					// binding.
					return MatchMethodDeclsSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 8: 
					return MatchTypesSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 7: 
					return MatchDeclarationsSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				case 6: 
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Sexp) arg).getHead());
					return BuildFixedStringDeclaration(InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 5: 
					return MatchFixedStringNew((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 4: 
					return MatchModifiersStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 3: 
					// Here the continuation's frame replaces cframe, and state[0] has already
					// moved past the modifier that produced several solutions.
					return MatchModifiersSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				
				case 2: 
					return MatchParamsSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Sexp) arg).getHead());
					return BuildGetVarPair(InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Sexp) arg).getHead());
					return BuildGetVarEmpty(InternalFunction.addjoinresult, (Globals) state[0]);
				}
			return v;
		}
		
		/// <summary>
		/// Copies the rule selector into a closure bound to the new environment; null globals is
		/// passed because the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MethodDeclarationClosure(closureid, env, null);
		}
	}
}
