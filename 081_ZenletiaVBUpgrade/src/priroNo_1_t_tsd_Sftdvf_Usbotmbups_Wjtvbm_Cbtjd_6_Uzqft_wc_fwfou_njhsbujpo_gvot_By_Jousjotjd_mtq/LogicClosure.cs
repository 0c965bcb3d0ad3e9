/*
 * Acts as a callable atom whose closureid picks how apply matches its argument list and what it
 * then evaluates. The five ids are: an event name check (0), an event argument map lookup (1), a
 * dot member expression (2), a two-argument constructor that returns an id-4 closure (3), and a
 * parameter rewrite for call or funcall forms (4). Each path binds the arguments into a Frame,
 * adjoins it to the captured environment, then applies procedures looked up there by
 * SymbolRegistry keys. Deferred or multi-valued steps are packed as GenericInternalFunction or
 * GenericPromise objects with a label and a state array, and the runtime resumes them through
 * call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
	/// <summary>
	/// Behavior depends only on closureid and the environment given to the base constructor, which
	/// is read through the inherited env field.
	/// </summary>
	[System.Serializable]
	public class LogicClosure : ClosureAtom
	{
		
		/// <summary>
		/// Resumes a deferred step, so label and state must match what the creating method packed.
		/// Label 3 comes from MatchCallPatterns with {exp, frame, env, globals}. Label 2 comes from
		/// apply's CallXOperator path with {globals}. Labels 1 (EvaluateMain) and 0
		/// (ContinueAfterFirstCheck) carry {env, globals}. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 3: 
					result = MatchFuncallAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 2: 
					// The frame arrives as the head of arg and is adjoined to this closure's own
					// env, not to one from state. The result is stored in the static
					// InternalFunction.addjoinresult, which EvaluateMain then reads.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead())); 
					result = EvaluateMain( InternalFunction.addjoinresult , (Globals) state[0]); 
					break;
				
				case 1: 
					result = ContinueAfterFirstCheck( arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
				case 0: 
					result = ContinueAfterSecondCheck( arg, (Environment) state[0], (Globals) state[1]); 
					break;
				
			}
			
			return result;
			
		}
		
		/// <summary>
		/// Selects the branch taken in apply; getcopy passes it on to copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid and env are kept; the globals argument is not stored.
		/// </summary>
		public LogicClosure(int cid, Environment env, Globals globals)
		: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A Bind method signals a failed match by returning KStream.theEmptyStream, and the
		/// fallback below then decides the result from exp. A closureid outside 0 to 4 leaves both
		/// locals null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable result = null;
			Flowable needsEnv = null;
			
			switch (closureid)
			{
				
				case 4: 
					needsEnv = this.BindExpArg(args, env, globals);
					
					if (needsEnv != KStream.theEmptyStream)
					{
						result = this.EvaluateChangeParams(env.adjoin((Frame) (needsEnv.getHead())), globals);
					}
					break;
				
				case 3: 
					// Curried constructor: two arguments are captured, and the id-4 closure that
					// is returned is later applied to one expression.
					needsEnv = this.BindConstructorArgs(args, env, globals);
					
					if (needsEnv != KStream.theEmptyStream)
					{
						result = this.CreateChangeParamsClosure(env.adjoin((Frame) (needsEnv.getHead())), globals);
					}
					break;
				
				case 2: 
					needsEnv = this.BindDotArgs(args, env, globals);
					
					if (needsEnv != KStream.theEmptyStream)
					{
						result = this.EvaluateDot(env.adjoin((Frame) (needsEnv.getHead())), globals);
					}
					break;
				
				case 1: 
					needsEnv = this.BindEventMapArgs(args, env, globals);
					
					if (needsEnv != KStream.theEmptyStream)
					{
						result = this.EvaluateEventMap(env.adjoin((Frame) (needsEnv.getHead())), globals);
					}
					break;
				
				case 0: 
					needsEnv = this.BindMainArgs(args, env, globals);
					
					if (needsEnv != KStream.theEmptyStream)
					{
						
						// An ordinary call evaluates only the first binding frame. Under
						// CallXOperator, every frame in the stream is evaluated through call label
						// 2, and the results are flattened into one stream.
						if (!(exp == SymbolRegistry.CallXOperator))
						{
							result = this.EvaluateMain(env.adjoin((Frame) (needsEnv.getHead())), globals);
						}
						else
						{
							Flowable prev_fl_0__from_0 = needsEnv;
							LogicClosure th_0__from_0 = this;
							int lbl_0__from_0 = 2;
							object[] state_0__from_0 = new object[] {globals};
							result = prev_fl_0__from_0.flatmap(new GenericInternalFunction(th_0__from_0, lbl_0__from_0, state_0__from_0));
						}
						
					}
					break;
				
			}
			
			
			// Fallback after a failed argument match: CallXOperator yields no solutions, a bare
			// symbol is returned unevaluated, and any other form raises OutOfTheLanguageException.
			if (needsEnv == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
			
		}

		/// <summary>
		/// The copy keeps closureid but takes the new environment; the null globals is never stored
		/// by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LogicClosure(closureid, env, null);
		}

		/// <summary>
		/// Matches exactly two arguments, so (p g) binds EventParamName to p and ConstructorGen to
		/// g; any other length fails. The Frame is returned directly as the Flowable whose head
		/// apply adjoins.
		/// </summary>
		public Flowable BindConstructorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			
			if (exp.Length() == 2)
			{
				
				frame = frame.addBinding(new Binding( SymbolRegistry.EventParamName, (Flowable) exp.car));
				exp = exp.cdr;
				
				frame = frame.addBinding(new Binding( SymbolRegistry.ConstructorGen, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		/// <summary>
		/// The new closure captures env, which already holds the constructor bindings that the id-4
		/// path looks up.
		/// </summary>
		public Flowable CreateChangeParamsClosure(Environment env, Globals globals)
		{
			
			return new LogicClosure(4, env, globals);
			
		}

		public Flowable BindExpArg(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			
			// Succeeds only for a one-element list: an empty list fails, and so does any list with
			// a second element.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				
				frame = frame.addBinding(new Binding( SymbolRegistry.Exp, (Flowable) exp.car));
				
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		/// <summary>
		/// NewParam is defined and all its solutions are forced before ChangeCalleventparams is
		/// applied to (Exp NewParam).
		/// </summary>
		public Flowable EvaluateChangeParams(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable( SymbolRegistry.NewParam, ComputeNewParams( env, globals))).forceAllSolutions(); 
			Flowable prev_fl_0__from_0 = env.lookupVariable( SymbolRegistry.ChangeCalleventparams);
			Flowable entry_0__from_0 = env.lookupVariable( SymbolRegistry.Exp).crossCons(env.lookupVariable( SymbolRegistry.NewParam).crossCons(Compound.nil));
			return prev_fl_0__from_0.apply(entry_0__from_0, null, globals); 
		}

		/// <summary>
		/// Reads Exp's head as a call form. On a match, ExtractFirstParam decides the result.
		/// Otherwise ConstructorGen receives EventParamName and the value of Segment called with no
		/// arguments.
		/// </summary>
		public Flowable ComputeNewParams(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable( SymbolRegistry.Exp).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;

			
			// Only the first solution is used, whichever of the call keyword or funcall pattern
			// produced it.
			if ((result = this.MatchCallPatterns(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (result.getHead()));
				return this.ExtractFirstParam(env, globals);
			}
			else
			{
				result = PairFrame.nil;
				env = env.adjoin((Frame) result.getHead());
				Flowable prev_fl_0__from_0 = env.lookupVariable( SymbolRegistry.ConstructorGen);
				Flowable entry_0__from_0 = env.lookupVariable( SymbolRegistry.EventParamName).crossCons(env.lookupVariable( SymbolRegistry.Segment).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil));
				return prev_fl_0__from_0.apply(entry_0__from_0, null, globals); 
			}
			
		}

		public Flowable ExtractFirstParam(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable( SymbolRegistry.Params).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;

			
			// If Params holds at least one element, ConstructorGen receives EventParamName and the
			// whole Params segment. Otherwise it uses the same Segment fallback as
			// ComputeNewParams.
			if ((result = this.MatchParamSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (result.getHead()));
				Flowable prev_fl_0__from_0 = env.lookupVariable( SymbolRegistry.ConstructorGen);
				Flowable entry_0__from_0 = env.lookupVariable( SymbolRegistry.EventParamName).crossCons(env.lookupVariable( SymbolRegistry.Params).crossCons(Compound.nil));
				return prev_fl_0__from_0.apply(entry_0__from_0, null, globals); 
			}
			else
			{
				result = PairFrame.nil;
				env = env.adjoin((Frame) result.getHead());
				Flowable prev_fl_0__from_1 = env.lookupVariable( SymbolRegistry.ConstructorGen);
				Flowable entry_0__from_1 = env.lookupVariable( SymbolRegistry.EventParamName).crossCons(env.lookupVariable( SymbolRegistry.Segment).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil));
				return prev_fl_0__from_1.apply(entry_0__from_1, null, globals); 
			}
			
		}

		public Flowable MatchParamSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return MatchParamHead(( (SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		/// <summary>
		/// For a list (a b c), SymbolRegistry.X is bound to a and SymbolRegistry.S to a segment of
		/// (b c); an empty list fails.
		/// </summary>
		public Flowable MatchParamHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding( SymbolRegistry.X, (Flowable) exp.car));
				exp = exp.cdr;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindParamTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindParamTail(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding( SymbolRegistry.S, (Flowable) new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}

		/// <summary>
		/// The call keyword match runs now, while the funcall match is deferred in a GenericPromise
		/// under label 3 with the starting frame. Interleave then merges both solution streams.
		/// </summary>
		public Flowable MatchCallPatterns(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Frame saveframe = cframe;
			Flowable thiswfe = null;
			
			thiswfe = MatchCallKeyword(exp, cframe, env, globals);
			
			Flowable prev_fl_0__from_0 = thiswfe;
			LogicClosure th_0__from_0 = this;
			int lbl_0__from_0 = 3;
			object[] state_0__from_0 = new object[] {exp, saveframe, env, globals};
			return prev_fl_0__from_0.interleave(new GenericPromise(th_0__from_0, lbl_0__from_0, state_0__from_0));
			
		}

		public Flowable MatchFuncallAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchFuncall(exp, cframe, env, globals);
			
		}

		public Flowable MatchFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A null from wfeFunctorCheckExpression means no match; otherwise the cdr of the
			// returned Compound is matched as the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Funcall)) != null)
			{
				return MatchFuncallArgs(( (Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		/// <summary>
		/// For example, (f a b) binds FunctionRef to f and Params to a segment of (a b); nothing
		/// after the functor fails.
		/// </summary>
		public Flowable MatchFuncallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding( SymbolRegistry.FunctionRef, (Flowable) exp.car));
				exp = exp.cdr;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindFuncallParams(exp, exp, cframe, env, globals);
		}

		public Flowable BindFuncallParams(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding( SymbolRegistry.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}

		/// <summary>
		/// Same shape as MatchFuncall for forms headed by CallKeyword. Both bind FunctionRef and
		/// Params, so later steps cannot tell which form matched.
		/// </summary>
		public Flowable MatchCallKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.CallKeyword)) != null)
			{
				return MatchCallKeywordArgs(( (Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		public Flowable MatchCallKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding( SymbolRegistry.FunctionRef, (Flowable) exp.car));
				exp = exp.cdr;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindCallKeywordParams(exp, exp, cframe, env, globals);
		}

		public Flowable BindCallKeywordParams(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding( SymbolRegistry.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}

		public Flowable BindDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			
			if (exp.Length() == 2)
			{
				
				frame = frame.addBinding(new Binding( SymbolRegistry.EventParamName, (Flowable) exp.car));
				exp = exp.cdr;
				
				frame = frame.addBinding(new Binding( SymbolRegistry.Classmember, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		/// <summary>
		/// Each bound name is passed through IdKeyword before both results become the two arguments
		/// to DotKeyword.
		/// </summary>
		public Flowable EvaluateDot(Environment env, Globals globals)
		{
			
			Flowable prev_fl_0__from_0 = env.lookupVariable( SymbolRegistry.DotKeyword);
			Flowable entry_0__from_0 = env.lookupVariable( SymbolRegistry.IdKeyword).apply((Compound) env.lookupVariable( SymbolRegistry.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable( SymbolRegistry.IdKeyword).apply((Compound) env.lookupVariable( SymbolRegistry.Classmember).crossCons(Compound.nil), null, globals).crossCons(Compound.nil));
			return prev_fl_0__from_0.apply(entry_0__from_0, null, globals); 
		}

		public Flowable BindEventMapArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			
			if (exp.Length() == 3)
			{
				
				frame = frame.addBinding(new Binding( SymbolRegistry.Classcompletename, (Flowable) exp.car));
				exp = exp.cdr;
				
				frame = frame.addBinding(new Binding( SymbolRegistry.Eventname, (Flowable) exp.car));
				exp = exp.cdr;
				
				frame = frame.addBinding(new Binding( SymbolRegistry.Argname, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}

		public Flowable EvaluateEventMap(Environment env, Globals globals)
		{
			
			Flowable prev_fl_0__from_0 = env.lookupVariable( SymbolRegistry.GetEventArgMap);
			// GetEventArgMap receives the three bound names plus EventMapAtom as a fourth
			// argument.
			Flowable entry_0__from_0 = env.lookupVariable( SymbolRegistry.Classcompletename).crossCons(env.lookupVariable( SymbolRegistry.Eventname).crossCons(env.lookupVariable( SymbolRegistry.Argname).crossCons(((Sexp)SymbolAtomTable.EventMapAtom).crossCons(Compound.nil))));
			return prev_fl_0__from_0.apply(entry_0__from_0, null, globals); 
		}

		/// <summary>
		/// Each of the first three positions is checked for end of list before it is bound. So (c e
		/// a x y) binds c, e and a and leaves (x y) for NameQ, while (c e) fails.
		/// </summary>
		public Flowable BindMainArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			
			bool exitTest = exp == Compound.nil;
			
			if (!exitTest)
			{
				
				frame = frame.addBinding(new Binding( SymbolRegistry.Classcompletename, (Flowable) exp.car));
				exp = exp.cdr;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			exitTest = exp == Compound.nil;
			
			if (!exitTest)
			{
				
				frame = frame.addBinding(new Binding( SymbolRegistry.Eventname, (Flowable) exp.car));
				exp = exp.cdr;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			exitTest = exp == Compound.nil;
			
			if (!exitTest)
			{
				
				frame = frame.addBinding(new Binding( SymbolRegistry.Argname, (Flowable) exp.car));
				exp = exp.cdr;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Whatever follows the third argument, possibly nothing, goes to NameQ, so this step
			// cannot fail.
			return BindRestSegment(exp, exp, frame, env, globals);
		}

		public Flowable BindRestSegment(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding( SymbolRegistry.NameQ, (Flowable) new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}

		/// <summary>
		/// Joins class, event and argument names with SeparatorAtom via StringAppend into
		/// CompEventName, forcing all solutions first. If the name equals FirstCheckAtom or
		/// SecondCheckAtom, the result is IdKeyword applied to (KeywordAtom); otherwise it is the
		/// empty list.
		/// </summary>
		public Flowable EvaluateMain(Environment env, Globals globals)
		{
			
			((Sexp)env.defineVariable( SymbolRegistry.CompEventName, env.lookupVariable( SymbolRegistry.StringAppend).apply((Compound) env.lookupVariable( SymbolRegistry.Classcompletename).crossCons(((Sexp)SymbolAtomTable.SeparatorAtom).crossCons(env.lookupVariable( SymbolRegistry.Eventname).crossCons(((Sexp)SymbolAtomTable.SeparatorAtom).crossCons(env.lookupVariable( SymbolRegistry.Argname).crossCons(Compound.nil))))), null, globals))).forceAllSolutions();
			
			Flowable entry_0__from_0 = env.lookupVariable( SymbolRegistry.CompEventName).crossCons(((Sexp)SymbolAtomTable.FirstCheckAtom).crossCons(Compound.nil));
			Flowable result;
			Flowable prev_fl_0__from_0 = env.lookupVariable( SymbolRegistry.EqualQ).apply(entry_0__from_0, null, globals);
			LogicClosure th_0__from_0 = this;
			int lbl_0__from_0 = 1;
			object[] state_0__from_0 = new object[] {env, globals};
			// The label-1 continuation runs the second comparison only when the first yields
			// FALSE, making the two checks an "or". Only the head of the combined stream is
			// inspected.
			if (prev_fl_0__from_0.flatmap(new GenericInternalFunction(th_0__from_0, lbl_0__from_0, state_0__from_0)).getHead() != Globals.FALSE)
			{
				
				Flowable prev_fl_0__from_1 = env.lookupVariable( SymbolRegistry.IdKeyword);
				// Built on first use and cached in a static field on SymbolAtomTable, so every
				// instance shares it.
				if (SymbolAtomTable.KeywordArgs == null) SymbolAtomTable.KeywordArgs = new Compound(((Sexp)SymbolAtomTable.KeywordAtom), Compound.nil);
				Flowable entry_0__from_1 = SymbolAtomTable.KeywordArgs;
				result = prev_fl_0__from_1.apply(entry_0__from_1, null, globals);
				
			}
			else if (((Sexp)Globals.TRUE).getHead() != Globals.FALSE)
			{
				
				Flowable fl = Compound.nil;
				result = fl;
				
			}
			else
			{
				result = Globals.FALSE;
			}
			
			return result;
			
		}

		/// <summary>
		/// A symbolic result means the condition did not reduce to a constant, which is an error. A
		/// non-FALSE result is returned unchanged, while FALSE starts the comparison against
		/// SecondCheckAtom under label 0.
		/// </summary>
		public Flowable ContinueAfterFirstCheck(Sexp arg, Environment env, Globals globals)
		{
			
			if (!(!arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (!(!(arg == Globals.FALSE)))
			{
				
				Flowable prev_fl_0__from_0 = env.lookupVariable( SymbolRegistry.EqualQ);
				Flowable entry_0__from_0 = env.lookupVariable( SymbolRegistry.CompEventName).crossCons(((Sexp)SymbolAtomTable.SecondCheckAtom).crossCons(Compound.nil));
				LogicClosure th_0__from_0 = this;
				int lbl_0__from_0 = 0;
				object[] state_0__from_0 = new object[] {env, globals};
				return prev_fl_0__from_0.apply(entry_0__from_0, null, globals).flatmap(new GenericInternalFunction(th_0__from_0, lbl_0__from_0, state_0__from_0)); 
			}
			else
			{
				return arg;
			}
			
		}

		/// <summary>
		/// Ends the "or" chain: after the same constant check, it returns FALSE or the non-FALSE
		/// value unchanged.
		/// </summary>
		public Flowable ContinueAfterSecondCheck(Sexp arg, Environment env, Globals globals)
		{
			
			if (!(!arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (!(!(arg == Globals.FALSE)))
			{
				
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
			
		}
	}
}
