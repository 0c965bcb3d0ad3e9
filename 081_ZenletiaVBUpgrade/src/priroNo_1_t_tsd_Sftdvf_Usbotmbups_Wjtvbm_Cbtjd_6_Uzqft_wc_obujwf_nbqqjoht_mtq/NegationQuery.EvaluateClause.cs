/*
 * Matches a list against a pattern of a free-length prefix, an element headed by PercentMethod, a
 * second free-length stretch, another PercentMethod element and a trailing rest, and records each
 * piece as a binding in a Frame. EvaluateClause separately reads variables with those names from
 * an Environment and builds a new list from them. Matching runs on lazy streams of frames: each
 * Match method returns either KStream.theEmptyStream for no match or a Flowable of frames, and
 * flatmap with GenericInternalFunction objects carries the rest of the list to the next step. The
 * scanning methods walk the split points of a list in order, growing a SegmentAtom one element at
 * a time. Later steps read bindings written by earlier ones, such as the Atts slice that
 * MatchLiteralSegment compares against, so the nesting order of calls matters.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	public partial class NegationQuery : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds FullQualifyUnsafeStruct in env to StructuresNamespaceAtom and forces all solutions
		/// of that definition, which must come first because every branch below looks the variable
		/// up. StringContains is applied to that value with Type1 and, if the result's head is
		/// Globals.FALSE, with Type2. The first test that is not FALSE picks which struct is
		/// rewritten; when both are FALSE the list is rebuilt unchanged. Every branch wraps the
		/// Segment result in a one-element list and passes it to SimplifyNativeDeclarations.
		/// </summary>
		public Flowable EvaluateClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.FullQualifyUnsafeStructAtom, ((Flowable) (NativeDeclarationAtoms.StructuresNamespaceAtom))))).forceAllSolutions();
			// S1, S2, S3, Attrs and VariablesList are joined with crossAppend, single items with
			// crossCons, and each chain ends in Compound.nil, giving S1, Struct1, S2, Struct2, S3
			// in that order.
			return (env.lookupVariable(Symbols.StringContainsAtom)).apply(env.lookupVariable(Symbols.FullQualifyUnsafeStructAtom).crossCons(env.lookupVariable(Symbols.Type1Atom).crossCons(Compound.nil)), ((Flowable) (null)), globals).getHead() == ((object) (Globals.FALSE))
				? ((env.lookupVariable(Symbols.StringContainsAtom)).apply(env.lookupVariable(Symbols.FullQualifyUnsafeStructAtom).crossCons(env.lookupVariable(Symbols.Type2Atom).crossCons(Compound.nil)), ((Flowable) (null)), globals).getHead() == ((object) (Globals.FALSE))
					? (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Globals.TRUE)).getHead() == ((object) (Globals.FALSE))
						? ((Flowable) (Globals.FALSE))
						: (env.lookupVariable(Symbols.SimplifyNativeDeclarationsAtom)).apply((env.lookupVariable(Symbols.SegmentAtom)).apply(env.lookupVariable(Symbols.S1Atom).crossAppend(env.lookupVariable(Symbols.Struct1Atom).crossCons(env.lookupVariable(Symbols.S2Atom).crossAppend(env.lookupVariable(Symbols.Struct2Atom).crossCons(env.lookupVariable(Symbols.S3Atom).crossAppend(Compound.nil))))), ((Flowable) (null)), globals).crossCons(Compound.nil), ((Flowable) (null)), globals))
					: (env.lookupVariable(Symbols.SimplifyNativeDeclarationsAtom)).apply((env.lookupVariable(Symbols.SegmentAtom)).apply(env.lookupVariable(Symbols.S1Atom).crossAppend((env.lookupVariable(Symbols.PercentStructureAtom)).apply(env.lookupVariable(Symbols.AttrsAtom).crossAppend(env.lookupVariable(Symbols.StructNameAtom).crossCons(env.lookupVariable(Symbols.VariablesListAtom).crossAppend(env.lookupVariable(Symbols.Variable2Atom).crossCons(env.lookupVariable(Symbols.RestStruct1Atom).crossAppend(Compound.nil))))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(Symbols.S2Atom).crossAppend(env.lookupVariable(Symbols.Struct2Atom).crossCons(env.lookupVariable(Symbols.S3Atom).crossAppend(Compound.nil))))), ((Flowable) (null)), globals).crossCons(Compound.nil), ((Flowable) (null)), globals))
				: (env.lookupVariable(Symbols.SimplifyNativeDeclarationsAtom)).apply((env.lookupVariable(Symbols.SegmentAtom)).apply(env.lookupVariable(Symbols.S1Atom).crossAppend(env.lookupVariable(Symbols.Struct1Atom).crossCons(env.lookupVariable(Symbols.S2Atom).crossAppend((env.lookupVariable(Symbols.PercentStructureAtom)).apply(env.lookupVariable(Symbols.AttrsAtom).crossAppend(env.lookupVariable(Symbols.StructNameAtom).crossCons(env.lookupVariable(Symbols.VariablesListAtom).crossAppend(env.lookupVariable(Symbols.Variable1Atom).crossCons(env.lookupVariable(Symbols.RestStruct2Atom).crossAppend(Compound.nil))))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(Symbols.S3Atom).crossAppend(Compound.nil))))), ((Flowable) (null)), globals).crossCons(Compound.nil), ((Flowable) (null)), globals);
		}
		/// <summary>
		/// Accepts only a one-element list; nil or a longer list yields the empty stream. The
		/// single element is matched starting from the empty PairFrame.nil, so no earlier bindings
		/// are present.
		/// </summary>
		public Flowable MatchTopLevel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchElement(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a SegmentAtom element is matched, by scanning the list slice its segmentValue
			// returns; any other element gives the empty stream.
			if ((object) exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (((object) exp)))).segmentValue()), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds where S1 ends. S1 is bound to a SegmentAtom from iseg to exp, empty at first; each
		/// failed try moves exp one cell on and calls setEnd on the same object used for the
		/// binding. Example: for (a b c), (a b c) is tried with S1 empty, then (b c) with S1
		/// covering (a), and so on. The first non-empty result is returned interleaved with a
		/// promise holding exp, iseg and the frame from before S1 was added, so the remaining split
		/// points are produced lazily.
		/// </summary>
		public Flowable MatchSegmentSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the incoming frame for the promise, since cframe is replaced by the extended
			// frame below.
			Frame cframe2 = cframe;
			Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom, ((Flowable) (segmentAtom))));
			while(!(exp == Compound.nil))
			{
				if (((Flowable) (flowable = MatchSequence(exp, cframe, env, globals))) != KStream.theEmptyStream)
				{
					return flowable.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) ((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new object[] {exp, iseg, cframe2, env, globals})))));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			// Here exp is nil and MatchSequence returns the empty stream for nil, so a scan that
			// found no match ends empty.
			return MatchSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first element as a PercentMethod form and, through flatmap, passes each
		/// resulting frame together with exp.cdr to a continuation object; a nil list gives the
		/// empty stream.
		/// </summary>
		public Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) ((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] {exp.cdr, env, globals})))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split scan as MatchSegmentSequence2, but the skipped prefix is bound to S2 and each
		/// position is tried with MatchPatternList, so S2 covers the elements passed over before
		/// the element that MatchPatternList accepts.
		/// </summary>
		public Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom, ((Flowable) (segmentAtom))));
			while(!(exp == Compound.nil))
			{
				if (((Flowable) (flowable = MatchPatternList(exp, cframe, env, globals))) != KStream.theEmptyStream)
				{
					return flowable.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) ((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 26, new object[] {exp, iseg, cframe2, env, globals})))));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			// As in the S1 scan, exp is nil here, so this gives the empty stream.
			return MatchPatternList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the current element with MatchFunctorArgs and hands exp.cdr to the continuation
		/// for each frame it yields; nil gives the empty stream.
		/// </summary>
		public Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) ((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] {exp.cdr, env, globals})))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentRest2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 to everything from exp to the end of the list, with no search, and returns the
		/// extended frame itself as the single result; the assignment only changes the local
		/// parameter.
		/// </summary>
		public Flowable BindSegmentRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3Atom, ((Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)))));
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp passes its check against
		/// PercentMethod; on success the returned form is cast to Compound and its cdr, the
		/// elements after the functor, are matched.
		/// </summary>
		public Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Symbols.PercentMethodAtom)))) != null)
			{
				return MatchArgsList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgsList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLiteralSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires the leading elements of exp to equal, by equalp and one by one, the slice bound
		/// to Atts, walking that SegmentAtom from start to end alongside exp. A mismatch or exp
		/// running out first gives the empty stream; an empty Atts slice compares nothing. Example:
		/// with Atts covering (x y) and exp (x y n t b), the loop leaves (n t b) for
		/// MatchBoundPair.
		/// </summary>
		public Flowable MatchLiteralSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = cframe.getBinding(Symbols.AttsAtom).firstValue();
			if ((object) sexp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (sexp));
				end = segmentAtom.getEnd();
				start = segmentAtom.getStart();
			}
			else
			{
				// Atts must hold a SegmentAtom; any other value raises an error instead of giving
				// a failed match.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// start and end are compared by reference, so the loop stops only when start reaches
			// the exact cell the segment ends at.
			while(start != end)
			{
				if (exp != Compound.nil)
				{
					if (!(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp.car)).equalp((start.car))))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return MatchBoundPair(exp, cframe, env, globals);
		}
		/// <summary>
		/// The next two elements must equal the values already bound to MethodName and then
		/// MethodType in the frame; a mismatch or a list that is too short gives the empty stream.
		/// The third element is matched as a PercentArgs form, and the resulting frames pass
		/// through two continuations in turn, the second receiving the elements after that third
		/// one.
		/// </summary>
		public Flowable MatchBoundPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || !((cframe.getBinding(Symbols.MethodNameAtom)).firstValue().equalp((exp.car)))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !((cframe.getBinding(Symbols.MethodTypeAtom)).firstValue().equalp((exp.car)))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchExpression(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) ((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] {env, globals}))))).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) ((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] {exp.cdr, env, globals})))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindNamedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNamedSegmentFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest2 to the slice from exp to the end of the list and returns that frame as the
		/// single result.
		/// </summary>
		public Flowable BindNamedSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest2Atom, ((Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)))));
		}
		/// <summary>
		/// Applies CheckArgumentsEquality to the two-element list of Args1 and Args2 looked up in
		/// env, and returns its result stream as is.
		/// </summary>
		public Flowable ApplyPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(Symbols.CheckArgumentsEqualityAtom)).apply(env.lookupVariable(Symbols.Args1Atom).crossCons(env.lookupVariable(Symbols.Args2Atom).crossCons(Compound.nil)), ((Flowable) (null)), globals);
		}
		public Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// Works like MatchFunctorArgs but checks against PercentArgs; the form's cdr is then bound
		/// as a whole.
		/// </summary>
		public Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Symbols.PercentArgsAtom)))) != null)
			{
				return MatchBodyArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchBodyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBodySegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Args2, the name ApplyPredicate looks up, to the whole argument list of the
		/// PercentArgs form, from exp to the end.
		/// </summary>
		public Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args2Atom, ((Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)))));
		}
		/// <summary>
		/// Checks the element against PercentMethod like MatchFunctorArgs, then scans the form's
		/// argument list with MatchHeadSequence.
		/// </summary>
		public Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Symbols.PercentMethodAtom)))) != null)
			{
				return MatchHeadArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchHeadSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split scan over the PercentMethod arguments: Atts is bound to the leading elements
		/// skipped so far, and each position is tried with MatchLeadingPair. This Atts binding is
		/// the slice that MatchLiteralSegment requires the second PercentMethod form to repeat.
		/// </summary>
		public Flowable MatchHeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AttsAtom, ((Flowable) (segmentAtom))));
			while(!(exp == Compound.nil))
			{
				if (((Flowable) (flowable = MatchLeadingPair(exp, cframe, env, globals))) != KStream.theEmptyStream)
				{
					return flowable.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) ((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new object[] {exp, iseg, cframe2, env, globals})))));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			// exp is nil at this point, and the result comes from MatchLeadingPair on the empty
			// remainder.
			return MatchLeadingPair(exp, cframe, env, globals);
		}
	}
}
