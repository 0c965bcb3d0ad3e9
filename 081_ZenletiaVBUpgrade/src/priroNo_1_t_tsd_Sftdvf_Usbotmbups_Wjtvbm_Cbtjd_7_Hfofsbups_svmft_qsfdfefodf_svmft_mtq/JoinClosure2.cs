    /*
     * Rewrites a list when one of its elements is a compound headed by BitAndOperator: it splits
     * the argument list into a prefix S1, that element (its head bound to Func2, its operands to
     * S3) and the remaining elements S2, then passes the rebuilt list to one of four operators
     * chosen by closureid. The search is lazy. A SegmentTail method tries each split point in
     * turn, and its GoalList method matches the element at that point. Further work is deferred by
     * handing a GenericPromise or GenericInternalFunction a label and a state array, which later
     * comes back through call. apply either rewrites using the first match only, or maps the
     * rewrite over every match when exp is CallXOperator. When nothing matches, apply returns exp
     * if it is a symbol, the empty stream for CallXOperator, or throws.
     */
    using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// Serializable closure with four copies of the same matcher, one per closureid. Each copy
	/// differs only in its method names, its resume labels and the operator its Apply method calls.
	/// The environment comes from the base ClosureAtom and is read below as env.
	/// </summary>
	[Serializable()]
	public class JoinClosure2 : ClosureAtom
	{public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					// Each label is a resume point stored by this class in a promise or internal
					// function, and its state array layout is fixed by the code that stored it.
					// Labels 0, 3, 6 and 9 receive {tail after the matched element, env, globals},
					// and arg is one matched frame. Labels 1, 4, 7 and 10 receive {position of the
					// last successful split, original list, frame before S1 was bound, env,
					// globals}. Labels 2, 5, 8 and 11 receive {globals} and come from apply's
					// CallXOperator branch.
					switch (label)
					{
						case ((int )11):
							// The environment extended with the frame at arg's head is written to
							// the static field InternalFunction.addjoinresult and read back
							// straight away; every join label writes the same field, so each call
							// replaces the previous value.
							InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((arg).getHead()) ) ;
							result = ApplyResolvedJoin(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
							break;
						case ((int )10):
							// Resumes the split search one element past the split that last
							// succeeded. The frame from before S1 was bound (state[2]) is passed
							// so that the resumed call adds its own S1 binding to that frame, not
							// on top of the old one.
							result = EvaluateSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame )state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[3], (Zenletia.Kablok.Runtime.evaluator.Globals )state[4]);
							break;
						case ((int )9):
							// arg is a frame in which Func2 and S3 are already bound; this adds
							// S2, the elements after the matched one.
							result = EvaluateWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[1], (Zenletia.Kablok.Runtime.evaluator.Globals )state[2]);
							break;
						case ((int )8):
							InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((arg).getHead()) ) ;
							// Same as label 11, but the rebuilt list goes to
							// GreaterOrEqualOperator; fed by apply when closureid is 2.
							result = ApplyRecordJoin( InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
							break;
						case ((int )7):
							// Resume point for the records search, with the same state layout as
							// label 10.
							result = EvaluateRecordsSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame )state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[3], (Zenletia.Kablok.Runtime.evaluator.Globals )state[4]);
							break;
						case ((int )6):
							result = EvaluateRecordsWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[1], (Zenletia.Kablok.Runtime.evaluator.Globals )state[2]);
							break;
						case ((int )5):
							InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((arg).getHead()) ) ;
							// Same as label 11, but for LessOrEqualOperator; fed by apply when
							// closureid is 1.
							result = ApplyTermJoin( InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
							break;
						case ((int )4):
							result = EvaluateTermsSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame )state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[3], (Zenletia.Kablok.Runtime.evaluator.Globals )state[4]);
							break;
						case ((int )3):
							result = EvaluateTermsWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[1], (Zenletia.Kablok.Runtime.evaluator.Globals )state[2]);
							break;
						case ((int )2):
							InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((arg).getHead()) ) ;
							// Same as label 11, but for GreaterOperator; fed by apply when
							// closureid is 0.
							result = ApplyClauseJoin( InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
							break;
						case ((int )1):
							result = EvaluateClausesSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame )state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[3], (Zenletia.Kablok.Runtime.evaluator.Globals )state[4]);
							break;
						case ((int )0):
							result = EvaluateClausesWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[1], (Zenletia.Kablok.Runtime.evaluator.Globals )state[2]);
							break;
					}
					// A label outside 0 to 11 matches no case and leaves result null.
					return result;
				}
		
		
		
		/// <summary>
		/// globals is accepted but not stored; only cid and the base environment are kept.
		/// </summary>
		public JoinClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals): base(env)
		{
			closureid = cid;
		}
		
		
		
		/// <summary>
		/// Picks the family that apply runs: 0 uses the Clause methods and GreaterOperator, 1 the
		/// Term methods and LessOrEqualOperator, 2 the Record methods and GreaterOrEqualOperator, 3
		/// the plain methods and IsOperator.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Starts a search with no bindings. exp is passed both as the list start and as the
		/// current position, so the first S1 segment runs from the list start to itself and holds
		/// no elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateSegmentTail(exp, exp, emptyFrame, env, globals);
		
		}
		
		/// <summary>
		/// Scans split points from exp towards the end of the list, with S1 covering iseg up to the
		/// current position. At the first position where EvaluateGoalList yields frames, it returns
		/// those frames interleaved with a promise (label 10) that continues the scan from the next
		/// position. Later matches are therefore produced only on demand. Example: for (a (BitAnd
		/// x) b), position a fails, S1 grows to (a), position (BitAnd x) succeeds, and the promise
		/// resumes at (b) with S1 = (a (BitAnd x)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			
			// Kept unmodified so the promise can restart from the frame as it was before this call
			// bound S1.
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;
			// The segment runs from iseg up to exp. It is bound once and then stretched in place
			// below, so the loop needs no new binding per step.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);


			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));

			while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{

				// Only reference identity with theEmptyStream counts as no match; any other stream
				// is returned at once.
				if ((goals = EvaluateGoalList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise state carries exp, not its cdr; label 10 takes the cdr itself
					// when it resumes.
					return goals.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, startFrame, env, globals }));
				}


				exp = exp.cdr;
				// Mutates the segment already bound as S1 in cframe, so S1 now ends at the new
				// position. This happens only on paths where no stream built from cframe has yet
				// been returned by this call.
				segment.setEnd(exp);
			}


			// exp is nil at this point, so EvaluateGoalList takes its nil branch and this always
			// returns theEmptyStream.
			return EvaluateGoalList(exp, cframe, env, globals);

	
		
		}
		
		
		
		/// <summary>
		/// Tries the element at the head of exp as the joined element. Each frame it produces is
		/// passed through label 9, which binds S2 to the elements after that head. For nil it
		/// returns theEmptyStream, which is how the scan above ends.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;

			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			
			{
				goals = EvaluateGoalExpression(exp.car, cframe, env, globals);
				return goals.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));

			
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Reached through label 9 with exp as the tail after the matched element and cframe as the
		/// matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return BindFirstSegment(exp, exp, cframe, env, globals);
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Binds S2 to the span from exp to the end of the list; iseg, env and globals are
			// unused. The extended frame itself is returned as the result stream.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// A null result from wfeCheckExpression rejects the element. Otherwise the returned
			// expression replaces exp and is treated as a Compound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateHeadedGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		
		}
		
		
		
		/// <summary>
		/// Matches only a non-nil compound whose first item is BitAndOperator, either directly or
		/// as the expression inside a typed expression. Example: (BitAnd x y) binds Func2 to BitAnd
		/// and S3 to (x y), while (Plus x y) or nil gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			bool bnot = false;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				bnot =  ((exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator))));
				if(!(bnot)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The first item is bound as written, so a typed wrapper around the operator is
				// kept in Func2.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			} 
		
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		return BindRestSegment(exp, exp, cframe, env, globals);

		}
		
		
		
		
		/// <summary>
		/// Binds S3 to the operands after the operator, up to the end of the compound; iseg, env
		/// and globals are unused.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			
		
		}
		
		
		
		/// <summary>
		/// Needs an environment that holds S1, S2, S3 and Func2 from an adjoined match frame, plus
		/// IsOperator and ParenOperator. Func2 is applied to S3, that result is wrapped in a
		/// ParenOperator application, crossConsed onto S2 and crossAppended after S1, and
		/// IsOperator is applied to the whole. Each apply gets null as its second argument.
		/// Example: (a (BitAnd x y) b) gives S1 (a), Func2 BitAnd, S3 (x y), S2 (b), rebuilt around
		/// a ParenOperator application of BitAnd to x y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyResolvedJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable(Symbols.IsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		
		}
		
		
		
		/// <summary>
		/// Entry for closureid 2; like EvaluateFromEmptyFrame it starts with no bindings and an
		/// empty S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecordsFromEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateRecordsSegmentTail(exp, exp, emptyFrame, env, globals);
		
		}
		
		/// <summary>
		/// Split scan for the records family, with the same logic and invariants as
		/// EvaluateSegmentTail. The only difference is that the continuation promise uses label 7,
		/// so resumption reaches EvaluateRecordsSegmentTail again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecordsSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);


			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));

			while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{

				if ((goals = EvaluateRecordGoalList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 7 restores this scan from startFrame one element past exp.
					return goals.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, startFrame, env, globals }));
				}


				exp = exp.cdr;
				// Stretches the already bound S1 segment so it covers the element that just failed
				// to match.
				segment.setEnd(exp);
			}


			// Reached only with exp at nil, so the result is theEmptyStream.
			return EvaluateRecordGoalList(exp, cframe, env, globals);

	
		
		}
		
		
		
		/// <summary>
		/// Matches the head of exp as the joined element, then binds S2 to the remainder through
		/// label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecordGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;

			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			
			{
				goals = EvaluateRecordExpression(exp.car, cframe, env, globals);
				return goals.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));

			
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Reached through label 6 with the tail after the match and the matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecordsWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return BindRecordsSegment(exp, exp, cframe, env, globals);
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecordsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// S2 covers exp through the end of the list.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecordExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Elements rejected by wfeCheckExpression give theEmptyStream, so the scan moves past
			// them.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateRecordHeadedGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		
		}
		
		
		
		/// <summary>
		/// Same acceptance rule as EvaluateHeadedGoal: the first item must be BitAndOperator, bare
		/// or typed. It binds Func2 and then S3 to the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecordHeadedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			bool bnot = false;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				bnot =  ((exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator))));
				if(!(bnot)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			} 
		
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		return BindRecordRestSegment(exp, exp, cframe, env, globals);

		}
		
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecordRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// S3 covers the operands after Func2 through the end of the compound.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			
		
		}
		
		
		
		/// <summary>
		/// Same rebuild as ApplyResolvedJoin, but the outer call goes to GreaterOrEqualOperator;
		/// the environment must already hold the frame's S1, S2, S3 and Func2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRecordJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable(Symbols.GreaterOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		
		}
		
		
		
		/// <summary>
		/// Entry for closureid 1, starting from the nil PairFrame with S1 empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermsFromEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateTermsSegmentTail(exp, exp, emptyFrame, env, globals);
		
		}
		
		/// <summary>
		/// Split scan for the terms family. A successful position is interleaved with a promise on
		/// label 4, and a failing one stretches S1 in place and moves on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermsSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);


			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));

			while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{

				if ((goals = EvaluateTermGoalList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The state order {exp, iseg, startFrame, env, globals} must match the casts
					// in label 4 of call.
					return goals.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, startFrame, env, globals }));
				}


				exp = exp.cdr;
				segment.setEnd(exp);
			}


			// With exp at nil this always returns theEmptyStream.
			return EvaluateTermGoalList(exp, cframe, env, globals);

	
		
		}
		
		
		
		/// <summary>
		/// Matches the head element and hands each frame to label 3, which binds S2 to exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;

			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			
			{
				goals = EvaluateTermExpression(exp.car, cframe, env, globals);
				return goals.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));

			
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermsWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Reached through label 3; the returned frame becomes one element of the flatmapped
			// stream.
			return BindTermsSegment(exp, exp, cframe, env, globals);
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// S2 covers exp through the end of the list; iseg is unused.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// A non-null checked expression is cast to Compound before the head test.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateTermHeadedGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		
		}
		
		
		
		/// <summary>
		/// Accepts only compounds headed by BitAndOperator. Func2 keeps the head as written, and
		/// the rest goes to BindTermRestSegment as S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermHeadedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			bool bnot = false;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				bnot =  ((exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator))));
				if(!(bnot)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			} 
		
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		return BindTermRestSegment(exp, exp, cframe, env, globals);

		}
		
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// S3 covers exp through the end of the operand list.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			
		
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTermJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Same rebuild as ApplyResolvedJoin, with LessOrEqualOperator applied to the rebuilt
			// list.
			return env.lookupVariable(Symbols.LessOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		
		}
		
		
		
		/// <summary>
		/// Entry for closureid 0, starting from the nil PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClausesFromEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateClausesSegmentTail(exp, exp, emptyFrame, env, globals);
		
		}
		
		/// <summary>
		/// Split scan for the clauses family. It resumes through label 1 and relies on the same
		/// rule: the bound S1 segment is stretched only before any stream using it is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClausesSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);


			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));

			while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{

				if ((goals = EvaluateClauseGoalList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 1 casts state[0] and state[1] to Compound and state[2] to Frame, so
					// this order must stay as it is.
					return goals.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, startFrame, env, globals }));
				}


				exp = exp.cdr;
				segment.setEnd(exp);
			}


			// exp is nil here, so no element remains and theEmptyStream is returned.
			return EvaluateClauseGoalList(exp, cframe, env, globals);

	
		
		}
		
		
		
		/// <summary>
		/// Matches the head element, and label 0 then binds S2 to the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;

			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			
			{
				goals = EvaluateClauseExpression(exp.car, cframe, env, globals);
				return goals.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));

			
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClausesWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Reached through label 0 with the matched frame as cframe.
			return BindClausesSegment(exp, exp, cframe, env, globals);
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClausesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// S2 covers exp through the end of the list.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Elements rejected by wfeCheckExpression make this position fail.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateClauseHeadedGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		
		}
		
		
		
		/// <summary>
		/// Accepts a compound whose first item is BitAndOperator, directly or inside a typed
		/// expression. The head is bound as Func2 and the operands as S3; anything else gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseHeadedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			bool bnot = false;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				bnot =  ((exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator))));
				if(!(bnot)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			} 
		
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		return BindClauseRestSegment(exp, exp, cframe, env, globals);

		}
		
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// S3 covers the operands through the end of the compound.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			
		
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyClauseJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Same rebuild as ApplyResolvedJoin, with GreaterOperator applied to the rebuilt list.
			return env.lookupVariable(Symbols.GreaterOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		
		}
		
		
		
		/// <summary>
		/// args is the list to match and exp decides how matches are used. When exp is
		/// CallXOperator, every match is rewritten lazily through a flatmap. Otherwise only the
		/// first match is rewritten, and exp itself is the fallback when nothing matches.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			// Any other closureid matches no case, so frames stays null, the fallback below is
			// skipped and null is returned.
			switch (closureid)
			{
				case 3:
					frames = EvaluateFromEmptyFrame(args, env, globals);
					if((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if((object)exp != (object)Symbols.CallXOperator) {
							// Only the first frame of the stream is used, so later split points
							// are never computed on this path.
							result = ApplyResolvedJoin(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((frames).getHead())  ), globals);
						}
						
						else {
							// Label 11 adjoins each match frame to env and applies IsOperator,
							// giving one rewrite per match.
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
						}

					}
					break;
				case 2:
					frames = EvaluateRecordsFromEmptyFrame(args, env, globals);
					if((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if((object)exp != (object)Symbols.CallXOperator) {
							result = ApplyRecordJoin(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((frames).getHead())  ), globals);
						}
						
						else {
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
						}

					}
					break;
				case 1:
					frames = EvaluateTermsFromEmptyFrame(args, env, globals);
					if((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if((object)exp != (object)Symbols.CallXOperator) {
							result = ApplyTermJoin(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((frames).getHead())  ), globals);
						}
						
						else {
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
						}

					}
					break;
				case 0:
					frames = EvaluateClausesFromEmptyFrame(args, env, globals);
					if((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if((object)exp != (object)Symbols.CallXOperator) {
							result = ApplyClauseJoin(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((frames).getHead())  ), globals);
						}
						
						else {
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
						}

					}
					break;
			}

			// Runs for every family when the search found no match.
			if((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if((object)exp == (object)Symbols.CallXOperator) {
					// With CallXOperator no match means no results, not an error.
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						// A symbol passed as exp is returned unchanged as the result.
						result = exp;
					}
					else {
						// Any other non-matching exp is reported as OutOfTheLanguageException
						// carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}

				}

			}
		
			return result;
		}
		
		
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env)
		{
			// The copy keeps closureid, so it runs the same family, but binds to the given
			// environment; globals is passed as null because the constructor does not use it.
			return new JoinClosure2(closureid, env, null);
		}
	}
}
