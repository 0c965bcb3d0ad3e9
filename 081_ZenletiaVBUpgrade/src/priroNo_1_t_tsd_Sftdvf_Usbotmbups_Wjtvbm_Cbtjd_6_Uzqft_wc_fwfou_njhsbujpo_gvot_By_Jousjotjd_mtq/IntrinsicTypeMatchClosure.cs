/*
 * Implements a closure that, depending on a variant id from 0 to 3, checks that it received
 * exactly one argument and that the argument matches one of three patterns: a bare symbol, or an
 * AmpId-functor form whose single argument is one of two further symbols. Matching produces a
 * stream of frames; the bare-symbol test runs at once, while the two functor tests are wrapped in
 * GenericPromise objects whose integer labels are decoded by call. apply takes the first frame, or
 * in CallXOperator mode flat-maps every frame. In both modes the frame is adjoined to the
 * closure's environment and whatever is bound to IdKeyword is applied to a cached one-symbol
 * argument list. When matching yields the shared empty stream, apply returns an empty stream in
 * CallXOperator mode, returns a symbol expression unchanged, and throws for anything else.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// Each group of methods with suffix 0 to 3 serves the variant whose closureid equals that
	/// suffix. The groups differ only in the symbols they compare against and the labels they pass
	/// to GenericPromise and GenericInternalFunction.
	/// </summary>
	[Serializable]
	public class IntrinsicTypeMatchClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list: (a) proceeds, while () and (a b) give the
		/// shared empty stream. Matching starts from PairFrame.nil, and a success returns that
		/// starting frame unchanged.
		/// </summary>
		public Flowable MatchArgs3(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			// The nested conditional reduces to: exp is not nil and exp.cdr is nil.
			if (!((object) exp == (object) Compound.nil ? true : !((object) exp.cdr == (object) Compound.nil)))
			{
				return MatchArgument3(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the three-way alternative stream. The bare-symbol test runs eagerly, and the
		/// other two are packed into a promise with state [exp, frame, env, globals]. call unpacks
		/// that array by the same index order, so the layout must stay in step with the label 10
		/// and 9 cases there.
		/// </summary>
		public Flowable MatchArgument3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable firstMatch = null;
			firstMatch = MatchSymbol3(exp, cframe, env, globals);
			Flowable stream = firstMatch;
			IntrinsicTypeMatchClosure self = this;
			// Second-alternative labels follow 3n+1 for variant n: variant 3 gives 10, 2 gives 7,
			// 1 gives 4 and 0 gives 1.
			int label = 10;
			object[] state = new object[4];
			state[0] = exp;
			state[1] = frame;
			state[2] = env;
			state[3] = globals;
			return stream.interleave(new GenericPromise(self, label, state));
		}
		
		/// <summary>
		/// Invoked from the label 9 case of call, which is the last alternative of variant 3.
		/// </summary>
		public Flowable ThirdAlternative3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAmpThird3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Invoked from the label 10 case of call, where its stream is interleaved with a further
		/// promise for ThirdAlternative3.
		/// </summary>
		public Flowable SecondAlternative3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAmpSecond3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds by returning the incoming frame itself as a stream, adding no bindings; any
		/// expression not equalp to PlainTypeSymbol3 gives the shared empty stream.
		/// </summary>
		public Flowable MatchSymbol3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SymbolAtomTable.PlainTypeSymbol3))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchAmpThird3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a form headed by AmpId and cast to Compound; its
			// cdr, the form's argument list, is checked next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpId)) != null)
			{
				return MatchAmpArgsThird3(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpArgsThird3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes only when the argument list has exactly one element equalp to
			// SharedAmpSymbol. An empty list, extra arguments or any other symbol give the empty
			// stream.
			if (!((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(SymbolAtomTable.SharedAmpSymbol)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpSecond3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpId)) != null)
			{
				return MatchAmpArgsSecond3(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpArgsSecond3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(SymbolAtomTable.AmpSecondSymbol3)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Produces the closure's value once a frame has matched. Here env is already the closure's
		/// environment extended with that frame, and the function found under IdKeyword is applied
		/// to the list (ResultSymbol3) with a null expression argument.
		/// </summary>
		public Flowable Result3(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolRegistry.IdKeyword);
			Compound arguments;
			// The argument list is built on first use and stored in the static
			// SymbolAtomTable.ResultArgs3, so every instance and every later call reuses the same
			// Compound.
			if (SymbolAtomTable.ResultArgs3 != null)
				arguments = SymbolAtomTable.ResultArgs3;
			else
			{
				arguments = new Compound(SymbolAtomTable.ResultSymbol3, Compound.nil);
				SymbolAtomTable.ResultArgs3 = arguments;
			}
			return function.apply(arguments, null, globals);
		}
		
		/// <summary>
		/// Variant 2 repeats the variant 3 pipeline with PlainTypeSymbol2 and AmpSecondSymbol2, and
		/// with labels 7, 6 and 8.
		/// </summary>
		public Flowable MatchArgs2(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil ? true : !((object) exp.cdr == (object) Compound.nil)))
			{
				return MatchArgument2(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArgument2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable firstMatch = null;
			firstMatch = MatchSymbol2(exp, cframe, env, globals);
			Flowable stream = firstMatch;
			IntrinsicTypeMatchClosure self = this;
			int label = 7;
			object[] state = new object[4];
			state[0] = exp;
			state[1] = frame;
			state[2] = env;
			state[3] = globals;
			return stream.interleave(new GenericPromise(self, label, state));
		}
		
		public Flowable ThirdAlternative2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAmpThird2(exp, cframe, env, globals);
		}
		
		public Flowable SecondAlternative2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAmpSecond2(exp, cframe, env, globals);
		}
		
		public Flowable MatchSymbol2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SymbolAtomTable.PlainTypeSymbol2))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchAmpThird2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpId)) != null)
			{
				return this.MatchAmpArgsThird2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Like variant 3, variant 2 checks SharedAmpSymbol here rather than a symbol of its own.
		/// </summary>
		public Flowable MatchAmpArgsThird2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(SymbolAtomTable.SharedAmpSymbol)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpSecond2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpId)) != null)
			{
				return MatchAmpArgsSecond2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpArgsSecond2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(SymbolAtomTable.AmpSecondSymbol2)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable Result2(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolRegistry.IdKeyword);
			Compound arguments;
			if (SymbolAtomTable.ResultArgs2 != null)
				arguments = SymbolAtomTable.ResultArgs2;
			else
			{
				arguments = new Compound(SymbolAtomTable.ResultSymbol2, Compound.nil);
				SymbolAtomTable.ResultArgs2 = arguments;
			}
			return function.apply(arguments, null, globals);
		}
		
		/// <summary>
		/// Variant 1 uses PlainTypeSymbol1, AmpSecondSymbol1 and AmpThirdSymbol1, with labels 4, 3
		/// and 5.
		/// </summary>
		public Flowable MatchArgs1(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil ? true : !((object) exp.cdr == (object) Compound.nil)))
			{
				return MatchArgument1(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArgument1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable firstMatch = null;
			firstMatch = MatchSymbol1(exp, cframe, env, globals);
			Flowable stream = firstMatch;
			IntrinsicTypeMatchClosure self = this;
			int label = 4;
			object[] state = new object[4];
			state[0] = exp;
			state[1] = frame;
			state[2] = env;
			state[3] = globals;
			return stream.interleave(new GenericPromise(self, label, state));
		}
		
		public Flowable ThirdAlternative1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAmpThird1(exp, cframe, env, globals);
		}
		
		public Flowable SecondAlternative1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAmpSecond1(exp, cframe, env, globals);
		}
		
		public Flowable MatchSymbol1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SymbolAtomTable.PlainTypeSymbol1))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchAmpThird1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpId)) != null)
			{
				return this.MatchAmpArgsThird1(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Variants 1 and 0 compare against their own third symbols here, unlike variants 3 and 2.
		/// </summary>
		public Flowable MatchAmpArgsThird1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(SymbolAtomTable.AmpThirdSymbol1)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpSecond1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpId)) != null)
			{
				return this.MatchAmpArgsSecond1(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpArgsSecond1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(SymbolAtomTable.AmpSecondSymbol1)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable Result1(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolRegistry.IdKeyword);
			Compound arguments;
			if (SymbolAtomTable.ResultArgs1 != null)
				arguments = SymbolAtomTable.ResultArgs1;
			else
			{
				arguments = new Compound(SymbolAtomTable.ResultSymbol1, Compound.nil);
				SymbolAtomTable.ResultArgs1 = arguments;
			}
			return function.apply(arguments, null, globals);
		}
		
		/// <summary>
		/// Variant 0 uses labels 1, 0 and 2, and its bare-symbol test compares against ListItemG
		/// instead of a PlainTypeSymbol.
		/// </summary>
		public Flowable MatchArgs0(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil ? true : !((object) exp.cdr == (object) Compound.nil)))
			{
				return MatchArgument0(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArgument0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable firstMatch = null;
			firstMatch = MatchSymbol0(exp, cframe, env, globals);
			Flowable stream = firstMatch;
			IntrinsicTypeMatchClosure self = this;
			int label = 1;
			object[] state = new object[4];
			state[0] = exp;
			state[1] = frame;
			state[2] = env;
			state[3] = globals;
			return stream.interleave(new GenericPromise(self, label, state));
		}
		
		public Flowable ThirdAlternative0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAmpThird0(exp, cframe, env, globals);
		}
		
		public Flowable SecondAlternative0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAmpSecond0(exp, cframe, env, globals);
		}
		
		public Flowable MatchSymbol0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SymbolAtomTable.ListItemG))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchAmpThird0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpId)) != null)
			{
				return this.MatchAmpArgsThird0(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpArgsThird0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(SymbolAtomTable.AmpThirdSymbol0)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpSecond0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpId)) != null)
			{
				return MatchAmpArgsSecond0(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAmpArgsSecond0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil ? true : (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(SymbolAtomTable.AmpSecondSymbol0)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable Result0(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolRegistry.IdKeyword);
			Compound arguments;
			if (SymbolAtomTable.ResultArgs0 != null)
				arguments = SymbolAtomTable.ResultArgs0;
			else
			{
				arguments = new Compound(SymbolAtomTable.ResultSymbol0, Compound.nil);
				SymbolAtomTable.ResultArgs0 = arguments;
			}
			return function.apply(arguments, null, globals);
		}
		
		/// <summary>
		/// Decodes the labels given to GenericPromise and GenericInternalFunction in this class.
		/// For variant n, label 3n+2 builds a result, 3n+1 runs the second alternative and queues
		/// the third, and 3n runs the third. For example, variant 3 uses 11, 10 and 9.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Result labels 11, 8, 5 and 2 come from apply's flatmap. Their state holds only
				// globals at index 0, and arg's head is the matched frame, which is adjoined to
				// this closure's env field rather than to any environment in state.
				case 11: 
					// The extended environment is written to the static
					// InternalFunction.addjoinresult before use, so that field holds the
					// environment from the most recent result label.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = this.Result3(InternalFunction.addjoinresult, (Globals) state[0]);
				// Second-alternative labels build a new state array with the same four values for
				// the chained promise, so the third alternative stays wrapped in a promise rather
				// than running here.
				case 10: 
					return result = this.SecondAlternative3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 9, ((System.Object[]) new System.Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])})));
				case 9: 
					return result = this.ThirdAlternative3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = this.Result2(InternalFunction.addjoinresult, (Globals) state[0]);
				case 7: 
					return result = this.SecondAlternative2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, ((System.Object[]) new System.Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])})));
				case 6: 
					return result = this.ThirdAlternative2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = this.Result1(InternalFunction.addjoinresult, (Globals) state[0]);
				case 4: 
					return result = this.SecondAlternative1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 3, ((System.Object[]) new System.Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])})));
				case 3: 
					return result = this.ThirdAlternative1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = this.Result0(InternalFunction.addjoinresult, (Globals) state[0]);
				case 1: 
					return result = this.SecondAlternative0((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, ((System.Object[]) new System.Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])})));
				case 0: 
					return result = this.ThirdAlternative0((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			}
			// A label outside 0 to 11 matches no case and returns null.
			return result;
		}
		
		/// <summary>
		/// Selects which variant apply runs; the switch in apply handles only the values 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only the id and the environment passed to the base
		/// class are kept.
		/// </summary>
		public IntrinsicTypeMatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the variant chosen by closureid. exp acts both as a mode flag, compared by
		/// reference to CallXOperator, and as the fallback value when matching yields the empty
		/// stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matches = null;
			bool flag;
			switch (this.closureid)
			{
				case 3: 
					matches = this.MatchArgs3(args, env, globals); 
					// The empty-stream test compares by reference with the shared
					// KStream.theEmptyStream instance.
					flag = matches == KStream.theEmptyStream; 
					if (!flag)					{
						flag = exp == SymbolRegistry.CallXOperator; 
						if (!flag)						{
							// In ordinary call mode only the head of the match stream is used. For
							// example, in variant 2 with args (s) where s is equalp to
							// PlainTypeSymbol2, the head is PairFrame.nil from the bare-symbol
							// test, and Result2 runs in env adjoined with it.
							result = this.Result3(env.adjoin((Frame) matches.getHead()), globals);
						}
						else						{
							// In CallXOperator mode every matching frame is passed to label 11 in
							// call, whose state carries just globals, and flatmap combines the
							// resulting streams.
							result = matches.flatmap(new GenericInternalFunction(this, 11, ((System.Object[]) new System.Object[]{globals})));
						}
					}
					break;
				
				case 2: 
					matches = this.MatchArgs2(args, env, globals); 
					flag = matches == KStream.theEmptyStream; 
					if (!flag)					{
						flag = exp == SymbolRegistry.CallXOperator; 
						if (!flag)						{
							result = this.Result2(env.adjoin((Frame) matches.getHead()), globals);
						}
						else						{
							result = matches.flatmap(new GenericInternalFunction(this, 8, ((System.Object[]) new System.Object[]{globals})));
						}
					}
					break;
				
				case 1: 
					matches = this.MatchArgs1(args, env, globals); 
					flag = matches == KStream.theEmptyStream; 
					if (!flag)					{
						flag = exp == SymbolRegistry.CallXOperator; 
						if (!flag)						{
							result = this.Result1(env.adjoin((Frame) matches.getHead()), globals);
						}
						else						{
							result = matches.flatmap(new GenericInternalFunction(this, 5, ((System.Object[]) new System.Object[]{globals})));
						}
					}
					break;
				
				case 0: 
					matches = this.MatchArgs0(args, env, globals); 
					flag = matches == KStream.theEmptyStream; 
					if (!flag)					{
						flag = exp == SymbolRegistry.CallXOperator; 
						if (!flag)						{
							result = this.Result0(env.adjoin((Frame) matches.getHead()), globals);
						}
						else						{
							result = matches.flatmap(new GenericInternalFunction(this, 2, ((System.Object[]) new System.Object[]{globals})));
						}
					}
					break;
				
			}
			// Runs after the switch for every variant; when matches is not the empty stream, the
			// result set above is returned unchanged. An id outside 0 to 3 leaves matches null,
			// which also counts as not empty, so null is returned.
			flag = (matches != KStream.theEmptyStream); 
			if (!flag)			{
				// In CallXOperator mode a failed match yields an empty stream instead of an error.
				flag = exp != SymbolRegistry.CallXOperator; 
				if (!flag)				{
					result = KStream.theEmptyStream;
				}
				else				{
					// In any other mode a SymbolAtom exp is returned unchanged, while any other
					// exp, including null, raises OutOfTheLanguageException.
					flag = !(exp is SymbolAtom); 
					if (!flag)					{
						result = exp;
					}
					else					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the variant id but is bound to the given environment. Passing null for
		/// globals has no effect because the constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new IntrinsicTypeMatchClosure(this.closureid, env, null);
		}
	}
}
