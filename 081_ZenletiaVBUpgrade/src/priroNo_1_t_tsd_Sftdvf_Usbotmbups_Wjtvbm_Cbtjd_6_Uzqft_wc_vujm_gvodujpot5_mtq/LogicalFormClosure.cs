/*
 * Runs one of four one-argument routines over s-expression values, chosen by closureid, with the
 * code running inside the Kablok runtime's environments and streams. apply checks that exactly one
 * argument was passed, binds it in a new frame adjoined to the closure's environment, and hands
 * that environment to the chosen routine. The routines call procedures looked up by symbol from
 * the environment and combine their results with conditionals. Multi-step work continues through
 * GenericPromise and GenericInternalFunction objects, which hold this closure, an integer label
 * and a state array and re-enter through call. Each label they carry must match a case in call's
 * switch, and the state arrays must keep the element order that case casts them to.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    /// <summary>
    /// The instance holds its captured environment, passed to the base constructor, plus closureid;
    /// no other field is shown.
    /// </summary>
    [Serializable]
    public class LogicalFormClosure : ClosureAtom
	{
		/// <summary>
		/// Resumes a continuation: label picks the step, and state holds what the creator of the
		/// promise or internal function saved. Labels 10 to 6 continue the alternative matching
		/// that MatchAlternatives starts. Labels 5 to 0 continue the check chains that
		/// ApplyToUnwrappedArgument and ApplyToArgument start.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			System.Object memo = null;
			switch(label)
			{
				case 10: 
					// Labels 10 to 7 each test one alternative and interleave it with a promise
					// for the next lower label. The state array (exp, frame, env, globals) passes
					// on unchanged, so the chain tries MatchAlternative2 through MatchAlternative5
					// in turn.
					memo = MatchAlternative2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 9: 
					memo = MatchAlternative3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 8: 
					memo = MatchAlternative4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 7: 
					memo = MatchAlternative5((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 6: 
					// Label 6 ends the alternative chain: MatchAlternative6 is returned with no
					// further promise.
					memo = MatchAlternative6((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 5: 
					// Labels 5 to 0 are flatmap continuations: arg is the value the previous apply
					// produced, state[0] is the environment and state[1] the globals. Labels 5, 4
					// and 3 are the chain that uses the unwrapped variable, and labels 2, 1 and 0
					// are the plain chain.
					memo = ContinueUnwrappedCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 4: 
					memo = ContinueUnwrappedSecondCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 3: 
					memo = FinishUnwrappedCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 2: 
					memo = ContinueCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 1: 
					memo = ContinueSecondCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 0: 
					memo = FinishCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
			}
			// A label outside 0 to 10 leaves memo null, so call returns null.
			return (Flowable)memo;
		}
		/// <summary>
		/// Selects the routine apply runs: 3 classifies, 2 handles a functor, 1 applies, and 0
		/// tests. getcopy carries it over to copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the environment reaches the base class.
		/// </summary>
		public LogicalFormClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Each case first matches the argument list. A non-empty result is a frame holding the
		/// single binding, and the routine runs in env extended with that frame. For example, args
		/// (x) binds x, while () or (x y) gives the empty stream and falls to the fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable q_res = null;
			Flowable k = null;
			// A closureid outside 0 to 3 leaves k null. The fallback test then fails, and apply
			// returns null.
			switch(closureid)
			{
				case 3:  k = MatchClassifyArgument(args, env, globals);
					if(k != KStream.theEmptyStream)
					{
						q_res = ClassifyArgument(env.adjoin((Frame) k.getHead()), globals);
					}
					
					break;
				
				case 2:  k = MatchFunctorArgument(args, env, globals);
					if(k != KStream.theEmptyStream)
					{
						q_res = ApplyFunctorArgument(env.adjoin((Frame) k.getHead()), globals);
					}
					
					break;
				
				case 1:  k = MatchApplyArgument(args, env, globals);
					if(k != KStream.theEmptyStream)
					{
						q_res = ApplyToArgument(env.adjoin((Frame) k.getHead()), globals);
					}
					
					break;
				
				case 0:  k = MatchTestArgument(args, env, globals);
					if(k != KStream.theEmptyStream)
					{
						q_res = TestArgument(env.adjoin((Frame) k.getHead()), globals);
					}
					
					break;
				
			}
			// The fallback runs only when the argument list did not have exactly one element.
			if(k == KStream.theEmptyStream)
			{
				// The end marker yields the empty stream, and any other symbol atom is returned as
				// the result itself.
				if(exp == SymbolCatalog.EndMarker)
				{
					q_res = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					q_res = exp;
				}
				else
				{
					// Any other non-matching expression, such as a compound, aborts with
					// OutOfTheLanguageException.
					throw new OutOfTheLanguageException((exp));
				}
				
			}
			return q_res;
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element, binding that element to m51932. It
		/// returns the frame itself, which apply treats as a stream whose head is the frame.
		/// </summary>
		public Flowable MatchClassifyArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m51932, (Flowable) exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Copies the argument into m49948, then may replace it before the classification at the
		/// end reads it. forceAllSolutions is called on the definition's result before the next
		/// step reads the variable.
		/// </summary>
		public Flowable ClassifyArgument(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(SymbolCatalog.m49948, env.lookupVariable(SymbolCatalog.m51932)))).forceAllSolutions();
			Flowable assignment;
			// When z152223 accepts the argument, m49948 becomes z152221 applied to the argument.
			if(env.lookupVariable(SymbolCatalog.z152223).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE) {assignment = env.setVariable(SymbolCatalog.m49948, env.lookupVariable(SymbolCatalog.z152221).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons((Flowable) Compound.nil), (Flowable) null, globals));}else
			{
				// The double conditional only sets m49948 when m51058 rejects the argument. If
				// m51058 returns non-FALSE, the inner test yields FALSE, then TRUE, and m49948
				// keeps the argument. If it returns FALSE, m49948 becomes the result of the
				// z150103 procedure from the z149785 executor applied to the argument.
				assignment = ((env.lookupVariable(SymbolCatalog.m51058).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE?(Flowable)Globals.FALSE:(Flowable)Globals.TRUE).getHead() == Globals.FALSE?(Flowable)Globals.TRUE:env.setVariable(SymbolCatalog.m49948, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons((Flowable) Compound.nil), (Flowable) null, globals)));
			}

			// Forcing the assignment makes the setVariable take effect before m49948 is read on
			// the next line.
			assignment.forceAllSolutions();
			// The decision tree reads as follows. If m51058 rejects the value, the result is
			// SuccessFrame. If m51064 accepts it, the result comes from ClassifyValue. Otherwise,
			// if z150271 rejects it, the result is SuccessFrame. Failing all that, the result is
			// z150441 applied to (value, m53530).
			return (env.lookupVariable(SymbolCatalog.m51058).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE?(Flowable)(env.lookupVariable(SymbolCatalog.m51064).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE?(Flowable)(env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE?(Flowable)Keywords.SuccessFrame:env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(((Sexp) Keywords.m53530).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)):(Flowable)this.ClassifyValue(env, globals)):(Flowable)Keywords.SuccessFrame);
		}
		/// <summary>
		/// Maps the head of m49948 to a keyword by testing equality in a fixed order and returning
		/// on the first match. For example, a value equal to Keywords.m52178 fails Keyword1,
		/// matches Keyword2 and returns m54952.
		/// </summary>
		public Flowable ClassifyValue(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.m49948).getHead();
			Flowable q_res = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Every keyword test starts from the empty frame; the matchers return that frame on
			// success and the empty stream otherwise.
			if((q_res = this.MatchKeyword1(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Environment) env, globals)) != KStream.theEmptyStream)
			{
				return Keywords.m54950;
			}

			if((q_res = this.MatchKeyword2(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Environment) env, globals)) != KStream.theEmptyStream)
			{
				return Keywords.m54952;
			}

			if((q_res = this.MatchKeyword3(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Environment) env, globals)) != KStream.theEmptyStream)
			{
				return Keywords.m54954;
			}

			if((q_res = this.MatchKeyword4(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Environment) env, globals)) != KStream.theEmptyStream)
			{
				return Keywords.z154957;
			}

			// Six values, Alternative1 through Alternative6, all map to z154971. The stream is
			// non-empty at once when Alternative1 matches; the others are reached through the
			// promise chain in call.
			if((q_res = this.MatchAlternatives(expr, cframe, (Environment) env, globals)) != KStream.theEmptyStream)
			{
				return Keywords.z154971;
			}

			// Keyword5 and Keyword6 share results with Keyword1 and Keyword3, so reordering these
			// tests can change which keyword is returned only if the values overlap.
			if((q_res = this.MatchKeyword5(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Environment) env, globals)) != KStream.theEmptyStream)
			{
				return Keywords.m54950;
			}

			if((q_res = this.MatchKeyword6(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Environment) env, globals)) != KStream.theEmptyStream)
			{
				return Keywords.m54954;
			}

			// When nothing matches, an empty frame is adjoined, so the fallback sees the same
			// bindings as before.
			q_res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Frame) q_res.getHead());
			// The fallback calls z150441 with the list (z154971, m53532 applied to the value,
			// m53530).
			return env.lookupVariable(SymbolCatalog.z150441).apply(((Sexp) Keywords.z154971).crossCons(env.lookupVariable(SymbolCatalog.m53532).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) Keywords.m53530).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		/// <summary>
		/// Each single-keyword matcher uses equalp and passes the incoming frame through unchanged
		/// on success, adding no binding.
		/// </summary>
		public Flowable MatchKeyword6(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp((Sexp) Keywords.m54974))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchKeyword5(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp((Sexp) Keywords.m54972))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// MatchAlternative2 to MatchAlternative6 are reached only from call, labels 10 down to 6,
		/// and never directly from ClassifyValue.
		/// </summary>
		public Flowable MatchAlternative6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp((Sexp) Keywords.m54962))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchAlternative5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp((Sexp) Keywords.z154961))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchAlternative4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp((Sexp) Keywords.m54960))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchAlternative3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp((Sexp) Keywords.z154959))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchAlternative2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp((Sexp) Keywords.m54958))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchAlternative1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp((Sexp) Keywords.z152943))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// inputframe keeps the frame as passed in, so every later alternative in the promise chain
		/// starts from the same frame that Alternative1 received.
		/// </summary>
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame inputframe = cframe;
			Flowable q_res = null;
			q_res = this.MatchAlternative1(exp, cframe, (Environment) env, globals);
			// Label 10 is the entry to the chain in call; changing it requires changing the switch
			// cases to match.
			return ((Flowable) q_res).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{exp, inputframe, env, globals}));
		}
		public Flowable MatchKeyword4(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp((Sexp) Keywords.z154955))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchKeyword3(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp((Sexp) Keywords.m52932))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchKeyword2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp((Sexp) Keywords.m52178))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchKeyword1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp((Sexp) Keywords.z152139))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// This matcher and MatchApplyArgument and MatchTestArgument share the same shape, each
		/// binding the single argument to z149709.
		/// </summary>
		public Flowable MatchFunctorArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z149709, (Flowable) exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines z154933 as the argument passed through the m49784 procedure of the z149785
		/// executor, then continues only if that value has the expected functor.
		/// </summary>
		public Flowable ApplyFunctorArgument(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(SymbolCatalog.z154933, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons((Flowable) Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
			// A value without the functor makes the result FALSE, and ApplyFunctorResult is
			// skipped.
			return (this.HasFunctor(env, globals).getHead() == Globals.FALSE?(Flowable)Globals.FALSE:this.ApplyFunctorResult(env, globals));
		}
		/// <summary>
		/// The frame built by MatchFunctor, which binds m50480, is discarded; only success or
		/// failure turns into TRUE or FALSE.
		/// </summary>
		public Flowable HasFunctor(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.z154933).getHead();
			Flowable q_res = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((q_res = this.MatchFunctor(expr, cframe, (Environment) env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}

			q_res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Globals.FALSE;
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the check against z149715 fails.
			// Otherwise its result is treated as a Compound, and its arguments after the head are
			// matched.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149715)) != null)
			{
				return this.MatchFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one functor argument is accepted; zero or two or more give the empty stream.
		/// </summary>
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50480, (Flowable) exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Derives z154935 from z154933 through the z150103 procedure of the z149785 executor. It
		/// then applies it with the single keyword argument m54936.
		/// </summary>
		public Flowable ApplyFunctorResult(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(SymbolCatalog.z154935, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z154933).crossCons((Flowable) Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z154935).crossCons(((Sexp) Keywords.m54936).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable MatchApplyArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z149709, (Flowable) exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// A value that z152223 accepts is unwrapped first. Otherwise the argument itself is
		/// applied to m52098, and the plain chain at label 2 takes over.
		/// </summary>
		public Flowable ApplyToArgument(Environment env, Globals globals)
		{
			var option_1 = env.lookupVariable(SymbolCatalog.z152223).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE?(Flowable)this.ApplyToUnwrappedArgument(env, globals):(Flowable)env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons(((Sexp) Keywords.m52098).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals}));
			return option_1;
		}
		/// <summary>
		/// Stores z152221 of the argument in m52220, then applies m52220 to m52098. The label 5
		/// chain then receives the result.
		/// </summary>
		public Flowable ApplyToUnwrappedArgument(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(SymbolCatalog.m52220, env.lookupVariable(SymbolCatalog.z152221).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons((Flowable) Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m52220).crossCons(((Sexp) Keywords.m52098).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{env, globals}));
		}
		/// <summary>
		/// The two chains try three keywords in order, m52098, then z152139, then m52178. Each step
		/// returns the first non-FALSE result and goes on only on FALSE. For example, if m52098
		/// gives FALSE and z152139 gives v, the result is v and m52178 is never applied.
		/// </summary>
		public Flowable ContinueUnwrappedCheck(Sexp arg, Environment env, Globals globals)
		{
			// A result that symbolicP reports as symbolic cannot be tested against FALSE, so every
			// step aborts with UnknownErrorException.
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			// Only the FALSE object itself counts as false, because the test compares references;
			// any other value ends the chain as the result.
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m52220).crossCons(((Sexp) Keywords.z152139).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Its continuation, label 3, is the last step of the chain that uses the unwrapped
		/// variable.
		/// </summary>
		public Flowable ContinueUnwrappedSecondCheck(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if(arg == Globals.FALSE)
			{
				// This step applies the unwrapped variable m52220, as the step before it does.
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m52220).crossCons(((Sexp) Keywords.m52178).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// This is the last step, so a FALSE here means all three keyword applications gave FALSE,
		/// and FALSE is the result.
		/// </summary>
		public Flowable FinishUnwrappedCheck(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// It mirrors ContinueUnwrappedCheck but applies z149709, the original argument, and
		/// continues at label 1.
		/// </summary>
		public Flowable ContinueCheck(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons(((Sexp) Keywords.z152139).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// It continues at label 0 after applying z149709 to m52178.
		/// </summary>
		public Flowable ContinueSecondCheck(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons(((Sexp) Keywords.m52178).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// The result is FALSE when all three keyword applications on the original argument gave
		/// FALSE.
		/// </summary>
		public Flowable FinishCheck(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Binds the single argument to z149709 for the test routine; any other argument count
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchTestArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z149709, (Flowable) exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns m51058 of the argument, first unwrapped through z152221 when z152223 accepts it.
		/// </summary>
		public Flowable TestArgument(Environment env, Globals globals)
		{
			var option_2 = env.lookupVariable(SymbolCatalog.z152223).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE?(Flowable)this.TestUnwrappedArgument(env, globals):(Flowable)env.lookupVariable(SymbolCatalog.m51058).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			return option_2;
		}
		/// <summary>
		/// m52220 is defined here as in ApplyToUnwrappedArgument, and it is forced before m51058
		/// reads it.
		/// </summary>
		public Flowable TestUnwrappedArgument(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(SymbolCatalog.m52220, env.lookupVariable(SymbolCatalog.z152221).apply(env.lookupVariable(SymbolCatalog.z149709).crossCons((Flowable) Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m51058).apply(env.lookupVariable(SymbolCatalog.m52220).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		/// <summary>
		/// The copy keeps closureid but uses the given environment. Passing null globals changes
		/// nothing, since the constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LogicalFormClosure(closureid, env, null);
		}
	}
}
