/*
 * Rewrites argument lists by pattern matching, using one of four rules chosen per instance by
 * closureid. In apply, a Parse or Begin method matches the arguments into a stream of binding
 * frames. A Build or Lookup method then evaluates a result in the closure environment adjoined
 * with a matched frame. When the caller passes Callxoperator, every matching frame is processed
 * lazily through flatmap callbacks that reenter call with a numeric label; otherwise only the head
 * frame is used. Rule 3 searches for a marked element anywhere in the list, using promises so that
 * later positions are tried only on demand.
 */
using System;
namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// The labels given to GenericInternalFunction and GenericPromise in this class must match the
	/// cases handled in call.
	/// </summary>
	[System.Serializable]
	public class JoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Starts the rule-3 search at the first element with an empty frame; exp is passed twice
		/// because S1 spans from the list start (iseg) to the current position (exp).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return JoinSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the positions of the list; at each one S1 is bound to the elements before it, and
		/// FlatMapTail tries to match the element there. The first non-empty stream is returned,
		/// interleaved with a promise that resumes the walk later, so further splits are produced
		/// only when demanded. Example: for (x (&amp; T &lt;empty&gt;) y), position one fails, and
		/// position two yields S1=(x), TheType=T, S2=(y). If no position matches, the empty stream
		/// comes back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame from before S1 was added; the resumed walk starts from it so that it
			// binds a fresh S1 instead of stacking a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame binformerly = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable finformerly = null;
			// One segment object is bound into cframe and then mutated by setEnd as exp advances,
			// so the binding always covers iseg up to the current position; it starts out empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (iseg2))));
			for (; ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); )
			{
				// The assignment inside the test keeps the match stream for the return below.
				if (!(((finformerly = FlatMapTail(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// Label 2 reenters call, which passes exp.cdr to JoinSegments, so the resumed
					// search starts one element past the position just matched.
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((finformerly).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this)), 2, new Object[]
					{
									((Object) (exp)),
									((Object) (iseg)),
									((Object) (binformerly)),
									((Object) (env)),
									((Object) (globals))
					}))))));
				}
				exp = (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp))).cdr;
				// Extends S1 to include the element that just failed to match.
				iseg2.setEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)));
			}
			// exp is nil here, so FlatMapTail yields the empty stream.
			return (FlatMapTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), cframe, env, globals));
		}
		/// <summary>
		/// Matches the first element as a specifier and, for each resulting frame, binds the rest
		/// of the list to S2 through call label 1 and ScanRemaining. A nil list gives the empty
		/// stream, which JoinSegments reads as no match at this position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Each frame from ExpandSpecifier arrives in call as arg; exp.cdr travels in
				// state[0] because it is the tail that S2 must cover.
				return ((ExpandSpecifier(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).car, cframe, env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this)), 1, new Object[]
				{
						((Object) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr)),
						((Object) (env)),
						((Object) (globals))
				})))));
			}
			else
			{
				return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			}
		}
		/// <summary>
		/// Entry point for label 1; binding the tail cannot fail, so each incoming frame yields
		/// exactly one extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindScanSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindScanSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds S2 to a segment from exp to nil, that is, every remaining element; an empty
			// tail gives an empty segment, and the extended frame itself is returned as the
			// result.
			return ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))));
		}
		/// <summary>
		/// Succeeds only when exp has the functor AmpFunType. The check's non-null result is
		/// treated as a Compound, whose cdr holds the specifier's parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSpecifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (UpgradeSymbols.AmpFunType)))) != null))
			{
				return (ParseTwoPartClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals));
			}
			else
			{
				return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			}
		}
		/// <summary>
		/// Requires exactly two parts: the first is bound to TheType, and the second must be an
		/// empty SegmentAtom. Anything else returns the empty stream to signal no match. Example:
		/// parts (T &lt;empty segment&gt;) give a frame with TheType=T, while (T U) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoPartClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((((exp).Length() != 2))))
			{
				cframe = ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TheType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				exp = exp.cdr;
				// Fails on a second part that is not a segment as well as on a segment that is not
				// empty.
				if (!((((exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) && ((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp.car))).isEmpty()))))
				{
					return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
				}
				exp = exp.cdr;
				return ((cframe));
			}
			else
			{
				return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			}
		}
		/// <summary>
		/// Reassembles the split list without the marker: LowestNumericType is applied to a list
		/// built by appending S1, consing TheType as a single element, then appending S2. Example:
		/// S1=(x), TheType=T, S2=(y) gives the argument list (x T y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (((env.lookupVariable(UpgradeSymbols.LowestNumericType)).apply(((env.lookupVariable(UpgradeSymbols.S1)).crossAppend(((env.lookupVariable(UpgradeSymbols.TheType)).crossCons(((env.lookupVariable(UpgradeSymbols.S2)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)));
		}
		/// <summary>
		/// Needs at least three arguments, binding them in order to Type1, Type2 and Type3, with
		/// the remainder (possibly empty) bound to Rest. Fewer than three give the empty stream.
		/// Example: (a b c d) binds Type1=a, Type2=b, Type3=c, Rest=(d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseJoinArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((((exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			}
			else
			{
				cframe = ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				exp = exp.cdr;
			}
			if (!((((exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			}
			else
			{
				cframe = ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				exp = exp.cdr;
			}
			if (!((((exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			}
			else
			{
				cframe = ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				exp = exp.cdr;
			}
			return ((BindJoinSegment(exp, exp, cframe, env, globals)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Rest to every element from exp onward; this always succeeds and returns the
			// extended frame.
			return ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))));
		}
		/// <summary>
		/// Folds the first two arguments first: LowestNumericType is applied to (Type1 Type2), and
		/// that result becomes the first element of an outer call on Type3 followed by Rest's
		/// elements. Example: (a b c d) becomes outer(inner(a b) c d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNestedJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (((env.lookupVariable(UpgradeSymbols.LowestNumericType)).apply((((env.lookupVariable(UpgradeSymbols.LowestNumericType)).apply(((env.lookupVariable(UpgradeSymbols.Type1)).crossCons(((env.lookupVariable(UpgradeSymbols.Type2)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)).crossCons(((env.lookupVariable(UpgradeSymbols.Type3)).crossCons(((env.lookupVariable(UpgradeSymbols.Rest)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)));
		}
		/// <summary>
		/// Accepts exactly two arguments, binding Type1 and Type2; any other count, including zero,
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBinaryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((((exp).Length() == 2))))
			{
				return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			}
			else
			{
				cframe = ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				exp = exp.cdr;
				cframe = ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				exp = exp.cdr;
				return ((cframe));
			}
		}
		/// <summary>
		/// Expands each argument separately with ExpandTypeDefaultProps, then passes the two
		/// results as a two-element list to LowestNumericType2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildUnionPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (((env.lookupVariable(UpgradeSymbols.LowestNumericType2)).apply(((env.lookupVariable(UpgradeSymbols.ExpandTypeDefaultProps)).apply(((env.lookupVariable(UpgradeSymbols.Type1)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((env.lookupVariable(UpgradeSymbols.ExpandTypeDefaultProps)).apply(((env.lookupVariable(UpgradeSymbols.Type2)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)));
		}
		/// <summary>
		/// Matches only a one-element list. A nil list, or one whose cdr is not nil, gives the
		/// empty stream; otherwise the element is bound to Type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((((((exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((((exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
			{
				cframe = ((cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				return ((cframe));
			}
			else
			{
				return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			}
		}
		/// <summary>
		/// Rule 0 returns its single argument as bound in Type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (((env.lookupVariable(UpgradeSymbols.Type))));
		}
		/// <summary>
		/// Reentry point for the callbacks created in this class: label selects the continuation,
		/// and state holds the values captured when it was made, in the same order. arg is the item
		/// produced upstream, a frame for label 1 and a value whose head is a frame for labels 0
		/// and 3. A label matching no case returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			switch (label)
			{
			
				case 3:
			{
				// The adjoined environment passes through the static
				// InternalFunction.addjoinresult field and is read back at once, so the builder
				// sees this frame's bindings on top of the closure environment.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
				value = BuildJoinResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
				break;
			}
			
				case 2:
			{
				// Resumes the rule-3 walk one position past the match; the state order matches the
				// array built in JoinSegments.
				value = JoinSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
				break;
			}
			
				case 1:
			{
				// state[0] is the tail after the matched element, which ScanRemaining binds to S2.
				value = ScanRemaining(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				break;
			}
			
				case 0:
			{
				// Same as label 3, but for the nested-join rule.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
				value = BuildNestedJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
				break;
			}
			
			}//end of switch-statement
			return value;
		}//end of method call
		/// <summary>
		/// Chooses the rule that apply runs: 3 splits around a marked element, 2 nests a join over
		/// three or more arguments, 1 expands a pair, and 0 returns a single argument.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores the rule id; env goes to the base class, which apply and call read as env.
		/// </summary>
		public JoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the rule's parser, then builds a result from the first frame or, when
		/// exp is Callxoperator, from every frame lazily via flatmap. Rules 1 and 0 always use the
		/// head frame only. If nothing matches, a Callxoperator request yields the empty stream, a
		/// symbol exp is returned unchanged, and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;
			// An id outside 0..3 leaves check null, so the fallback below is skipped and null is
			// returned.
			switch (closureid)
			{
			
				case 3:
				check = BeginJoin(args, env, globals);
				if (!((check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// immediate 
					if (!((exp == UpgradeSymbols.Callxoperator)))
					{
						value = BuildJoinResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (check.getHead()))), globals);
					}
					else
					{
						// Label 3 in call builds the result for each frame; globals travels in
						// state[0].
						value = (check).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this)), 3, new Object[]
						{
								((Object) (globals))
						}))));
					}
				}
				break;
			
				case 2:
				check = ParseJoinArgs(args, env, globals);
				if (!((check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// immediate 
					if (!((exp == UpgradeSymbols.Callxoperator)))
					{
						value = BuildNestedJoin(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (check.getHead()))), globals);
					}
					else
					{
						// Label 0 in call does the same with BuildNestedJoin.
						value = (check).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this)), 0, new Object[]
						{
								((Object) (globals))
						}))));
					}
				}
				break;
			
				case 1:
				check = ParseBinaryArgs(args, env, globals);
				if (!((check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					value = BuildUnionPlan(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (check.getHead()))), globals);
				}
				break;
			
				case 0:
				check = ParseSingleArg(args, env, globals);
				if (!((check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					value = LookupHead(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (check.getHead()))), globals);
				}
				break;
			
			}
			// Handles a match failure from any of the four rules.
			if (((check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// immediate 
				if (((exp == UpgradeSymbols.Callxoperator)))
				{
					value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						value = exp;
					}
					else
					{
						throw ((Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException) (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp)));
					}
				}
			}
			return value;
		}//end of method apply
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Makes a closure with the same rule over another environment, passing globals as
			// null.
			return (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom) (new JoinClosure(closureid, env, null))));
		}//end of method getcopy
	}
}
