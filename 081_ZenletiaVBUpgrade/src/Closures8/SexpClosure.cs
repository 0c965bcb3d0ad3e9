/*
 * Implements five callable rules, selected by closureid in apply, that pattern-match one
 * s-expression argument and build a new expression by applying functions looked up in the
 * environment. The Match methods test an expression's functor with
 * WfeHelper.wfeFunctorCheckExpression and pass its argument list to Bind methods. A Bind method
 * adds bindings to a Frame, or returns KStream.theEmptyStream when the shape is wrong. The
 * Translate methods adjoin the first matching frame to the environment and read the bound values
 * back with lookupVariable. Matches that can yield several frames are chained with flatmap or
 * interleave, passing an integer label and a state array that call later dispatches on. Two of the
 * built expressions embed a new SexpClosure (ids 4 and 1) holding the adjoined environment, so the
 * matching default translation can still read those bindings when it is later applied with no
 * arguments.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures8
{
	/// <summary>
	/// One class serves every rule: closureid chooses the rule in apply, and the label argument
	/// chooses the continuation in call. Ids and labels must therefore stay in step with the
	/// construction sites below.
	/// </summary>
	[System.Serializable()]
	public class SexpClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for an argument list of exactly one element. (x) binds z1237703 to x,
		/// while () or (x y) give KStream.theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindCodePageArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			bool testCond20 = false;
			testCond20 = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if (!testCond20) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closureid 3, reached after BindCodePageArgument has bound z1237703.
		/// </summary>
		public Flowable TranslateCodePage(Environment env, Globals globals) {
			return TranslateCodePageBody(env, globals);
		}
		/// <summary>
		/// Tries two shapes in order: a two-argument z1237707 form first, then a two-argument
		/// z1237719 form. If neither matches it returns Compound.nil rather than the empty stream,
		/// so apply passes that value through unchanged.
		/// </summary>
		public Flowable TranslateCodePageBody(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable cframe_mtrr_var = null;
			Frame cframe = PairFrame.nil;
			bool testCond26 = false;
			// The match gives either the empty stream or a frame, whose head is adjoined on
			// success.
			testCond26 = ((cframe_mtrr_var = MatchMemberAccess(exp, cframe, env, globals)) == KStream.theEmptyStream);
			if (!testCond26) {
				env = env.adjoin((Frame) cframe_mtrr_var.getHead());
				// Builds an m237724 call whose arguments are CodePageAtom, the rebuilt z1237707
				// form of the two bound values, ResponseAtom, MinusOneAtom, EmptyStringAtom and a
				// closure with id 4. That closure keeps this adjoined env, so when it is applied
				// with no arguments TranslateCodePageDefault can still look up m237670.
				return env.lookupVariable(SymbolRegistry.m237724).apply(WebClassNames.CodePageAtom.crossCons(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons(Compound.nil)), null, globals).crossCons(WebClassNames.ResponseAtom.crossCons(WebClassNames.MinusOneAtom.crossCons(WebClassNames.EmptyStringAtom.crossCons(new SexpClosure(4, env, globals).crossCons(Compound.nil)))))), null, globals);
			}
			else {
				Flowable cframe_mtz9i_var = null;
				bool testCond59 = false;
				testCond59 = ((cframe_mtz9i_var = MatchPropertyAssignment(exp, cframe, env, globals)) == KStream.theEmptyStream);
				if (!testCond59) {
					env = env.adjoin((Frame) cframe_mtz9i_var.getHead());
					// Rebuilds the assignment as m237882 applied to the z1237709 results for the
					// two values bound by BindPropertyAssignmentArguments.
					return env.lookupVariable(SymbolRegistry.m237882).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else {
					cframe_mtrr_var = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		/// <summary>
		/// Matches a z1237719 functor and hands its argument list, without the functor, to the
		/// binder; a mismatch yields the empty stream.
		/// </summary>
		public Flowable MatchPropertyAssignment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237719)) != null) {
				return BindPropertyAssignmentArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments: for (a b), m237670 gets a and m237876 gets b; any other
		/// length fails.
		/// </summary>
		public Flowable BindPropertyAssignmentArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond477_1 = false;
			testCond477_1 = (exp.Length() == 2);
			if (testCond477_1) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237876, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs for closure id 4 with no arguments; m237670 comes from the env captured when
		/// TranslateCodePageBody created the closure. The one-element list (CodePageAtom) is built
		/// once, cached in WebClassNames.UnsetCompound02 and reused on later calls.
		/// </summary>
		public Flowable TranslateCodePageDefault(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237710).apply((WebClassNames.UnsetCompound02 != null) ? WebClassNames.UnsetCompound02 : (WebClassNames.UnsetCompound02 = new Compound((Sexp) WebClassNames.CodePageAtom, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)), null, globals);
		}
		/// <summary>
		/// Same shape as MatchPropertyAssignment but for the z1237707 functor, binding m237670 and
		/// m237704 instead.
		/// </summary>
		public Flowable MatchMemberAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null) {
				return BindMemberAccessArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments, bound to m237670 and m237704 in order; any other length fails.
		/// </summary>
		public Flowable BindMemberAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond519_1 = false;
			testCond519_1 = (exp.Length() == 2);
			if (testCond519_1) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element rule as BindCodePageArgument, used by closureid 2.
		/// </summary>
		public Flowable BindGetBytesArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			bool testCond31 = false;
			testCond31 = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if (!testCond31) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable TranslateGetBytes(Environment env, Globals globals) {
			return TranslateGetBytesBody(env, globals);
		}
		/// <summary>
		/// Needs an m237780 form whose second element is a one-argument z1237775 form. After
		/// adjoining the first resulting frame, IsParameterlessCall chooses between two rebuilt
		/// expressions. A non-matching input returns Compound.nil.
		/// </summary>
		public Flowable TranslateGetBytesBody(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable cframe_mtrr_var = null;
			Frame cframe = PairFrame.nil;
			bool testCond36 = false;
			testCond36 = ((cframe_mtrr_var = MatchInvocation(exp, cframe, env, globals)) != KStream.theEmptyStream);
			if (testCond36) {
				env = env.adjoin((Frame) cframe_mtrr_var.getHead());
				Flowable cframe_mtz9i_var = null;
				bool testCond145 = false;
				// IsParameterlessCall reads z1238583 from the env adjoined just above, so it must
				// run after that adjoin.
				testCond145 = (IsParameterlessCall(env, globals).getHead() != Globals.FALSE);
				Flowable cframe_mtso6_var = null;
				if (testCond145) {
					// Parameterless case: m237710 is applied to the cached (UnicodeGetBytesAtom)
					// list and combined through z1237781 with the z1237709 result for z1238583.
					// That result is then paired with m237670 by the outer z1237781.
					cframe_mtz9i_var = env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237710).apply((WebClassNames.UnsetCompound03 != null) ? WebClassNames.UnsetCompound03 : (WebClassNames.UnsetCompound03 = new Compound((Sexp) WebClassNames.UnicodeGetBytesAtom, (Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238583).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else {
					// Otherwise z1238589 is applied to z1238583 directly, and the result is paired
					// with m237670 through z1237781.
					cframe_mtso6_var = env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238589).apply(env.lookupVariable(SymbolRegistry.z1238583).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				// Only one of the two branch results was assigned, and the same flag picks it.
				return (testCond145 ? cframe_mtz9i_var : cframe_mtso6_var);
			}
			else {
				cframe_mtrr_var = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Applies m238594 to the bound z1238583 and tests whether the head of the result is a
		/// z1238597 form with an empty argument list. It returns Globals.TRUE or Globals.FALSE
		/// rather than a C# bool, so the caller compares the head against Globals.FALSE.
		/// </summary>
		public Flowable IsParameterlessCall(Environment env, Globals globals) {
			Sexp cframe_mtso6_var = env.lookupVariable(SymbolRegistry.m238594).apply(env.lookupVariable(SymbolRegistry.z1238583).crossCons(Compound.nil), null, globals).getHead();
			Flowable cframe_mtrr_var = null;
			Frame cframe = PairFrame.nil;
			bool testCond32 = false;
			testCond32 = ((cframe_mtrr_var = MatchParameterlessFunctor(cframe_mtso6_var, cframe, env, globals)) != KStream.theEmptyStream);
			if (!testCond32) {
				cframe_mtrr_var = PairFrame.nil;
				return Globals.FALSE;
			}
			else {
				return Globals.TRUE;
			}
		}
		public Flowable MatchParameterlessFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1238597)) != null) {
				return BindNoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches only an empty argument list, returning the incoming frame unchanged.
		/// </summary>
		public Flowable BindNoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond35 = false;
			testCond35 = (exp == Compound.nil);
			if (testCond35) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInvocation(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m237780)) != null) {
				return BindInvocationArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element is bound to m237670 with no shape check. The second must pass
		/// MatchArgument, and each frame it yields continues through call label 6 with the rest of
		/// the list. For (f (z1237775 v) c d), m237670 is f, z1238583 is v and z1237777 holds the
		/// segment (c d). Fewer than two elements fail.
		/// </summary>
		public Flowable BindInvocationArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond46 = false;
			testCond46 = !(exp == Compound.nil);
			if (testCond46) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			testCond46 = !(exp == Compound.nil);
			if (testCond46) {
				Flowable expandedName = MatchArgument(exp.car, cframe, env, globals);
				SexpClosure Delayed5Instance = this;
				int label = 6;
				// The state order (remaining list, env, globals) must match what case 6 in call
				// casts back.
				object[] r_state6 = {exp.cdr, env, globals};
				return expandedName.flatmap(new GenericInternalFunction(Delayed5Instance, label, r_state6));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z1237777 to a SegmentAtom over the whole remaining list, which may be empty.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237777, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts a z1237775 form with exactly one argument, which BindArgumentValue binds to
		/// z1238583.
		/// </summary>
		public Flowable MatchArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237775)) != null) {
				return BindArgumentValue(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindArgumentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond35 = false;
			testCond35 = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if (!testCond35) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1238583, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element rule, used by closureid 0 before TranslateRemove.
		/// </summary>
		public Flowable BindRemoveArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			bool testCond31 = false;
			testCond31 = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if (!testCond31) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable TranslateRemove(Environment env, Globals globals) {
			return TranslateRemoveBody(env, globals);
		}
		/// <summary>
		/// Matches the remove invocation shape, adjoins the first frame and continues in
		/// ResolveCollectionKind. A non-matching input returns Compound.nil, which apply passes
		/// through.
		/// </summary>
		public Flowable TranslateRemoveBody(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable cframe_mtrr_var = null;
			Frame cframe = PairFrame.nil;
			bool testCond36 = false;
			testCond36 = ((cframe_mtrr_var = MatchRemoveInvocation(exp, cframe, env, globals)) != KStream.theEmptyStream);
			if (!testCond36) {
				cframe_mtrr_var = PairFrame.nil;
				return Compound.nil;
			}
			else {
				env = env.adjoin((Frame) cframe_mtrr_var.getHead());
				return ResolveCollectionKind(env, globals);
			}
		}
		/// <summary>
		/// Applies m238414 to the bound m237670 and conses each result onto Compound.nil, the
		/// one-element shape BindCollectionKind accepts. A single result is translated directly;
		/// otherwise each element is bound and translated through call label 5 and the results are
		/// flat-mapped. If the head does not bind, an OutOfTheLanguageException naming LetAtom is
		/// thrown.
		/// </summary>
		public Flowable ResolveCollectionKind(Environment env, Globals globals) {
			Flowable cframe_mtso6_var = env.lookupVariable(SymbolRegistry.m238414).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(Compound.nil);
			Flowable cframe_z1238679_var = BindCollectionKind((Compound) cframe_mtso6_var.getHead(), env, globals);
			object testCond22 = KStream.theEmptyStream;
			if (!(System.Object.ReferenceEquals(testCond22,cframe_z1238679_var))) {
				// The singleton case needs no continuation, since the head already bound above is
				// the only element.
				if (cframe_mtso6_var.isSingletonStream()) {
					return TranslateRemoveForKind(env.adjoin((Frame) cframe_z1238679_var.getHead()), globals);
				}
				else {
					Flowable expandedName = cframe_mtso6_var;
					SexpClosure Delayed5Instance = this;
					int label = 5;
					object[] r_state5 = {env, globals};
					return expandedName.flatmap(new GenericInternalFunction(Delayed5Instance, label, r_state5));
				}
			}
			else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(WebClassNames.LetAtom);
			}
		}
		public Flowable TranslateRemoveForKind(Environment env, Globals globals) {
			Flowable result = null;
			result = TranslateRemoveByKind(env, globals);
			return result;
		}
		/// <summary>
		/// Branches on the value bound to m238326. If it is equalp to one of four static-objects
		/// atoms, the full remove call is rebuilt. Otherwise BindAnyKind binds that value to
		/// z1238411 and the fallback expression is built.
		/// </summary>
		public Flowable TranslateRemoveByKind(Environment env, Globals globals) {
			Sexp cframe = env.lookupVariable(SymbolRegistry.m238326).getHead();
			Flowable cframe_mtrr_var = null;
			Frame cframe_mtso6_var = PairFrame.nil;
			bool testCond36 = false;
			testCond36 = ((cframe_mtrr_var = MatchStaticObjectsKind(cframe, cframe_mtso6_var, env, globals)) != KStream.theEmptyStream);
			if (testCond36) {
				env = env.adjoin((Frame) cframe_mtrr_var.getHead());
				// Builds m237724 applied to RemoveAtom, then the rebuilt m237780 invocation with
				// the z1237777 segment spliced back by crossAppend, then z1238427 of m238428 of
				// the kind. MinusOneAtom, EmptyStringAtom and a closure with id 1 follow; that
				// closure keeps this env, so applying it with no arguments runs
				// TranslateRemoveDefault on the same bindings.
				return env.lookupVariable(SymbolRegistry.m237724).apply(WebClassNames.RemoveAtom.crossCons(env.lookupVariable(SymbolRegistry.m237780).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237775).apply(env.lookupVariable(SymbolRegistry.m237772).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237777).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1238427).apply(env.lookupVariable(SymbolRegistry.m238428).apply(env.lookupVariable(SymbolRegistry.m238326).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(WebClassNames.MinusOneAtom.crossCons(WebClassNames.EmptyStringAtom.crossCons(new SexpClosure(1, env, globals).crossCons(Compound.nil)))))), null, globals);
			}
			else {
				Flowable cframe_mtz9i_var = null;
				cframe_mtso6_var = PairFrame.nil;
				bool testCond73 = false;
				testCond73 = ((cframe_mtz9i_var = BindAnyKind(cframe, cframe_mtso6_var, env, globals)) != KStream.theEmptyStream);
				if (testCond73) {
					env = env.adjoin((Frame) cframe_mtz9i_var.getHead());
					// Produces the same expression as TranslateRemoveDefault, built here from the
					// env just adjoined.
					return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237710).apply((WebClassNames.UnsetCompound04 != null) ? WebClassNames.UnsetCompound04 : (WebClassNames.UnsetCompound04 = new Compound((Sexp) WebClassNames.RemoveAtom, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237772).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
				}
				else {
					// Reached only if BindAnyKind returns the empty stream.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(WebClassNames.MatchCaseAtom);
				}
			}
		}
		/// <summary>
		/// Binds its input with no check, so it acts as the catch-all after MatchStaticObjectsKind
		/// fails.
		/// </summary>
		public Flowable BindAnyKind(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.z1238411, (Flowable) expr));
			return cframe;
		}
		/// <summary>
		/// Runs for closure id 1 with no arguments; m237670 and m237772 come from the env captured
		/// in TranslateRemoveByKind. The (RemoveAtom) list is built once into
		/// WebClassNames.UnsetCompound04 and shared with the fallback branch above.
		/// </summary>
		public Flowable TranslateRemoveDefault(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237710).apply((WebClassNames.UnsetCompound04 != null) ? WebClassNames.UnsetCompound04 : (WebClassNames.UnsetCompound04 = new Compound((Sexp) WebClassNames.RemoveAtom, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237772).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Tests ApplicationStaticObjects at once. VariantDictionaryApplicationStaticObjects,
		/// SessionStaticObjects and VariantDictionarySessionStaticObjects are deferred through call
		/// labels 4, 3 and 2 as GenericPromise objects merged with interleave. Each test returns
		/// the incoming frame unchanged on an equalp match and the empty stream otherwise, so the
		/// caller only learns whether some atom matched.
		/// </summary>
		public Flowable MatchStaticObjectsKind(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame exp291 = cframe;
			Flowable cframe_i_var = null;
			cframe_i_var = MatchApplicationStaticObjects(exp, cframe, env, globals);
			Flowable expandedName = cframe_i_var;
			SexpClosure Delayed9Instance = this;
			int label = 4;
			object[] r_state9 = {exp, exp291, env, globals};
			return expandedName.interleave(new GenericPromise(Delayed9Instance, label, r_state9));
		}
		/// <summary>
		/// Accepts only an expression equalp to VariantDictionarySessionStaticObjectsAtom and adds
		/// no binding.
		/// </summary>
		public Flowable MatchVariantDictionarySessionStaticObjects(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(WebClassNames.VariantDictionarySessionStaticObjectsAtom))) {
				return KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}
		public Flowable MatchSessionStaticObjects(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(WebClassNames.SessionStaticObjectsAtom))) {
				return KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}
		public Flowable MatchVariantDictionaryApplicationStaticObjects(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(WebClassNames.VariantDictionaryApplicationStaticObjectsAtom))) {
				return KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}
		/// <summary>
		/// Matches by equalp, not by reference, against ApplicationStaticObjectsAtom.
		/// </summary>
		public Flowable MatchApplicationStaticObjects(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(WebClassNames.ApplicationStaticObjectsAtom))) {
				return KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}
		/// <summary>
		/// Same one-element rule, binding m238326. It runs both directly in ResolveCollectionKind
		/// and once per element in call label 5.
		/// </summary>
		public Flowable BindCollectionKind(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			bool testCond31 = false;
			testCond31 = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if (!testCond31) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m238326, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the m237780 functor and starts the chain of target, argument and segment binders
		/// on its argument list.
		/// </summary>
		public Flowable MatchRemoveInvocation(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m237780)) != null) {
				return BindRemoveInvocationArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element must be a two-argument z1237707 form; each frame it yields continues
		/// through call label 1 with the rest of the list.
		/// </summary>
		public Flowable BindRemoveInvocationArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond23 = false;
			testCond23 = !(exp == Compound.nil);
			if (testCond23) {
				Flowable expandedName = MatchRemoveTarget(exp.car, cframe, env, globals);
				SexpClosure Delayed1Instance = this;
				int label = 1;
				object[] r_state1 = {exp.cdr, env, globals};
				return expandedName.flatmap(new GenericInternalFunction(Delayed1Instance, label, r_state1));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second element must be a one-argument z1237775 form, bound to m237772, and each
		/// frame continues through call label 0, which binds the remainder. For ((z1237707 o k)
		/// (z1237775 v) a), the bindings are m237670=o, m237704=k, m237772=v, and z1237777 holds
		/// the segment (a).
		/// </summary>
		public Flowable BindRemoveArgumentsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond23 = false;
			testCond23 = !(exp == Compound.nil);
			if (testCond23) {
				Flowable expandedName = MatchRemoveArgument(exp.car, cframe, env, globals);
				SexpClosure Delayed2Instance = this;
				int label = 0;
				object[] r_state2 = {exp.cdr, env, globals};
				return expandedName.flatmap(new GenericInternalFunction(Delayed2Instance, label, r_state2));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRemoveSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRemoveSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z1237777 to a SegmentAtom of the remaining list; an empty tail gives an empty
		/// segment.
		/// </summary>
		public Flowable BindRemoveSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237777, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchRemoveArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237775)) != null) {
				return BindRemoveArgumentValue(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument, bound to m237772; () or two or more arguments fail.
		/// </summary>
		public Flowable BindRemoveArgumentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond35 = false;
			testCond35 = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if (!testCond35) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237772, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRemoveTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null) {
				return BindRemoveTargetArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments, bound to m237670 and m237704 in order.
		/// </summary>
		public Flowable BindRemoveTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool testCond519_1 = false;
			testCond519_1 = (exp.Length() == 2);
			if (testCond519_1) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation dispatcher for the flatmap and interleave calls above. label picks the
		/// step, state holds the values captured at that site in the same order, and arg is the
		/// stream element being continued. Labels 6, 1 and 0 receive a Frame and label 5 a
		/// one-element Compound, while labels 4, 3 and 2 ignore arg. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			Flowable value_out = null;
			object[] r_state;
			switch(label)
			{
				case 6 : 
					value_out = BindRemainingSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 5 : 
					// Binds the kind from this stream element and translates it against the env
					// captured in state, mirroring the singleton path in ResolveCollectionKind.
					value_out = TranslateRemoveForKind(((Environment) state[0]).adjoin((Frame) BindCollectionKind(((Compound) arg), ((Environment) state[0]), ((Globals) state[1])).getHead()), ((Globals) state[1]));
					break;
				case 4 : 
					Flowable expandedName = MatchVariantDictionaryApplicationStaticObjects(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					SexpClosure Delayed9Instance = this;
					int label1 = 3;
					r_state = new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])};
					// Chains the next alternative as another promise, so SessionStaticObjects is
					// only tested when the stream is forced that far.
					value_out = expandedName.interleave(new GenericPromise(Delayed9Instance, label1, r_state));
					break;
				case 3 : 
					Flowable expandedName1 = MatchSessionStaticObjects(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					SexpClosure Delayed8Instance = this;
					int label2 = 2;
					r_state = new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])};
					value_out = expandedName1.interleave(new GenericPromise(Delayed8Instance, label2, r_state));
					break;
				case 2 : 
					value_out = MatchVariantDictionarySessionStaticObjects(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				case 1 : 
					value_out = BindRemoveArgumentsTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0 : 
					value_out = BindRemoveSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				default : 
					break;
			}
			return value_out;
		}
		/// <summary>
		/// Selects which rule apply runs; getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public SexpClosure (int cid, Environment env, Globals globals)  : base(env) 
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule for closureid. Ids 4 and 1 accept only an empty argument list, and ids 3,
		/// 2 and 0 need exactly one argument. When the arguments do not fit, cframe is the empty
		/// stream and the fallback below decides the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result = null;
			Flowable cframe = null;
			bool testCond = false;
			switch(closureid)
			{
				case 4 : 
					testCond = !(args == Compound.nil);
					if (!testCond)
					{
						cframe = PairFrame.nil;
						// The head of PairFrame.nil is adjoined, so the default reads its bindings
						// from the captured env.
						result = TranslateCodePageDefault(env.adjoin((Frame) cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
					}
					break;
				case 1 : 
					testCond = !(args == Compound.nil);
					if (!testCond)
					{
						cframe = PairFrame.nil;
						result = TranslateRemoveDefault(env.adjoin((Frame) cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
					}
					break;
				case 3 : 
					cframe = BindCodePageArgument(((Compound) args), env, globals);
					testCond = (cframe != KStream.theEmptyStream);
					if (testCond)
					{
						result = TranslateCodePage(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
				case 2 : 
					cframe = BindGetBytesArgument(((Compound) args), env, globals);
					testCond = (cframe != KStream.theEmptyStream);
					if (testCond)
					{
						result = TranslateGetBytes(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
				case 0 : 
					cframe = BindRemoveArgument(((Compound) args), env, globals);
					testCond = (cframe != KStream.theEmptyStream);
					if (testCond)
					{
						result = TranslateRemove(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
				// An unknown id leaves cframe null, so the fallback is skipped and null is
				// returned.
				default : 
					break;
			}
			// Fallback for a failed argument bind only. If exp is the very object m237692 the
			// result is the empty stream, any other SymbolAtom is returned as is, and anything
			// else raises OutOfTheLanguageException. A successful bind whose translation gave
			// Compound.nil is not affected.
			testCond = (cframe == KStream.theEmptyStream);
			if (testCond)
			{
				// Reference comparison, not equalp.
				testCond = ((object) exp == (object) SymbolRegistry.m237692);
				if (testCond)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					testCond = (exp is SymbolAtom);
					if (testCond)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a closure with the same id over a different env; globals is passed as null, which
		/// the constructor does not read.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) 
		{
			return new SexpClosure(closureid, env, null);
		}
	}
}
