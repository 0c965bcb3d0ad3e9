/*
 * Rewrites statement forms by matching argument lists into frames of pattern bindings and building
 * target forms from them. A two-argument form becomes a plus-assign, a one-argument form becomes a
 * post-increment, and an assignment whose target is a for-element form wrapping an Id becomes a
 * variable-list declaration. A fourth rule returns its single argument. apply picks the rule by
 * closureid, runs the matching matcher, adjoins the resulting frame to the closure environment,
 * and calls a builder that looks the bound names up and applies the target constructors. The
 * nested assignment matcher chains stages with flatmap, and call resumes each stage by label using
 * the state saved in a GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// Closure holding the rewrite rules for element declarations, increments and add-assignments.
	/// </summary>
	[Serializable()]
	public class ForElementRewriteClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 3 plus-assign, 2 post-increment, 1 declaration, 0 identity;
		/// getcopy carries it over.
		/// </summary>
		public int closureid = 0;

		public Flowable MatchRefAndValue(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			// Exactly two arguments are required; (a 5) binds Ref=a and ValueName=5, while (a) or
			// (a 5 6) yields the empty stream, meaning no match.
			if (exp.Length() == 2)
			{
				res = res.addBinding(new Binding(TransformationSymbols.Ref, (Flowable) exp.car));
				exp = exp.cdr;
				
				res = res.addBinding(new Binding(TransformationSymbols.ValueName, (Flowable) exp.car));
				exp = exp.cdr;
				
				// The frame itself is the match result; apply reads it back through getHead.
				return res;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildPlusAssign(Environment env, Globals globals)
		{
			// Applies PlusAssign to the list (Ref ValueName), both looked up in the environment
			// the matched frame was adjoined to.
			return env.lookupVariable(TransformationSymbols.PlusAssign).apply(env.lookupVariable(TransformationSymbols.Ref).crossCons(env.lookupVariable(TransformationSymbols.ValueName).crossCons(Compound.nil)), null, globals); 
			}
		
		public Flowable MatchRef(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			// This guard, repeated in the other matchers, accepts exactly one element: it rejects
			// nil and any list whose cdr is not nil.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				res = res.addBinding(new Binding(TransformationSymbols.Ref, (Flowable) exp.car));
				return res;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildPosIncrement(Environment env, Globals globals)
		{
			// Applies PosIncrement to the one-element list (Ref).
			return env.lookupVariable(TransformationSymbols.PosIncrement).apply(env.lookupVariable(TransformationSymbols.Ref).crossCons(Compound.nil), null, globals); 
			}
		
		public Flowable MatchAssignment(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// The assignment form is the sole argument; matching starts from an empty frame
				// that later stages extend.
				return MatchAssignmentFunctor(exp.car, res, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAssignmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns the expression when its functor is AssignmentOp
			// and null otherwise; on success the arguments after the functor are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.AssignmentOp)) != null)
			{
				return MatchAssignmentArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
						}
		
		public Flowable MatchAssignmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first assignment argument must be a for-element form; for each frame that
				// match yields, label 1 in call binds the remaining arguments, saved here as
				// exp.cdr, so exactly one more argument must follow.
				return MatchForElemFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindValueName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Extends the frame from earlier stages, so NameValue and TypeKeyword bound before
				// stay visible to the builder.
				cframe = cframe.addBinding(new Binding(TransformationSymbols.ValueName, (Flowable) exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchForElemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ForElemMarker)) != null)
			{
				return MatchForElemArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
						}
		
		public Flowable MatchForElemArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first for-element argument must be an Id form; label 0 in call then requires
				// exactly one remaining argument and binds it to TypeKeyword.
				return MatchIdFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTypeKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.TypeKeyword, (Flowable) exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id)) != null)
			{
				// The Id form must carry exactly one argument, bound to NameValue.
				return BindNameValue(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
						}
		
		public Flowable BindNameValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NameValue, (Flowable) exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildVariableList(Environment env, Globals globals)
		{
			// With NameValue=n, TypeKeyword=t, ValueName=v this yields VariableList applied to
			// (Variable applied to (Var applied to (n InitValue(v)) t)).
			return env.lookupVariable(TransformationSymbols.VariableList).apply(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.NameValue).crossCons(env.lookupVariable(TransformationSymbols.InitValue).apply(env.lookupVariable(TransformationSymbols.ValueName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals); 
			}
		
		public Flowable MatchX(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				res = res.addBinding(new Binding(TransformationSymbols.XSymbol, (Flowable) exp.car));
				return res;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnX(Environment env, Globals globals)
		{
			// The identity rule returns the matched single argument.
			return env.lookupVariable(TransformationSymbols.XSymbol); 
			}

		
				/// <summary>
		/// Constructs a closure atom given the local environment.
		///  </summary>
		///  <param name="cid">
		///  Closure body reference identifier. Allows the evaluator to call the needed body expression.
		///  </param>
		///  <param name="env">
		///  Environment of the closure.
		///  </param>  
		///  <param name="globals">
		///  Global environment context
		///  </param>  		
		public ForElementRewriteClosure(int cid, Environment env, Globals globals): base(env)
		{
			// Only cid is stored; env goes to the base class and globals is not used.
			closureid = cid;
		}

		 /// <summary>
		 ///  Function apply that returns a flowable given the parameters associated with the closure. This closure has expressions as parameters.
		 ///  </summary> 
		 ///  <param name="args">
		 ///  Arguments as a Compound.
		 ///  </param> 
		 ///  <param name="exp">
		 ///  Calling expression.
		 ///  </param> 
		 ///  <param name="globals">
		 ///  Global environment context
		 ///  </param>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable r = null;
			// A closureid outside 0 to 3 leaves r and res null, so apply returns null.
			switch (closureid)
			{
				case 3:
					r = MatchRefAndValue(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						// Only the first match frame is used.
						res = BuildPlusAssign(env.adjoin((Frame)(r.getHead())), globals);
					}
					break;
				case 2:
					r = MatchRef(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						res = BuildPosIncrement(env.adjoin((Frame)(r.getHead())), globals);
					}
					break;
				case 1:
					r = MatchAssignment(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						// With CallXOperator as the calling expression, every match frame is
						// passed to label 2 in call, each building its own declaration, instead of
						// only the first.
						if (exp != TransformationSymbols.CallXOperator)
						{
							res = BuildVariableList(env.adjoin((Frame)(r.getHead())), globals);
						}
						else
						{
							res = r.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				case 0:
					r = MatchX(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						res = ReturnX(env.adjoin((Frame)(r.getHead())), globals);
					}
					break;
			}
			// On no match, CallXOperator callers get the empty stream, a symbol calling expression
			// is returned unchanged, and anything else throws OutOfTheLanguageException.
			if (r == KStream.theEmptyStream) 
			{
				if(exp == TransformationSymbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					//Default matcher.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}


		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the rule id on the new environment; null globals is passed since the
			// constructor ignores it.
			return new ForElementRewriteClosure(closureid, env, null);
		}


		 /// <summary>
		 ///  Continuation of monadic evaluator using iterations.
		 ///  </summary> 
		 ///  <param name="label">
		 ///  Integer to select the next computation.
		 ///  </param> 
		 ///  <param name="state">
		 ///  Saved state of the computation.
		 ///  </param> 
		 ///  <param name="arg">
		 ///  Result of the previous computation.
		 ///  </param>  
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 2:
					// Stores the adjoined environment in the static InternalFunction.addjoinresult
					// before building; state[0] holds the globals saved in apply.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					res = BuildVariableList(InternalFunction.addjoinresult, (Globals)state[0]);
					break;

				case 1:
					// state holds the remaining assignment arguments, environment and globals
					// saved by MatchAssignmentArgs; arg is the frame from the for-element stage.
					res = BindValueName((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break;

				case 0:
					// Same state layout as label 1, saved by MatchForElemArgs; arg is the frame
					// carrying NameValue.
					res = BindTypeKeyword((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break;

			}
			return res;
		}

	}
}
