/*
 * Implements four rule clauses over parsed code trees, each matching an argument list whose first
 * element is a recordset reference and answering with a truth value or a computed form. apply
 * picks the clause by closureid and runs its Match...Args chain to produce binding frames. For
 * clauses 3, 2 and 0 it then either evaluates the body once, in the closure environment extended
 * with the first frame, or, when exp is RuleSymbols.CallXOperatorSymbol, maps the body over every
 * frame through call. Multi-part patterns are matched left to right. Each step matches one
 * sub-expression into a stream of frames, then flatmaps a GenericInternalFunction whose integer
 * label tells call which continuation to resume with the saved rest of the list, environment and
 * globals. The nested IfCallMatcher supplies the pattern used by the block clause.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using RuleSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq.RuleSymbols;

namespace Zenletia.VBUpgrade {
	/// <summary>
	/// Rule clauses that test how a recordset reference is used.
	/// </summary>
	[Serializable]
	public class RecordsetRefClosure : ClosureAtom {
		/// <summary>
		/// Clause 3 pattern: expects exactly two arguments, the reference and an expression of the
		/// form (Dot ref (Id RecordsetMemberName)). The first argument is bound to RsRefSymbol in a
		/// fresh frame so later steps can compare against it. An empty list, or one with fewer or
		/// more than two elements, yields KStream.theEmptyStream. Example: (r, (Dot r (Id
		/// RecordsetMemberName))) binds r, passes the single remaining element on, and ends with
		/// the frame holding r.
		/// </summary>
		public Flowable MatchMemberAccessArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil) {
				frame = frame.addBinding(new Binding(RuleSymbols.RsRefSymbol, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchMemberDot(exp.car, frame, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exp is a compound headed by DotSymbol; wfeFunctorCheckExpression
		/// gives null otherwise, and the cdr of its result is the Dot's argument list.
		/// </summary>
		public Flowable MatchMemberDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.DotSymbol)) != null) {
				return MatchMemberDotArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Dot's first argument must equal, by equalp, the value bound to RsRefSymbol in
		/// cframe, and exactly one argument must follow it, which is handed to MatchMemberId. This
		/// relies on the caller having bound RsRefSymbol before this runs.
		/// </summary>
		public Flowable MatchMemberDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchMemberId(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMemberId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) {
				return MatchMemberIdArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Leaf test: the Id must hold exactly one element equal to
		/// MigrationConstants.RecordsetMemberName. On success the unchanged frame is returned as
		/// the result, carrying only the RsRefSymbol binding.
		/// </summary>
		public Flowable MatchMemberIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)MigrationConstants.RecordsetMemberName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 3; it reads no bindings and reports true whenever the pattern matched.
		/// </summary>
		public Flowable MemberAccessBody(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		/// <summary>
		/// Clause 2 entry: same two-argument shape as clause 3, but the second argument must be an
		/// equality whose left side is a three-level Dot chain rooted at a ValInArray over (Dot ref
		/// (Id InnerMemberName)), and whose right side is IndexValue.
		/// </summary>
		public Flowable MatchEqualityArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil) {
				frame = frame.addBinding(new Binding(RuleSymbols.RsRefSymbol, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchEquality(exp.car, frame, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEquality(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.EqualityOperatorSymbol)) != null) {
				return MatchEqualityOperands(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the left operand first, producing a stream of frames, then flatmaps label 4 so
		/// that call runs MatchEqualityRightOperand on each frame with the remaining operands saved
		/// in locals[0]. The locals order (rest, env, globals) must agree with the casts in call.
		/// For operands (L, IndexValue), the left chain yields one frame and the right check then
		/// sees the one-element list (IndexValue) and returns that frame.
		/// </summary>
		public Flowable MatchEqualityOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable leftMatches = MatchOuterDot(exp.car, cframe, env, globals);
				RecordsetRefClosure _this = this;
				int methodLabel = 4;
				object[] locals = new object[3];
				locals[0] = exp.cdr;
				locals[1] = env;
				locals[2] = globals;
				return leftMatches.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for label 4: exactly one operand must remain and it must equalp
		/// MigrationConstants.IndexValue, so an equality with three operands or a different
		/// right-hand value fails.
		/// </summary>
		public Flowable MatchEqualityRightOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)MigrationConstants.IndexValue)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOuterDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.DotSymbol)) != null) {
				return MatchOuterDotArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Outermost Dot: its target is matched as the middle Dot, then label 3 resumes with the
		/// rest of the arguments to check the member Id against OuterMemberName.
		/// </summary>
		public Flowable MatchOuterDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable targetMatches = MatchMiddleDot(exp.car, cframe, env, globals);
				RecordsetRefClosure _this = this;
				int methodLabel = 3;
				object[] locals = new object[3];
				locals[0] = exp.cdr;
				locals[1] = env;
				locals[2] = globals;
				return targetMatches.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for label 3: the outer Dot must have exactly one argument after its target.
		/// </summary>
		public Flowable MatchOuterDotMember(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchOuterId(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOuterId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) {
				return MatchOuterIdArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOuterIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)MigrationConstants.OuterMemberName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMiddleDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.DotSymbol)) != null) {
				return MatchMiddleDotArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Middle Dot: its target must be a ValInArray; label 2 then checks that one member Id
		/// naming MiddleMemberName follows.
		/// </summary>
		public Flowable MatchMiddleDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable targetMatches = MatchValInArray(exp.car, cframe, env, globals);
				RecordsetRefClosure _this = this;
				int methodLabel = 2;
				object[] locals = new object[3];
				locals[0] = exp.cdr;
				locals[1] = env;
				locals[2] = globals;
				return targetMatches.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMiddleDotMember(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchMiddleId(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMiddleId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) {
				return MatchMiddleIdArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMiddleIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)MigrationConstants.MiddleMemberName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValInArray(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.ValInArraySymbol)) != null) {
				return MatchValInArrayArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The array operand is matched as the inner Dot on the reference, and label 1 then
		/// requires exactly one index argument equal to IndexValue, the same constant the
		/// equality's right operand is compared with.
		/// </summary>
		public Flowable MatchValInArrayArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable arrayMatches = MatchInnerDot(exp.car, cframe, env, globals);
				RecordsetRefClosure _this = this;
				int methodLabel = 1;
				object[] locals = new object[3];
				locals[0] = exp.cdr;
				locals[1] = env;
				locals[2] = globals;
				return arrayMatches.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValInArrayIndex(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)MigrationConstants.IndexValue)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInnerDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.DotSymbol)) != null) {
				return MatchInnerDotArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Inner Dot: as in MatchMemberDotArgs, the first argument must be the bound reference and
		/// exactly one member argument must follow, which is checked against InnerMemberName.
		/// </summary>
		public Flowable MatchInnerDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchInnerId(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInnerId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) {
				return MatchInnerIdArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInnerIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)MigrationConstants.InnerMemberName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 2; true whenever the whole equality chain matched.
		/// </summary>
		public Flowable EqualityBody(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		/// <summary>
		/// Clause 1 accepts any two arguments without inspecting them, binding the first to
		/// RsRefSymbol and the second to ConditionSymbol; any other length fails.
		/// </summary>
		public Flowable MatchConditionArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Binding(RuleSymbols.RsRefSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(RuleSymbols.ConditionSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 1 answers false whenever its two-argument shape matched, whatever the
		/// bound values are.
		/// </summary>
		public Flowable ConditionBody(Environment env, Globals globals) {
			return Globals.FALSE;
		}
		/// <summary>
		/// Clause 0: after binding the reference, the single remaining argument is passed to
		/// MatchSchArgs together with a matcher list holding one IfCallMatcher built over env. The
		/// resulting frames are flatmapped through a SchMatcherInternalFunction keyed on SchSymbol,
		/// with the same matcher list and argument.
		/// </summary>
		public Flowable MatchBlockArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil) {
				frame = frame.addBinding(new Binding(RuleSymbols.RsRefSymbol, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new IfCallMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol, new SchMatcherFuncList(new IfCallMatcher(env), null), exp.car, env));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 0: looks up the function bound to PowerSymbol and applies it to an
		/// argument list chained with crossCons from the values of SchSymbol and
		/// DataSetBlockSymbol, ending in Compound.nil. DataSetBlockSymbol comes from
		/// IfCallMatcher.BindBlocks, so env must be extended with a frame from the block match.
		/// </summary>
		public Flowable BlockBody(Environment env, Globals globals) {
			return env.lookupVariable(RuleSymbols.PowerSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.DataSetBlockSymbol).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Labels 1 to 4 resume the equality
		/// chain with arg as the current frame and state holding (rest, env, globals). Labels 6, 5
		/// and 0 run the member-access, equality and block bodies for one element of a binding
		/// stream, with state holding only globals. Each label must agree with the number passed
		/// where the function is created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable flow = null;
			switch (label) {
				case 6 : {
					// The frame is taken from the head of arg and adjoined to the closure's own
					// env; the result is stored in the static InternalFunction.addjoinresult
					// before the body runs with it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flow = MemberAccessBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 5 : {
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flow = EqualityBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 4 : {
					flow = MatchEqualityRightOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 3 : {
					flow = MatchOuterDotMember((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 2 : {
					flow = MatchMiddleDotMember((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 1 : {
					flow = MatchValInArrayIndex((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 0 : {
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flow = BlockBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
			}
			return flow;
		}
		/// <summary>
		/// Selects which clause apply runs: 3 member access, 2 equality, 1 condition, 0 block. Any
		/// other value leaves both flow and bindings null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment is passed to the ClosureAtom base; globals is not kept.
		/// </summary>
		public RecordsetRefClosure(int cid, Environment env, Globals globals) : base ((Environment)env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the clause chosen by closureid on args. exp acts as a mode: when it is
		/// CallXOperatorSymbol every matching frame is evaluated and the result is a stream,
		/// otherwise only the frame from getHead is used. Emptiness is tested by reference against
		/// KStream.theEmptyStream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable flow = null;
			Flowable bindings = null;
			switch (closureid) {
				case 3 : {
					bindings = MatchMemberAccessArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream) {
						if (exp != RuleSymbols.CallXOperatorSymbol) {
							flow = MemberAccessBody(env.adjoin((Frame)bindings.getHead()), globals);
						} else {
							Flowable stream = bindings;
							RecordsetRefClosure _this = this;
							int methodLabel = 6;
							object[] locals = new object[1];
							locals[0] = globals;
							flow = stream.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
						}
					}
					break;
				}
				case 2 : {
					bindings = MatchEqualityArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream) {
						if (exp != RuleSymbols.CallXOperatorSymbol) {
							flow = EqualityBody(env.adjoin((Frame)bindings.getHead()), globals);
						} else {
							Flowable temp = bindings;
							RecordsetRefClosure _this = this;
							int methodLabel = 5;
							object[] locals = new object[1];
							locals[0] = globals;
							flow = temp.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
						}
					}
					break;
				}
				case 1 : {
					// Clause 1 has no stream mode: its body runs on the head frame even when exp
					// is CallXOperatorSymbol.
					bindings = MatchConditionArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream) {
						flow = ConditionBody(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				}
				case 0 : {
					bindings = MatchBlockArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream) {
						if (exp != RuleSymbols.CallXOperatorSymbol) {
							flow = BlockBody(env.adjoin((Frame)bindings.getHead()), globals);
						} else {
							Flowable prefix = bindings;
							RecordsetRefClosure _this = this;
							int methodLabel = 0;
							object[] locals = new object[1];
							locals[0] = globals;
							flow = prefix.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
						}
					}
					break;
				}
			}
			// On a failed match, CallX mode yields an empty stream, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if (bindings == KStream.theEmptyStream) {
				if (exp == RuleSymbols.CallXOperatorSymbol) {
					flow = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						flow = (Flowable)exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return flow;
		}
		/// <summary>
		/// Copies keep the clause id but bind to the given environment; null is passed for globals,
		/// which the constructor does not read.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RecordsetRefClosure(closureid, env, null);
		}
		/// <summary>
		/// Matches an If whose condition calls a function on the recordset reference.
		/// </summary>
		[Serializable]
		public class IfCallMatcher : SchMatcherFunc {
			private Environment env = null;
			public IfCallMatcher(Environment e) {
				env = e;
			}
			/// <summary>
			/// Matches (If C B1 B2), where C must be a Call of the function named FunctionName with
			/// the bound reference as its only argument; label 1 then binds the two remaining If
			/// arguments.
			/// </summary>
			public Flowable MatchIf(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IfSymbol)) != null) {
					return MatchIfArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchIfArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					Flowable conditionMatches = MatchCall(exp.car, cframe, env, globals);
					RecordsetRefClosure.IfCallMatcher _this = this;
					int methodLabel = 1;
					object[] locals = new object[3];
					locals[0] = exp.cdr;
					locals[1] = env;
					locals[2] = globals;
					return conditionMatches.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Continuation for label 1: exactly two elements must follow the condition. The first
			/// is bound to DataReaderBlockSymbol and the second to DataSetBlockSymbol, on top of
			/// the frame from the call match. An If with one branch or with more than two fails.
			/// </summary>
			public Flowable BindBlocks(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp.Length() == 2) {
					cframe = cframe.addBinding(new Binding(RuleSymbols.DataReaderBlockSymbol, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(RuleSymbols.DataSetBlockSymbol, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.CallSymbol)) != null) {
					return MatchCallArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Matches the function Id first, then label 0 checks the call's argument list against
			/// the reference.
			/// </summary>
			public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					Flowable functionMatches = MatchFunctionId(exp.car, cframe, env, globals);
					RecordsetRefClosure.IfCallMatcher _this = this;
					int methodLabel = 0;
					object[] locals = new object[3];
					locals[0] = exp.cdr;
					locals[1] = env;
					locals[2] = globals;
					return functionMatches.flatmap(new GenericInternalFunction(_this, methodLabel, locals));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The call must take exactly one argument, equal by equalp to the value bound to
			/// RsRefSymbol. This needs the reference binding made by MatchBlockArgs to be present
			/// in cframe.
			/// </summary>
			public Flowable MatchCallArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchFunctionId(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) {
					return MatchFunctionIdArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The function Id must contain exactly one element equal to
			/// MigrationConstants.FunctionName.
			/// </summary>
			public Flowable MatchFunctionIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)MigrationConstants.FunctionName)) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Labels here are local to IfCallMatcher: 0 resumes after the function Id, 1 after the
			/// condition.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable flow = null;
				switch (label) {
					case 1 : {
						flow = BindBlocks((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					}
					case 0 : {
						flow = MatchCallArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					}
				}
				return flow;
			}
			/// <summary>
			/// Entry point for the Sch matcher list; matching starts at the If node.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchIf(exp, cframe, env, globals);
			}
		}
	}
}
