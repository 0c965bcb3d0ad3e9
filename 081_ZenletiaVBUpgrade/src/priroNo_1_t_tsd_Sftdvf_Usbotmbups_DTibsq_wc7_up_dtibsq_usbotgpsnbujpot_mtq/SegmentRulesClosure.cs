/*
 * Implements four rewrite rules in one closure class; closureid picks which rule apply runs
 * against an argument list. Matching works in the runtime's stream style: each step returns a
 * binding frame or the empty stream. Work to be resumed later is packed into a
 * GenericInternalFunction or GenericPromise that holds this instance, an integer label and a state
 * array, and the same label and array come back through call. On a match, a variable looked up in
 * the closure environment (Cast, ParamMarker or Curly) is applied to a list rebuilt from the
 * bindings. On no match, apply falls back on the exp argument.
 */
using System;

using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// The closureid field selects the rule group: 3 is the clause pair bound for Cast, 2 and 1 are
	/// segment splits applied through ParamMarker, and 0 is a segment split applied through Curly.
	/// The continuation labels 0 to 10 are shared by all four groups, so the numbers used in the
	/// call switch must match the numbers passed when each continuation object is created.
	/// </summary>
	[System.Serializable]
	public class SegmentRulesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Continuation dispatcher: label names the step to resume, state is the array captured
		/// when the continuation was built, and arg is the value produced by the stream step that
		/// finished. Labels come in threes per segment group (bind the suffix, resume the split
		/// search, apply the result), with 9 and 10 serving the clause group.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1826 = null;
			// Casts to state slots follow the order of the object arrays built at the creation
			// sites. A three-element array {rest, env, globals} feeds labels 9, 6, 3 and 0. A
			// five-element array {exp, iseg, prevframe, env, globals} feeds labels 7, 4 and 1. A
			// one-element array {globals} feeds labels 10, 8, 5 and 2.
			switch (label)
			{
				
				// Label 10 is created in apply for the clause group when exp is CallXOperator, so
				// each frame from the match stream is turned into one Cast application.
				case 10 : 
				{
					// The shared static InternalFunction.addjoinresult holds the closure
					// environment extended with the matched frame, taken from the head of arg,
					// only between this assignment and the call below. The same pattern is
					// repeated for labels 8, 5 and 2.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					z1826 = this.ApplyBoundProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 0 ]));
					break;
				}
				
				// Label 9 continues EvaluateFirstClause after the first argument matched: state[0]
				// is the remaining argument list, and arg is the frame produced so far.
				case 9 : 
				{
					z1826 = this.EvaluateClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]));
					break;
				}
				
				// Label 8 is the per-frame ParamMarker application for the closureid 2 segment
				// rule when exp is CallXOperator.
				case 8 : 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					z1826 = this.ApplyAppendedSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 0 ]));
					break;
				}
				
				// Label 7 resumes InterleaveSegmentBody one element past the split point that
				// already produced results. It reuses the original list start and the frame saved
				// before SOne was bound, so later split points are enumerated lazily.
				case 7 : 
				{
					z1826 = this.InterleaveSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 1 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[ 2 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 3 ]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 4 ]));
					break;
				}
				
				// Label 6 runs after a PointGs element matched and STwo was bound. state[0] is the
				// list after that element, and it becomes SThree.
				case 6 : 
				{
					z1826 = this.BindSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]));
					break;
				}
				
				// Label 5 is the per-frame ParamMarker application for the ToGs rule group.
				case 5 : 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					z1826 = this.ApplyTailSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 0 ]));
					break;
				}
				
				// Label 4 resumes the ToGs split search at the next element, in the same way label
				// 7 does for PointGs.
				case 4 : 
				{
					z1826 = this.InterleaveTailBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 1 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[ 2 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 3 ]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 4 ]));
					break;
				}
				
				// Label 3 binds the elements after the matched ToGs element as SThree.
				case 3 : 
				{
					z1826 = this.BindTailFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]));
					break;
				}
				
				// Label 2 is the per-frame Curly application for the closureid 0 group.
				case 2 : 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					z1826 = this.ApplyHeadSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 0 ]));
					break;
				}
				
				// Label 1 resumes the closureid 0 split search at the next element.
				case 1 : 
				{
					z1826 = this.InterleaveHeadBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 1 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[ 2 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 3 ]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 4 ]));
					break;
				}
				
				// Label 0 binds the suffix after the matched element as SThree for the closureid 0
				// group.
				case 0 : 
				{
					z1826 = this.BindHeadFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]));
					break;
				}
				
			}
			// An unknown label leaves z1826 null, so call returns null.
			return z1826;
		}
		
		/// <summary>
		/// Selects the rule group in apply; only 0 to 3 are handled there.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid and env are kept: env goes to the base class, and the globals argument is not
		/// stored.
		/// </summary>
		public SegmentRulesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid against args. exp serves both as a mode switch and as
		/// a fallback. When exp is CallXOperator, every match frame is applied and the results are
		/// combined through flatmap. Otherwise only the head frame, the first match found, is used.
		/// When no rule matches, CallXOperator yields the empty stream, a symbol exp is returned as
		/// is, and any other exp throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeopt = null;
			// cframeopt stays null for a closureid outside 0 to 3. It is then neither empty nor
			// matched, so apply returns null.
			switch (this.closureid)
			{
				
				// Clause rule. For example, the argument list ((Id T) (M e t)) binds e and t, then
				// applies Cast to (t e). Here Id, T and M stand for the functor Id, the atom
				// CTypeFunctionName and the functor ParamMarker.
				case 3 : 
				{
					// Starts with an empty frame in the closure environment. The result is either
					// a frame-producing stream or theEmptyStream.
					cframeopt = this.EvaluateFirstClause(args, this.env, globals);
					if ((cframeopt != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Any exp other than CallXOperator takes the eager single-result path on
						// the head frame.
						if ((exp != TransformationSymbols.CallXOperator))
						{
							result = this.ApplyBoundProcedure(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframeopt.getHead()))), globals);
						}
						else
						{
							// Label 10 in call performs the adjoin and Cast lookup for each frame.
							// Only globals needs capturing, because env is read from this.env.
							result = cframeopt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {globals}));
						}
					}
					break;
				}
				
				// Segment rule with the PointGs functor, applied through ParamMarker.
				case 2 : 
				{
					cframeopt = this.EvaluateSegmentBody(args, this.env, globals);
					if ((cframeopt != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != TransformationSymbols.CallXOperator))
						{
							result = this.ApplyAppendedSegments(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframeopt.getHead()))), globals);
						}
						else
						{
							result = cframeopt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {globals}));
						}
					}
					break;
				}
				
				// Segment rule with the ToGs functor. It also applies ParamMarker, so it differs
				// from closureid 2 only in the functor it looks for.
				case 1 : 
				{
					cframeopt = this.EvaluateTailBody(args, this.env, globals);
					if ((cframeopt != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != TransformationSymbols.CallXOperator))
						{
							result = this.ApplyTailSegments(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframeopt.getHead()))), globals);
						}
						else
						{
							result = cframeopt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
						}
					}
					break;
				}
				
				// Segment rule with the PointGs functor, like closureid 2, but the rebuilt list is
				// handed to Curly instead of ParamMarker.
				case 0 : 
				{
					cframeopt = this.EvaluateHeadBody(args, this.env, globals);
					if ((cframeopt != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != TransformationSymbols.CallXOperator))
						{
							result = this.ApplyHeadSegments(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframeopt.getHead()))), globals);
						}
						else
						{
							result = cframeopt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
						}
					}
					break;
				}
				
			}
			// The failure test runs after the switch so that all four groups share it. A group
			// whose search found no frame leaves result null at this point.
			if ((cframeopt == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == TransformationSymbols.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// An unmatched symbol operator evaluates to itself instead of raising an
					// error.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result = exp;
					}
					else
					{
						// Any other unmatched expression is rejected with
						// OutOfTheLanguageException carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies only the rule selector into a new closure bound to the given environment, so the
		/// copy runs the same rule there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentRulesClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Matches the first argument through EvaluateTestExpression and hands each resulting
		/// frame, together with the rest of the list, to label 9. An empty argument list fails
		/// immediately.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return (this.EvaluateTestExpression(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument after the first. Zero or two or more remaining arguments
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.EvaluateConditional(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The argument must pass wfeFunctorCheckExpression for ParamMarker. The checked value's
		/// cdr, its arguments after the functor, goes to BindTwoVariables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ParamMarker))))
			{
				return this.BindTwoVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly two arguments. The first is bound as ExpressionName and the second as
		/// TypeKeyword, each bound to a frame derived from the one passed in. The frame itself is
		/// returned as the match result. Any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.TypeKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first clause must pass the functor check for Id. Only its argument list after the
		/// functor is examined further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTestExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id))))
			{
				return this.CheckElseClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a single argument equal (by equalp) to KnownAtoms.CTypeFunctionName.
		/// It adds no bindings and returns the incoming frame unchanged as a one-frame match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElseClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownAtoms.CTypeFunctionName))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rebuilds the argument list with TypeKeyword first and ExpressionName second, which
		/// reverses their source order. For example, with ExpressionName bound to e and TypeKeyword
		/// to t, Cast receives (t e). The null second argument to apply means the callee gets no
		/// operator expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(TransformationSymbols.Cast)).apply((env.lookupVariable(TransformationSymbols.TypeKeyword)).crossCons((env.lookupVariable(TransformationSymbols.ExpressionName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Starts the PointGs split search with the whole list serving as both the current position
		/// and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.InterleaveSegmentBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds the first element, from exp onward, that passes the PointGs check, and splits the
		/// list around it. SOne is everything before it, STwo is its own arguments, and SThree is
		/// everything after it. For example, with (a (PointGs x y) c), a fails, then SOne=(a),
		/// STwo=(x y), SThree=(c), and ParamMarker is later applied to (a x y c). Further split
		/// points are left to a promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// prevframe is the frame before SOne is added. The resume promise uses it so that the
			// resumed search can bind a fresh SOne.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame prevframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeopt = null;
			// curseg covers the elements from iseg up to exp and starts empty. It is bound once,
			// and its end is moved forward as the loop advances.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom curseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.SOne, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (curseg))));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Tries the current element as the split point. A non-empty result stops the scan
				// at the first match.
				if ((cframeopt = this.ChainSegmentResults(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// interleave merges the frames found here with the stream from the remaining
					// split points. Label 7 restarts at exp.cdr, so each split point is tried
					// once.
					return cframeopt.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, iseg, prevframe, env, globals}));
				}
				// Moving the end of the segment already bound as SOne lets the frame see the
				// longer prefix without a new binding.
				exp = exp.cdr;
				curseg.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream when no element matched.
			return this.ChainSegmentResults(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks the element at exp and then binds everything after it as SThree through label 6.
		/// A nil position gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainSegmentResults(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return (this.EvaluateSegmentItem(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 6 reaches this with the list after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentAtomTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SThree to the segment from exp to the end of the list. An exp of nil yields an
		/// empty segment, so a match in last position still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtomTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.SThree, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		
		/// <summary>
		/// Only an element passing the PointGs functor check matches. Its arguments after the
		/// functor become STwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.PointGs))))
			{
				return this.EvaluateSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds STwo to every argument of the matched element, from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.STwo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		
		/// <summary>
		/// Joins the three segments in order (SOne, STwo, SThree) onto nil and applies the
		/// ParamMarker value to the result. This splices the matched element's arguments in place
		/// of the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppendedSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(TransformationSymbols.ParamMarker)).apply((env.lookupVariable(TransformationSymbols.SOne)).crossAppend((env.lookupVariable(TransformationSymbols.STwo)).crossAppend((env.lookupVariable(TransformationSymbols.SThree)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Starts the ToGs split search at the front of the list with an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.InterleaveTailBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The same split search as InterleaveSegmentBody, with elements tested through
		/// ChainTailResults for ToGs and resumed through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved so that label 4 can rebind SOne for later split points.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame prevframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeopt = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom curseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.SOne, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (curseg))));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The first element passing the ToGs check ends the scan. Results from later
				// positions come from the promise.
				if ((cframeopt = this.ChainTailResults(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return cframeopt.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {exp, iseg, prevframe, env, globals}));
				}
				exp = exp.cdr;
				// Extends the prefix bound as SOne to cover the element just rejected.
				curseg.setEnd(exp);
			}
			// Reached only after every element has been rejected, so the result is the empty
			// stream.
			return this.ChainTailResults(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one element for ToGs, then hands the rest of the list to label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainTailResults(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return (this.EvaluateTailItem(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindTailAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SThree to the elements after the ToGs match, possibly none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.SThree, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		
		/// <summary>
		/// The ToGs functor check here is the only point where the tail group differs from the
		/// closureid 2 group.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ToGs))))
			{
				return this.EvaluateTailRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindTailRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds STwo to all arguments of the matched ToGs element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.STwo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		
		/// <summary>
		/// Builds the same spliced list as ApplyAppendedSegments and applies the ParamMarker value
		/// to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(TransformationSymbols.ParamMarker)).apply((env.lookupVariable(TransformationSymbols.SOne)).crossAppend((env.lookupVariable(TransformationSymbols.STwo)).crossAppend((env.lookupVariable(TransformationSymbols.SThree)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Starts the closureid 0 split search at the front of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.InterleaveHeadBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The same split scan again, resumed through label 1. The matched prefix is tracked in
		/// curseg and bound as SOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveHeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept without SOne so that the resumed search can bind a fresh prefix segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame prevframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeopt = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom curseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.SOne, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (curseg))));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The scan stops at the first element that produces frames. Later positions are
				// left to the promise.
				if ((cframeopt = this.ChainHeadResults(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return cframeopt.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, prevframe, env, globals}));
				}
				exp = exp.cdr;
				// Grows the SOne prefix in place to include the element just skipped.
				curseg.setEnd(exp);
			}
			// The empty stream when no element of the list matched.
			return this.ChainHeadResults(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one element and passes the rest of the list to label 0 for the SThree binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainHeadResults(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return (this.EvaluateHeadItem(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindHeadAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SThree to the suffix after the matched element, which may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.SThree, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		
		/// <summary>
		/// Uses PointGs, the same functor as the closureid 2 group, so the two groups match the
		/// same elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.PointGs))))
			{
				return this.EvaluateHeadRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindHeadRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds STwo to the full argument list of the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.STwo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		
		/// <summary>
		/// Splices SOne, STwo and SThree in order as the other segment groups do, but applies the
		/// Curly variable instead of ParamMarker. For example, with (a (PointGs x y) c), Curly
		/// receives (a x y c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(TransformationSymbols.Curly)).apply((env.lookupVariable(TransformationSymbols.SOne)).crossAppend((env.lookupVariable(TransformationSymbols.STwo)).crossAppend((env.lookupVariable(TransformationSymbols.SThree)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
	}
}
