/*
 * Matches a call's argument list against one of four case-list patterns and, on a match, calls the
 * procedure bound to TypeSwitch2 with the original expression, a switch expression and every case
 * after the first. Each pattern is a chain of small Match and Bind methods that return either a
 * Frame of bindings or KStream.theEmptyStream. Steps are linked by flatmap when one must follow
 * another, and by interleave with a deferred GenericPromise when two alternatives are possible.
 * Those callbacks carry a numeric label back into call, which resumes the right step with the
 * state they captured, so the labels in call and at the creation sites must match. The patterns
 * differ only in where the switch expression comes from and in what the first case must look like.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// One class serves four matchers, and closureid picks which one apply runs: 3 is FirstType, 2
	/// is SameExpr, 1 is OtherExpr and 0 is Default. Each matcher has the same layers: the argument
	/// list, the case segment, the first case, the case head marker, the condition, the condition
	/// arguments, and a body that calls TypeSwitch2. Every Match and Bind method returns either a
	/// Frame, which is used as a Flowable, or KStream.theEmptyStream when there is no match.
	/// </summary>
	[Serializable]
	public class FilterProcedure: ClosureAtom
	{
		
		
		/// <summary>
		/// Resumes a suspended matching step, and each label equals the number given to a
		/// GenericInternalFunction or GenericPromise in this class. For flatmap steps, arg is the
		/// Frame built so far, and state holds the remaining Compound, the Environment and the
		/// Globals. For promise labels 0, 1, 6, 7, 15, 16, 22 and 23, arg is unused and state holds
		/// the expression, the saved Frame, the Environment and the Globals. For body labels 5, 14,
		/// 21 and 28, state holds only the Globals.
		/// </summary>
		public override Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
		{
			Flowable frb = null;
								switch (label)
				{
				
				case 28: 
					
					// Body labels 28, 21, 14 and 5 run once per matching frame when apply saw
					// CallXOperator. The head of arg is one Frame, which is laid over this
					// closure's env. The resulting environment passes through the shared static
					// InternalFunction.addjoinresult on its way into the body.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					frb = FirstTypeBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				
				case 27: 
					
					// Label 27 follows a matched first case, and state[0] holds the cases after
					// it, which are bound to Cases in the frame arg.
					frb = MatchFirstTypeRemainingCases(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 26: 
					
					// Label 26 follows a matched case marker, and state[0] holds the case items
					// after the marker; the first of these items must be the condition.
					frb = MatchFirstTypeCaseRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 25: 
					
					// Label 25 follows a matched condition, and state[0] holds the case's
					// remaining items, which are bound to Seq.
					frb = MatchFirstTypeSeq(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 24: 
					
					// Label 24 follows a TypeofIs or IsTypeMarker head, and state[0] holds the
					// condition's arguments, which must be exactly an expression and a type.
					frb = MatchFirstTypeConditionArgs(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 23: 
					
					// Label 23 is the deferred IsTypeMarker alternative for a condition head. The
					// expression and the frame are read from state because the promise captured
					// them before the first alternative was tried.
					frb = MatchFirstTypeIsTypeMarker(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				
				case 22: 
					
					// Label 22 is the deferred PercentCase alternative for a case head.
					frb = MatchFirstTypePercentCase(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				
				case 21: 
					
					// Labels 21 down to 15 repeat the steps of labels 28 down to 22, here for the
					// SameExpr matcher.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					frb = SameExprBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				
				case 20: 
					
					frb = MatchSameExprRemainingCases(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 19: 
					
					frb = MatchSameExprCaseRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 18: 
					
					frb = MatchSameExprSeq(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 17: 
					
					frb = MatchSameExprConditionArgs(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 16: 
					
					frb = MatchSameExprIsTypeMarker(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				
				case 15: 
					
					frb = MatchSameExprPercentCase(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				
				// Labels 14 down to 6 serve the OtherExpr matcher. It has one more step than the
				// other matchers: label 10 binds and filters the condition's expression, label 8
				// finishes that filter for multi-valued results, and only then does label 9 bind
				// the type.
				case 14: 
					
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					frb = OtherExprBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				
				case 13: 
					
					frb = MatchOtherExprRemainingCases(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 12: 
					
					frb = MatchOtherExprCaseRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 11: 
					
					frb = MatchOtherExprSeq(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 10: 
					
					frb = MatchOtherExprConditionExpr(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 9: 
					
					frb = MatchOtherExprConditionType(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 8: 
					
					// Label 8 tests one value from a multi-valued OtherExprDiffers result. Any
					// value other than Globals.FALSE keeps the frame saved in state[0], and FALSE
					// drops it by returning the empty stream at once.
					if (!((arg == Globals.FALSE)))
					{
						frb = ((Flowable)(state[0]));
					}
					else
						return KStream.theEmptyStream;
					break;
				
				case 7: 
					
					frb = MatchOtherExprIsTypeMarker(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				
				case 6: 
					
					frb = MatchOtherExprPercentCase(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				
				// Labels 5 down to 0 serve the Default matcher. Its condition has no arguments to
				// bind, so it has no counterpart of label 24 or label 17.
				case 5: 
					
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					frb = DefaultBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				
				case 4: 
					
					frb = MatchDefaultRemainingCases(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 3: 
					
					frb = MatchDefaultCaseRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 2: 
					
					frb = MatchDefaultSeq(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				
				case 1: 
					
					frb = MatchDefaultPercentDefault(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				
				case 0: 
					
					frb = MatchDefaultPercentCase(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				}
				
			// A label that no case lists leaves frb null, and null is returned.
			return frb;
		}
		
		/// <summary>
		/// Selects the matcher in apply, and getcopy passes it on unchanged. A value outside 0 to 3
		/// matches no case in apply's switch.
		/// </summary>
		public System.Int32 closureid = (System.Int32) (0);
		
		/// <summary>
		/// The environment goes to ClosureAtom, and env, which this class reads throughout, is
		/// inherited from there. The globals argument is not stored.
		/// </summary>
		public FilterProcedure(System.Int32 cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args with the matcher that closureid picks, then runs the body on the result.
		/// When exp is not CallXOperator, only the first matching frame is used, so the call yields
		/// one body result. When exp is CallXOperator, the body is flatmapped over every frame
		/// through that matcher's body label in call. For example, closureid 2 with args (o, e,
		/// seg) takes frames from MatchSameExprArgs, and SameExprBody then passes o, e and the
		/// remaining cases to TypeSwitch2.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable frb = null;
			
			Flowable bodyresult = null;
			switch (this.closureid)
			{
				
				case 3: 
					
					bodyresult = MatchFirstTypeArgs(args, env, globals);
					// Matchers report failure by returning the single KStream.theEmptyStream
					// object, so a reference comparison is enough here.
					if (bodyresult != KStream.theEmptyStream)
					{
						// Only the head frame is adjoined here, and the other frames in bodyresult
						// are never run.
						if ((exp != VbSymbolAtoms.CallXOperator))
						{
							frb = FirstTypeBody(env.adjoin((Frame) (bodyresult.getHead())), globals);
						}
						else
						{
							// The label given here must be this matcher's body label in call,
							// which is 28 for FirstType.
							frb = bodyresult.flatmap(new GenericInternalFunction(this, 28, globals));
						}
					}
					break;
				
				case 2: 
					
					bodyresult = MatchSameExprArgs(args, env, globals);
					if (bodyresult != KStream.theEmptyStream)
					{
						if ((exp != VbSymbolAtoms.CallXOperator))
						{
							frb = SameExprBody(env.adjoin((Frame) (bodyresult.getHead())), globals);
						}
						else
						{
							frb = bodyresult.flatmap(new GenericInternalFunction(this, 21, globals));
						}
					}
					break;
				
				case 1: 
					
					bodyresult = MatchOtherExprArgs(args, env, globals);
					if (bodyresult != KStream.theEmptyStream)
					{
						if ((exp != VbSymbolAtoms.CallXOperator))
						{
							frb = OtherExprBody(env.adjoin((Frame) (bodyresult.getHead())), globals);
						}
						else
						{
							frb = bodyresult.flatmap(new GenericInternalFunction(this, 14, globals));
						}
					}
					break;
				
				case 0: 
					
					bodyresult = MatchDefaultArgs(args, env, globals);
					if (bodyresult != KStream.theEmptyStream)
					{
						if ((exp != VbSymbolAtoms.CallXOperator))
						{
							frb = DefaultBody(env.adjoin((Frame) (bodyresult.getHead())), globals);
						}
						else
						{
							frb = bodyresult.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
				}
			
			// When nothing matches, a plain call returns the empty stream. Under CallXOperator,
			// exp itself is returned if it is a SymbolAtom, and any other exp raises
			// OutOfTheLanguageException. If closureid is outside 0 to 3, bodyresult is still null,
			// this block is skipped, and null is returned.
			if (bodyresult == KStream.theEmptyStream)
			{
				if ((exp != VbSymbolAtoms.CallXOperator))
				{
					frb = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						frb = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return frb;
		}
		
		/// <summary>
		/// The copy keeps the matcher choice but is bound to the given environment. Null is passed
		/// for globals, which the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FilterProcedure(closureid, env, null);
		}
		/// <summary>
		/// Succeeds only for exactly two arguments: the first is bound to OriginalExp, and the
		/// second must be a SegmentAtom of cases. For example, (o, seg) goes on to the next step,
		/// while () or (o, seg, x) gives the empty stream.
		/// </summary>
		public Flowable MatchFirstTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.OriginalExp, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchFirstTypeSegment((exp.car), frame, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a SegmentAtom is accepted, and its segmentValue is the list of cases to match.
		/// </summary>
		public Flowable MatchFirstTypeSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchFirstTypeCases(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only the first case is matched against the pattern, and an empty case list fails. Every
		/// frame from the first case then goes to label 27 together with the remaining cases.
		/// </summary>
		public Flowable MatchFirstTypeCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchFirstTypeCase(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstTypeRemainingCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFirstTypeCases(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Cases to a new SegmentAtom over the cases after the first. With cases (c1 c2 c3),
		/// Cases holds (c2 c3). With only c1, Cases holds an empty segment and the match still
		/// succeeds.
		/// </summary>
		public Flowable BindFirstTypeCases(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Cases, ((Flowable) ((new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
		}
		
		/// <summary>
		/// WfeHelper.wfeCheckExpression returns null for a case it rejects, which ends this branch.
		/// Any other result is used as a Compound.
		/// </summary>
		public Flowable MatchFirstTypeCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchFirstTypeCaseItems(((Compound) (exp)), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A case is a list whose head is CaseMarker or PercentCase. Each frame from the head goes
		/// to label 26 with the items after it, and an empty case list fails.
		/// </summary>
		public Flowable MatchFirstTypeCaseItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchFirstTypeCaseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first item after the marker is the condition, and the items after it go to label 25
		/// to be bound as Seq. A case with a marker but no condition fails.
		/// </summary>
		public Flowable MatchFirstTypeCaseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchFirstTypeCondition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstTypeSeq(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFirstTypeSeq(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Seq to a segment of the case's remaining items. An empty remainder gives an empty
		/// segment, not a failure.
		/// </summary>
		public Flowable BindFirstTypeSeq(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Seq, ((Flowable) ((new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
		}
		
		public Flowable MatchFirstTypeCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchFirstTypeConditionItems(((Compound) (exp)), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A condition is a list headed by TypeofIs or IsTypeMarker, and its arguments are passed
		/// on to label 24.
		/// </summary>
		public Flowable MatchFirstTypeConditionItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchFirstTypeConditionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two condition arguments: the first is bound to ExprSymbol and the
		/// second to TypeSymbol. For a first case (CaseMarker (TypeofIs e T) s1) in the segment (c1
		/// c2), the frame ends with OriginalExp o, ExprSymbol e, TypeSymbol T and Seq (s1), and
		/// label 27 then binds Cases to (c2).
		/// </summary>
		public Flowable MatchFirstTypeConditionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ExprSymbol, ((Flowable) (exp.car))));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(VbSymbolAtoms.TypeSymbol, ((Flowable) (exp.car))));
					exp = exp.cdr;
					return cframe;
				}
				else
					return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries TypeofIs now and defers IsTypeMarker behind a GenericPromise with label 23, and
		/// interleave joins the two streams. The frame is saved in lcframe before the first
		/// attempt, so the deferred attempt starts from the same bindings.
		/// </summary>
		public Flowable MatchFirstTypeConditionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchFirstTypeTypeofIs(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 23, exp, lcframe, env, globals));
		}
		
		public Flowable MatchFirstTypeIsTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts either the marker symbol itself or a typed expression whose inner expression
			// equals it. On success the frame comes back unchanged, because a head adds no
			// binding. Every marker test in this class follows this form.
			if ((exp.equalp(VbSymbolAtoms.IsTypeMarker)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.IsTypeMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstTypeTypeofIs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.TypeofIs)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.TypeofIs)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same two-way head test as the condition head, here with CaseMarker tried first
		/// and PercentCase deferred under label 22.
		/// </summary>
		public Flowable MatchFirstTypeCaseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchFirstTypeCaseMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 22, exp, lcframe, env, globals));
		}
		
		public Flowable MatchFirstTypePercentCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.PercentCase)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.PercentCase)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstTypeCaseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.CaseMarker)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.CaseMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Calls the procedure bound to TypeSwitch2 with a three-item list built by crossCons: the
		/// OriginalExp value, the ExprSymbol value taken from the first case, and the Cases
		/// segment. Null is passed as that call's exp argument.
		/// </summary>
		public Flowable FirstTypeBody(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.TypeSwitch2).apply(env.lookupVariable(VbSymbolAtoms.OriginalExp).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossCons(((Flowable) (Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Requires exactly three arguments: OriginalExp, ExprSymbol and a case segment. Unlike the
		/// FirstType matcher, this one takes the switch expression from the arguments instead of
		/// from the first case.
		/// </summary>
		public Flowable MatchSameExprArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.OriginalExp, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil))
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchSameExprSegment((exp.car), frame, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchSameExprCases(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchSameExprCase(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprRemainingCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSameExprCases(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSameExprCases(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Cases, ((Flowable) ((new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
		}
		
		public Flowable MatchSameExprCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchSameExprCaseItems(((Compound) (exp)), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprCaseItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchSameExprCaseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprCaseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchSameExprCondition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprSeq(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSameExprSeq(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSameExprSeq(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Seq, ((Flowable) ((new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
		}
		
		public Flowable MatchSameExprCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchSameExprConditionItems(((Compound) (exp)), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprConditionItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchSameExprConditionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The condition must have exactly two arguments, and the first must be equalp to the
		/// ExprSymbol bound from the call's arguments; only the type is bound. With ExprSymbol e,
		/// (TypeofIs e T) binds TypeSymbol T, while (TypeofIs f T) fails unless f is equalp to e.
		/// </summary>
		public Flowable MatchSameExprConditionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2) && (((cframe.getBinding(VbSymbolAtoms.ExprSymbol)).firstValue().equalp(exp.car))))
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.TypeSymbol, ((Flowable) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprConditionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchSameExprTypeofIs(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 16, exp, lcframe, env, globals));
		}
		
		public Flowable MatchSameExprIsTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.IsTypeMarker)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.IsTypeMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprTypeofIs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.TypeofIs)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.TypeofIs)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprCaseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchSameExprCaseMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 15, exp, lcframe, env, globals));
		}
		
		public Flowable MatchSameExprPercentCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.PercentCase)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.PercentCase)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSameExprCaseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.CaseMarker)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.CaseMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Makes the same call as FirstTypeBody, but here ExprSymbol is the value given in the
		/// arguments and already checked by MatchSameExprConditionArgs.
		/// </summary>
		public Flowable SameExprBody(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.TypeSwitch2).apply(env.lookupVariable(VbSymbolAtoms.OriginalExp).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossCons(((Flowable) (Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Works like MatchSameExprArgs, but binds the second argument to Expr1. The first case's
		/// expression can then be bound separately to Expr2 and compared with it.
		/// </summary>
		public Flowable MatchOtherExprArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.OriginalExp, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil))
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.Expr1, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchOtherExprSegment((exp.car), frame, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchOtherExprCases(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchOtherExprCase(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprRemainingCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOtherExprCases(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindOtherExprCases(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Cases, ((Flowable) ((new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
		}
		
		public Flowable MatchOtherExprCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchOtherExprCaseItems(((Compound) (exp)), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprCaseItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchOtherExprCaseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprCaseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchOtherExprCondition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprSeq(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOtherExprSeq(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindOtherExprSeq(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Seq, ((Flowable) ((new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
		}
		
		public Flowable MatchOtherExprCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchOtherExprConditionItems(((Compound) (exp)), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprConditionItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchOtherExprConditionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the condition's first argument to Expr2 and keeps the frame only if it passes
		/// FilterOtherExprExpr2. The remaining arguments go to label 9, and an empty argument list
		/// fails.
		/// </summary>
		public Flowable MatchOtherExprConditionExpr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return FilterOtherExprExpr2(BindOtherExprExpr2(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must remain after the expression, and it is bound to TypeSymbol.
		/// With (TypeofIs x T), Expr2 is x and TypeSymbol is T.
		/// </summary>
		public Flowable MatchOtherExprConditionType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.TypeSymbol, ((Flowable) (exp.car))));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Keeps matchresult only when OtherExprDiffers reports that Expr1 and Expr2 differ, and
		/// the frame is adjoined to env so that the test can look up both bindings. A singleton
		/// result is checked here directly: anything but Globals.FALSE keeps the frame. A
		/// multi-valued result defers the same test to label 8 for each value.
		/// </summary>
		public Flowable FilterOtherExprExpr2(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			Flowable ignoredresult = null;
			{
				ignoredresult = OtherExprDiffers(env.adjoin(((Frame) (matchresult))), globals);
				if ((ignoredresult == KStream.theEmptyStream))
				{
					ignoredresult = KStream.theEmptyStream;
				}
				else
				{
					if (!ignoredresult.isSingletonStream())
					{
						ignoredresult = ignoredresult.flatmap(new GenericInternalFunction(this, 8, matchresult));
					}
					else
					{
						if ((ignoredresult != Globals.FALSE))
						{
							ignoredresult = matchresult;
						}
						else
						{
							ignoredresult = KStream.theEmptyStream;
						}
					}
				}
				return ignoredresult;
			}
		}
		
		/// <summary>
		/// Calls the IsEqual procedure on (Expr1, Expr2) and inverts the head of its result. A
		/// non-FALSE head gives Globals.FALSE, and a FALSE head gives Globals.TRUE. So with Expr1 e
		/// and Expr2 x, the case passes only when IsEqual returns FALSE.
		/// </summary>
		public Flowable OtherExprDiffers(Environment env, Globals globals)
		{
			return ((env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.Expr1).crossCons(env.lookupVariable(VbSymbolAtoms.Expr2).crossCons(((Flowable) (Compound.nil)))), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE);
		}
		
		/// <summary>
		/// Adding a binding cannot fail, so this returns the extended frame on every call.
		/// </summary>
		public Flowable BindOtherExprExpr2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Expr2, ((Flowable) (exp))));
			return cframe;
		}
		
		public Flowable MatchOtherExprConditionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchOtherExprTypeofIs(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 7, exp, lcframe, env, globals));
		}
		
		public Flowable MatchOtherExprIsTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.IsTypeMarker)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.IsTypeMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprTypeofIs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.TypeofIs)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.TypeofIs)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprCaseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchOtherExprCaseMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 6, exp, lcframe, env, globals));
		}
		
		public Flowable MatchOtherExprPercentCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.PercentCase)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.PercentCase)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOtherExprCaseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.CaseMarker)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.CaseMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes Expr1, the expression from the arguments, as the switch expression; Expr2 from
		/// the first case is not passed.
		/// </summary>
		public Flowable OtherExprBody(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.TypeSwitch2).apply(env.lookupVariable(VbSymbolAtoms.OriginalExp).crossCons(env.lookupVariable(VbSymbolAtoms.Expr1).crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossCons(((Flowable) (Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Uses the same three-argument layout as MatchSameExprArgs: OriginalExp, ExprSymbol and a
		/// case segment.
		/// </summary>
		public Flowable MatchDefaultArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.OriginalExp, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil))
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchDefaultSegment((exp.car), frame, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefaultSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchDefaultCases(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefaultCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchDefaultCase(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefaultRemainingCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDefaultCases(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDefaultCases(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Cases, ((Flowable) ((new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
		}
		
		public Flowable MatchDefaultCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchDefaultCaseItems(((Compound) (exp)), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefaultCaseItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchDefaultCaseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefaultCaseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchDefaultCondition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefaultSeq(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDefaultSeq(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDefaultSeq(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Seq, ((Flowable) ((new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
		}
		
		public Flowable MatchDefaultCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchDefaultConditionItems(((Compound) (exp)), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The default condition must be a one-item list whose only item is DefaultMarker or
		/// PercentDefault, and it has no expression or type to bind. So (CaseMarker (DefaultMarker)
		/// s1 s2) matches with Seq (s1 s2), while (CaseMarker (DefaultMarker x)) fails.
		/// </summary>
		public Flowable MatchDefaultConditionItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchDefaultConditionHead(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries DefaultMarker now and defers PercentDefault under label 1.
		/// </summary>
		public Flowable MatchDefaultConditionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchDefaultMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 1, exp, lcframe, env, globals));
		}
		
		public Flowable MatchDefaultPercentDefault(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.PercentDefault)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.PercentDefault)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefaultMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.DefaultMarker)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.DefaultMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries CaseMarker now and defers PercentCase under label 0.
		/// </summary>
		public Flowable MatchDefaultCaseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchDefaultCaseMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 0, exp, lcframe, env, globals));
		}
		
		public Flowable MatchDefaultPercentCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.PercentCase)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.PercentCase)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefaultCaseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.equalp(VbSymbolAtoms.CaseMarker)) || (exp.typedExpressionp() && exp.getExpression().equalp(VbSymbolAtoms.CaseMarker)))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Calls TypeSwitch2 with OriginalExp, the ExprSymbol from the arguments, and the cases
		/// after the default case.
		/// </summary>
		public Flowable DefaultBody(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.TypeSwitch2).apply(env.lookupVariable(VbSymbolAtoms.OriginalExp).crossCons(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossCons(((Flowable) (Compound.nil))))), null, globals);
		}
	}
}
