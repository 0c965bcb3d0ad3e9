/*
 * Implements a family of rewrite rules as one closure, with closureid choosing which rule apply
 * runs. Each rule matches the argument list into a stream of binding frames. It then adjoins the
 * first frame, or in all-solutions mode every frame, to the captured environment and builds its
 * result from the bound names. Multi-step matches are written in continuation style: a label and a
 * packed state array go to GenericInternalFunction or GenericPromise, which later call back into
 * call to unpack them. Rule 1 evaluates each argument through a nested rule-2 closure before
 * evaluating the functor, and rule 3 rewrites one pattern inside an argument list.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq {

	/// <summary>
	/// Closure atom whose behaviour depends only on closureid and the captured environment, so
	/// getcopy can rebind it by id alone.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure : ClosureAtom {

		/// <summary>
		/// The globals argument is not stored; only the id and the environment given to the base
		/// are kept, which is why getcopy can pass null for it.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
		/// <summary>
		/// Rules 0 to 3 are handled in apply; any other value leaves both the match and the result
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// exp is the call expression. When it is MigrationSymbols.CallxOperator the caller wants
		/// every solution, so rules 1 and 3 flat-map over all matching frames instead of using only
		/// the stream head.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable b4 = null;
			Flowable flag = null;

			switch(closureid) {
				case 2: 
					flag = this.MatchSingleBinding(args, env, globals);
					// Only the first frame of the match stream is adjoined, so rule 2 yields a
					// single result.
					if (flag != KStream.theEmptyStream)
						b4 = this.ApplyBoundRule((env.adjoin((Frame)flag.getHead())), globals);

				break; 
				case 3: 
					flag = this.MatchSegmentSequence(args, env, globals);
					// Outside all-solutions mode only the first way of splitting the list is
					// rewritten.
					if (flag != KStream.theEmptyStream)
						if (exp != MigrationSymbols.CallxOperator) {
							b4 = this.BuildRuleSet((env.adjoin((Frame)flag.getHead())), globals);
						} else {
							// Label 7 sends each frame back through call, which adjoins it and
							// runs BuildRuleSet.
							b4 = flag.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
						}

				break; 
				case 0: 
					flag = this.MatchBindingArgument(args, env, globals);
					if (flag != KStream.theEmptyStream)
						b4 = this.DefineTailRules((env.adjoin((Frame)flag.getHead())), globals);

				break; 
				case 1: 
					flag = this.MatchFirstArgument(args, env, globals);
					if (flag != KStream.theEmptyStream)
						if (exp != MigrationSymbols.CallxOperator) {
							b4 = this.DefineSecondaryRules((env.adjoin((Frame)flag.getHead())), globals);
						} else {
							// Label 1 sends each frame through call to DefineSecondaryRules.
							b4 = flag.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}

				break; 
			}

			// On no match, an all-solutions caller gets an empty stream, a symbol is returned
			// unchanged, and any other expression raises OutOfTheLanguageException.
			if (flag == KStream.theEmptyStream) {
				if (exp == MigrationSymbols.CallxOperator) {
					return KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					return exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}

			return b4;
		}

		/// <summary>
		/// Rebinds the same rule to another environment; null globals is accepted because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure(closureid, env, null);
		}

		/// <summary>
		/// label picks the step and state holds the values its creator packed, in that creator's
		/// order; arg is the frame from the previous step. Labels 6, 4 and 2 resume a segment
		/// search one element further, labels 5 and 3 continue after a segment element, and label 0
		/// records the original expression.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable tmp = null;

			switch(label) {
				case 7: 
					// The adjoined environment passes through the shared static
					// InternalFunction.addjoinresult, so that field holds whatever the latest
					// label 7 or 1 call stored.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					tmp = this.BuildRuleSet(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6: 
					// Restarts from exp.cdr with the frame saved before S1 was bound, so the next
					// solution has S1 one element longer and carries no stale S1 binding.
					tmp = this.MatchSegmentSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5: 
					// state[0] is the list after the element MatchFunctorExpression accepted; arg
					// is a frame already holding S1 and EventName.
					tmp = this.MatchSegmentPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4: 
					tmp = this.MatchSegmentPatternFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3: 
					tmp = this.MatchStringPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2: 
					tmp = this.MatchFunctorSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					tmp = this.DefineSecondaryRules(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0: 
					tmp = this.BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}

			return tmp;
		}

		/// <summary>
		/// Rule 3 matcher: splits args into S1, an element accepted by MatchFunctorExpression, S2,
		/// a string element equal to the captured EventName, and the remainder S3. Example: for (a
		/// F b s c), where F binds EventName and s has exactly those characters, the frame binds
		/// S1=(a), S2=(b), S3=(c).
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return this.MatchSegmentSequenceFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries S1 lengths from zero upward. The bound SegmentAtom is the object whose end setEnd
		/// advances, so each loop pass lengthens S1 in place. On the first success the remaining
		/// lengths are left to a GenericPromise interleaved with the current results.
		/// </summary>
		public Flowable MatchSegmentSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, seg));
			while (exp != Compound.nil) {
				if ((result = this.MatchSequenceElements(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return result.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr; seg.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream: no element is left to match after
			// S1.
			return this.MatchSequenceElements(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the first element, then continues through label 5 with the S2 search over the
		/// elements after it.
		/// </summary>
		public Flowable MatchSequenceElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable result = this.MatchFunctorExpression(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchSegmentPatternFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same shortest-first segment search as MatchSegmentSequenceFrom, binding S2 and resuming
		/// through label 4.
		/// </summary>
		public Flowable MatchSegmentPatternFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, seg));
			while (exp != Compound.nil) {
				if ((result = this.MatchStringElements(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr; seg.setEnd(exp);
			}
			return this.MatchStringElements(exp, cframe, env, globals);
		}

		/// <summary>
		/// The element must be a string whose characters equal EventName before label 3 binds S3 to
		/// the rest.
		/// </summary>
		public Flowable MatchStringElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable result = this.MatchStringAtom(exp.car, cframe, env, globals);
				return result.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchStringPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindSegmentToRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S3 takes the entire remaining list from exp to nil, so this step always succeeds with
		/// one frame.
		/// </summary>
		public Flowable BindSegmentToRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(MigrationSymbols.S3, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return this.MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchLiteralSegment(exp, cframe, env, globals);
		}

		/// <summary>
		/// The character list must equal the EventName segment exactly: characters from segment
		/// start to end must match in order under equalp, and MatchEndOfInput rejects leftovers.
		/// EventName must already be a SegmentAtom in this frame, or an exception is thrown.
		/// Example: segment a,b matches list a,b but fails a,b,c and a.
		/// </summary>
		public Flowable MatchLiteralSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound end = null;
			Compound start = null;
			Sexp bound = cframe.getBinding(MigrationSymbols.EventName).firstValue();
			if (bound is SegmentAtom) {
				SegmentAtom seg = (SegmentAtom)bound;
				end = seg.getEnd();
				start = seg.getStart();
			} else {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (start != end) {
				if (exp == Compound.nil || !exp.car.equalp(start.car)) {
					return KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return this.MatchEndOfInput(exp, cframe, env, globals);
		}

		public Flowable MatchEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts an element that WfeHelper.wfeFunctorCheckExpression validates against
		/// RenamesToType, then requires exactly one string argument, whose characters go to
		/// MatchFunctorSegment.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.RenamesToType)) != null) {
				return this.MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return this.MatchStringArgument(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchStringArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return this.MatchCharArgument(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCharArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchFunctorSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds EventName to a prefix of the characters, trying prefixes from empty upward until
		/// the rest passes MatchEightElementForm. That check demands exactly eight characters, so
		/// only one prefix can succeed: for 11 characters EventName gets the first 3. Longer
		/// prefixes resume through label 2.
		/// </summary>
		public Flowable MatchFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.EventName, seg));
			while (exp != Compound.nil) {
				if ((result = this.MatchEightElementForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr; seg.setEnd(exp);
			}
			return this.MatchEightElementForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the list has exactly eight characters equal, position by position, to
		/// the AtomTable constants below, and returns the frame unchanged.
		/// </summary>
		public Flowable MatchEightElementForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() != 8)
				return KStream.theEmptyStream;
			if (!exp.car.equalp((Sexp)AtomTable.CharUnderscore))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)AtomTable.CharR))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)AtomTable.CharE))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)AtomTable.CharN))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)AtomTable.CharA))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)AtomTable.CharM))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)AtomTable.CharE))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)AtomTable.CharD))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Applies the EventDeclType value to this list: S1's elements, then RenamesToType applied
		/// to a one-element list holding StringKeyword applied to EventName's characters plus five
		/// AtomTable characters, then S2's elements, then StringKeyword applied to EventName alone,
		/// then S3's elements. In the (a F b s c) example, a, b and c stay in place around the two
		/// rebuilt items.
		/// </summary>
		public Flowable BuildRuleSet(Environment env, Globals globals) {
			return env.lookupVariable(MigrationSymbols.EventDeclType).apply(
				env.lookupVariable(MigrationSymbols.S1).crossAppend(
					env.lookupVariable(MigrationSymbols.RenamesToType).apply(
						env.lookupVariable(MigrationSymbols.StringKeyword).apply(
							env.lookupVariable(MigrationSymbols.EventName).crossAppend(((Sexp)AtomTable.CharCapitalE).crossCons(((Sexp)AtomTable.CharV).crossCons(((Sexp)AtomTable.CharE).crossCons(((Sexp)AtomTable.CharN).crossCons(((Sexp)AtomTable.CharT).crossCons((Flowable)Compound.nil)))))),
							null, globals).crossCons((Flowable)Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(MigrationSymbols.S2).crossAppend(
							env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.EventName).crossAppend((Flowable)Compound.nil), null, globals).crossCons(
								env.lookupVariable(MigrationSymbols.S3).crossAppend((Flowable)Compound.nil))))),
				null, globals);
		}

		/// <summary>
		/// Rule 1 matcher: args must hold exactly one expression that passes
		/// WfeHelper.wfeCheckExpression and is non-empty; the frame binds Functor to its head, Rest
		/// to its arguments and OriginalStructure to the whole expression.
		/// </summary>
		public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return this.MatchArgumentSequence(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgumentSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable result = this.MatchWellFormedExpression(exp, cframe, env, globals);
			// Label 0 adds the OriginalStructure binding to each frame the structural match
			// produced.
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.OriginalStructure, (Flowable) exp));
			return cframe;
		}

		public Flowable MatchWellFormedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return this.MatchPairHead((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Empty lists fail here, so Functor is bound whenever Rest is.
		/// </summary>
		public Flowable MatchPairHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Functor, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.BindRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Maps a new rule-2 closure over Rest through the MapSegment value and defines the result
		/// as NewRest. It then evaluates Functor against the optimized environment and applies that
		/// to NewRest, defining Result. NewRest must be defined first because the second line reads
		/// it, and each definition is forced with forceAllSolutions before the next step.
		/// </summary>
		public Flowable DefineSecondaryRules(Environment env, Globals globals) {
			((Sexp)env.defineVariable(MigrationSymbols.NewRest, env.lookupVariable(MigrationSymbols.MapSegment).apply((new RuleClosure(2, env, globals)).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), null, globals).apply(env.lookupVariable(MigrationSymbols.NewRest).crossAppend((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.Result);
		}

		/// <summary>
		/// Rule 2 matcher: binds XKeyword to the only argument; zero or several arguments give no
		/// match.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.XKeyword, (Flowable) exp.car)); return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the EvalDepthFirst value to a one-element list holding XKeyword's value.
		/// </summary>
		public Flowable ApplyBoundRule(Environment env, Globals globals) {
			return env.lookupVariable(MigrationSymbols.EvalDepthFirst).apply(env.lookupVariable(MigrationSymbols.XKeyword).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Rule 0 matcher, matching exactly like MatchSingleBinding.
		/// </summary>
		public Flowable MatchBindingArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.XKeyword, (Flowable) exp.car)); return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the Eval value to XKeyword's value and the optimized environment, forces it into
		/// Result and returns it by lookup.
		/// </summary>
		public Flowable DefineTailRules(Environment env, Globals globals) {
			((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.XKeyword).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.Result);
		}

	}
}
