/*
 * Implements one closure object whose apply method dispatches on closureid to five argument
 * patterns, returning runtime booleans (Globals.TRUE or Globals.FALSE), streams, or whatever a
 * called environment function yields. The shared per-value test (MatchParam0, MatchParam1,
 * MatchFirstOperand, MatchSecondOperand) first tries to bind the value as Op when AMHelper.isType
 * accepts it as VbOperation, and then answers with MUtils.the_sexecuting on IsConstExpression.
 * Otherwise it binds the value as Value and keeps it only where IsTyped does not give FALSE, then
 * fails when an IsNull lookup on it is not FALSE. Rule 2 runs this test on two operands in order,
 * and rule 0 runs it on every argument through closure 4. Stream continuations created by the
 * FilterTyped methods and by the CallXOperator path come back through call, whose label picks the
 * step.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq{
	/// <summary>
	/// A closure holding four matching rules, picked by closureid (0 to 3). Each rule first binds
	/// its arguments with a MatchArgsN method, then runs the matching BodyN in the closure's
	/// environment extended by that frame. Closure 4 is the check that rule 0 maps over its
	/// arguments: MatchArgs1 binds Param, then MatchParam0 runs.
	/// </summary>
	[System.Serializable()]
	public class MatchClosure5: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		 
		/// <summary>
		/// Succeeds only for a one-element argument list, because the test reduces to exp != nil
		/// and exp.cdr == nil. For example, (x) binds Name to x, while () and (x y) give the empty
		/// stream, which apply treats as a failed match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ! ( (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( ! ( (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))))
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ) ) ;
				return cframe ;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Runs with Name bound by MatchArgs3. It first applies GetHash to Name and
		/// PpinfoEnumsQualificationTable and passes the result to IsNull.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the IsNull result is compared with Globals.FALSE, by reference, so
			// any other first value counts as a hit.
			if (env.lookupVariable(Symbols.IsNull).apply( env.lookupVariable(Symbols.GetHash).apply( env.lookupVariable(Symbols.Name).crossCons( env.lookupVariable(Symbols.PpinfoEnumsQualificationTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// A hit in the qualification table ends the rule with FALSE before the access
				// modifier is read.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;return retval;
			}
			// Otherwise the result is whatever Equal returns for the PpinfoGetEnumAccessModifier
			// of Name and the value PublicSymbol produces when called with no arguments. That
			// result is returned as is and is not converted to TRUE or FALSE here.
			return  env.lookupVariable(Symbols.Equal).apply( env.lookupVariable(Symbols.PpinfoGetEnumAccessModifier).apply( env.lookupVariable(Symbols.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons( env.lookupVariable(Symbols.PublicSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ,null ,globals);
		}
		 
		/// <summary>
		/// Binds A and B from a list of exactly two elements, so (x y) gives A=x and B=y. Lists of
		/// any other length, including the empty list, give the empty stream, so apply falls
		/// through to its failure handling.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length()==2)
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.A, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ) ) ;
				// Stepping to cdr makes exp.car the second element for the binding of B.
				exp = exp.cdr;
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.B, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ) ) ;
				exp = exp.cdr;
				return cframe ;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Evaluates operand A, then operand B, like a short-circuit and: B is tested only when the
		/// result for A does not start with FALSE. The result for A is defined in the environment
		/// as FirstRes, and all its solutions are forced before its head is read.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FirstRes, MatchFirstOperand(  env ,globals ))).forceAllSolutions();
			// Only the head of FirstRes decides, so later solutions of a multi-solution result do
			// not change the choice.
			if ( env.lookupVariable(Symbols.FirstRes).getHead()== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// The rule's result is the B test's result unchanged. For example, it is TRUE when B
			// is neither an operation nor a typed value.
			return MatchSecondOperand(env,globals);
		}
		 
		/// <summary>
		/// Same test as MatchFirstOperand, applied to the value bound as B. It filters through
		/// FilterTypedB, whose continuations come back to call with label 4.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // getHead takes the first element of B's binding as the expression to classify.
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.B).getHead(); 
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; 
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			// First branch: if AMHelper.isType reports the expression as VbOperation, the frame
			// binding Op is adjoined and the answer comes from MUtils.the_sexecuting with
			// IsConstExpression. In that case the typed-value checks below never run.
			if ( ( matchresult = MatchOperationB( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsConstExpression, env.lookupVariable(Symbols.Op));
			}
			// Second branch: BindValueB always yields a frame binding Value, so only FilterTypedB
			// can make this branch fail, by returning the empty stream when IsTyped gives FALSE or
			// nothing.
			if ( ( matchresult = FilterTypedB( BindValueB( exp, cframe, env, globals), env ,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				// The chain is evaluated inside out: GetCompleteExp of Value, then GetRightSide of
				// that, then GetHash of that result together with UserGlobals, then IsNull of the
				// hash result. A non-FALSE head from IsNull makes the operand fail.
				if ( env.lookupVariable(Symbols.IsNull).apply( env.lookupVariable(Symbols.GetHash).apply( env.lookupVariable(Symbols.GetRightSide).apply( env.lookupVariable(Symbols.GetCompleteExp).apply( env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons( env.lookupVariable(Symbols.UserGlobals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;return retval;
				}
				// A typed value whose hash lookup is not null passes.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				// A value that is neither an operation nor typed counts as a pass here.
				// MatchParam0 returns FALSE in the same case.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		 
		/// <summary>
		/// Keeps the candidate frame only where IsTyped does not answer FALSE. It adjoins the frame
		/// to env, evaluates IsTypedValueB, and maps the outcome: empty stays empty, a single FALSE
		/// becomes empty, and any other single value returns the original frame. A multi-value
		/// result is flatmapped through call label 4.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterTypedB(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A binding that has already failed is passed on without calling IsTyped.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o13_res = null;
			// matchresult here is the frame built by BindValueB, so it is cast directly to Frame
			// for adjoining.
			o13_res = IsTypedValueB( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if (o13_res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				o13_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A single result is decided here without creating a continuation object.
				if (o13_res.isSingletonStream())
				{
					// The comparison is by reference to Globals.FALSE, so any other single value,
					// not only TRUE, keeps the frame.
					if (o13_res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						o13_res = matchresult;
					}
					else
					{
						o13_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// The frame is captured in the state array, and call label 4 returns state[0]
					// for each element that is not FALSE. For example, an IsTyped stream of (TRUE
					// FALSE TRUE) yields the frame twice.
					o13_res = o13_res.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
				}
			}
			return o13_res;
		}
		 
		/// <summary>
		/// Calls the IsTyped function found in the environment on a one-element list holding Value,
		/// and returns its raw result for FilterTypedB to interpret.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTypedValueB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsTyped).apply( env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals);
		}
		 
		/// <summary>
		/// Binds the whole expression as Value in the given frame and returns it. There is no test,
		/// so it never yields the empty stream, and env and globals are not read.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp ) ) ;
			return cframe;
		}
		 
		/// <summary>
		/// Yields a frame binding Op to expr when AMHelper.isType accepts expr as VbOperation, and
		/// the empty stream otherwise. The given frame is extended, and callers pass PairFrame.nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperationB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( AMHelper.isType( Symbols.VbOperation, expr, env, globals ) )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr ) ) ;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
			return cframe;
		}
		 
		/// <summary>
		/// Per-operand test for A, used first by Body2. An operation is answered by the_sexecuting
		/// with IsConstExpression. Otherwise a typed value passes unless its IsNull lookup is not
		/// FALSE, and a value that is neither passes too. Continuations from FilterTypedA use call
		/// label 3.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.A).getHead(); 
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; 
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			if ( ( matchresult = MatchOperationA( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				// The Op binding comes from the frame just adjoined, so it is the expression taken
				// from A.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsConstExpression, env.lookupVariable(Symbols.Op));
			}
			if ( ( matchresult = FilterTypedA( BindValueA( exp, cframe, env, globals), env ,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				// This is the same IsNull chain as in MatchSecondOperand, here applied to A's
				// Value.
				if ( env.lookupVariable(Symbols.IsNull).apply( env.lookupVariable(Symbols.GetHash).apply( env.lookupVariable(Symbols.GetRightSide).apply( env.lookupVariable(Symbols.GetCompleteExp).apply( env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons( env.lookupVariable(Symbols.UserGlobals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;return retval;
				}
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				// As in MatchSecondOperand, an operand that is neither an operation nor typed
				// passes.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		 
		/// <summary>
		/// Same filter as FilterTypedB, except that its continuations use call label 3. Labels 3
		/// and 4 behave identically in call.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterTypedA(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o13_res = null;
			o13_res = IsTypedValueA( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if (o13_res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				o13_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (o13_res.isSingletonStream())
				{
					if (o13_res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						o13_res = matchresult;
					}
					else
					{
						o13_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					o13_res = o13_res.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
				}
			}
			return o13_res;
		}
		 
		/// <summary>
		/// Same IsTyped call as IsTypedValueB, used by FilterTypedA.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTypedValueA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsTyped).apply( env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals);
		}
		 
		/// <summary>
		/// Binds A's expression as Value without any check. The result is never empty.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp ) ) ;
			return cframe;
		}
		 
		/// <summary>
		/// Same VbOperation test as MatchOperationB, used for operand A.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperationA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( AMHelper.isType( Symbols.VbOperation, expr, env, globals ) )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr ) ) ;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
			return cframe;
		}
		 
		/// <summary>
		/// Shared by closures 1 and 4: accepts exactly one argument and binds it as Param. For
		/// example, (x) gives Param=x, while () and (x y) give the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ! ( (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( ! ( (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))))
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Param, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ) ) ;
				return cframe ;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Rule 1 consists only of the single-argument test MatchParam1 on Param.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchParam1( env ,globals);
		}
		 
		/// <summary>
		/// Same decision as MatchParam0 on Param, except that a value that is neither an operation
		/// nor typed gives TRUE here and FALSE there. FilterTyped1 routes its continuations through
		/// call label 2.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParam1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Param).getHead(); 
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; 
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			if ( ( matchresult = MatchOperation1( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsConstExpression, env.lookupVariable(Symbols.Op));
			}
			if ( ( matchresult = FilterTyped1( BindValue1( exp, cframe, env, globals), env ,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				// Returns FALSE when IsNull of the GetHash lookup, applied to GetRightSide of
				// GetCompleteExp of Value with UserGlobals, is not FALSE.
				if ( env.lookupVariable(Symbols.IsNull).apply( env.lookupVariable(Symbols.GetHash).apply( env.lookupVariable(Symbols.GetRightSide).apply( env.lookupVariable(Symbols.GetCompleteExp).apply( env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons( env.lookupVariable(Symbols.UserGlobals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;return retval;
				}
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				// This is the fallback pass for a value that is neither an operation nor a typed
				// value.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		 
		/// <summary>
		/// Same filter as FilterTypedB, with continuations on call label 2.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterTyped1(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o13_res = null;
			o13_res = IsTypedValue1( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if (o13_res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				o13_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (o13_res.isSingletonStream())
				{
					if (o13_res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						o13_res = matchresult;
					}
					else
					{
						o13_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					o13_res = o13_res.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
				}
			}
			return o13_res;
		}
		 
		/// <summary>
		/// Same IsTyped call as IsTypedValueB, used by FilterTyped1.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTypedValue1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsTyped).apply( env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals);
		}
		 
		/// <summary>
		/// Binds Param's expression as Value without any check.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp ) ) ;
			return cframe;
		}
		 
		/// <summary>
		/// Same VbOperation test as the other MatchOperation methods, used by MatchParam1.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperation1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( AMHelper.isType( Symbols.VbOperation, expr, env, globals ) )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr ) ) ;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
			return cframe;
		}
		 
		/// <summary>
		/// Accepts any argument list, including the empty one, and binds all of it as Params, so
		/// rule 0 cannot fail its match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// exp is passed both as the list and as iseg, and MatchParamsSegment reads neither
			// iseg, env nor globals.
			return  MatchParamsSegment(exp ,exp ,cframe ,env ,globals);
		}
		 
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Params becomes a SegmentAtom built from the argument list and Compound.nil, the
			// list's end. The assignment to cframe and the return happen in one expression.
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Params ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp ,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));;
		}
		 
		/// <summary>
		/// Answers FALSE when SegmentIncludes, given FALSE and the results of mapping closure 4
		/// over Params, yields a head other than FALSE, and answers TRUE otherwise. The new closure
		/// 4 captures this method's env, so each element check sees Params and the outer bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// MapSegment applies closure 4 to each element of Params, so MatchParam0 checks every
			// argument as Param.
			if (env.lookupVariable(Symbols.SegmentIncludes).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons( env.lookupVariable(Symbols.MapSegment).apply( new MatchClosure5(4, env, globals).crossCons( env.lookupVariable(Symbols.Params).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ,null ,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// A non-FALSE head from SegmentIncludes turns into FALSE for the whole rule.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;return retval;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		 
		/// <summary>
		/// Per-argument test for rule 0, reached through closure 4. Unlike MatchParam1, an argument
		/// that is neither a VbOperation nor passes the IsTyped filter yields FALSE, so that
		/// argument contributes FALSE to rule 0's mapped results.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParam0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Param).getHead(); 
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null; 
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			if ( ( matchresult = MatchOperation0( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsConstExpression, env.lookupVariable(Symbols.Op));
			}
			if ( ( matchresult = FilterTyped0( BindValue0( exp, cframe, env, globals), env ,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				if ( env.lookupVariable(Symbols.IsNull).apply( env.lookupVariable(Symbols.GetHash).apply( env.lookupVariable(Symbols.GetRightSide).apply( env.lookupVariable(Symbols.GetCompleteExp).apply( env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).crossCons( env.lookupVariable(Symbols.UserGlobals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ,null ,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;return retval;
				}
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				// Failing both branches counts as a failure here, unlike in MatchParam1.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		 
		/// <summary>
		/// Same filter as FilterTypedB, with continuations on call label 0.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterTyped0(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o13_res = null;
			o13_res = IsTypedValue0( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if (o13_res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				o13_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (o13_res.isSingletonStream())
				{
					if (o13_res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						o13_res = matchresult;
					}
					else
					{
						o13_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					o13_res = o13_res.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
			}
			return o13_res;
		}
		 
		/// <summary>
		/// Same IsTyped call as IsTypedValueB, used by FilterTyped0.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTypedValue0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsTyped).apply( env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,null ,globals);
		}
		 
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp ) ) ;
			return cframe;
		}
		 
		/// <summary>
		/// Same VbOperation test as the other MatchOperation methods, used by MatchParam0.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperation0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( AMHelper.isType( Symbols.VbOperation, expr, env, globals ) )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr ) ) ;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
			return cframe;
		}
		 
		
		
		/// <summary>
		/// Continuation entry for the labels this class passes to GenericInternalFunction: 0, 2, 3
		/// and 4 come from FilterTyped0, FilterTyped1, FilterTypedA and FilterTypedB, and 1 comes
		/// from apply's CallXOperator path. state holds the frame for the filter labels and the
		/// globals for label 1.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
			switch(label)
			{
				// For the filter labels, an element other than FALSE yields the stored frame, and
				// FALSE yields the empty stream, so flatmap drops it.
				case 4:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						retvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				break;
				case 3:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						retvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				break;
				case 2:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						retvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				break;
				case 1:
					// Label 1 receives a match frame and adjoins its head to the closure's own
					// environment. The result goes through the static field
					// InternalFunction.addjoinresult, which every caller shares and which each
					// label 1 call overwrites before Body0 reads it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); 
					// state[0] holds the globals that apply captured for the CallXOperator path.
					retvalue = Body0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 0:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						retvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				break;
			}
			// For a label outside 0 to 4 no case runs, and null is returned.
			return retvalue;
		}
		
		/// <summary>
		/// Selects which rule apply runs. It is set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored, and only env is handed to ClosureAtom.
		/// </summary>
		public MatchClosure5 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. Each case tries its MatchArgs method and,
		/// when that gives a frame, runs the body in the closure environment adjoined with that
		/// frame's head. exp carries the calling context: CallXOperator switches rule 0 to the
		/// stream path and makes failed matches yield no solutions.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
			switch(closureid)
			{
		// Closure 4 is created by Body0 for MapSegment and checks one element as Param with the
		// strict MatchParam0.
		case 4:
			if ( ( matchresult = MatchArgs1( args, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{

				retvalue = MatchParam0( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) ,globals );
			}
			break;
		// Rule 3 takes a single argument as Name.
		case 3:
			if ( ( matchresult = MatchArgs3( args, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{

				retvalue = Body3( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) ,globals );
			}
			break;
		// Rule 2 needs exactly two arguments, A and B.
		case 2:
			if ( ( matchresult = MatchArgs2( args, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{

				retvalue = Body2( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) ,globals );
			}
			break;
		// Rule 1 shares MatchArgs1 with closure 4 but runs the more lenient MatchParam1.
		case 1:
			if ( ( matchresult = MatchArgs1( args, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{

				retvalue = Body1( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) ,globals );
			}
			break;
		case 0:
			if ( ( matchresult = MatchArgs0( args, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Outside the CallXOperator context, Body0 runs once, on the head of the match
				// frame.
				if (exp != Symbols.CallXOperator)
				{
					retvalue = Body0( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) ,globals );
				}
				else
				{
					// In the CallXOperator context, the frame is flatmapped through call label 1,
					// which adjoins each element's head and runs Body0, with globals kept in the
					// state array.
					retvalue = matchresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
				}
			}
			break;

			}
			// Rule 0 never gets here, because MatchParamsSegment always returns a frame. Only
			// closures 1 to 4 can fail their argument match.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A failed match under CallXOperator yields the empty stream rather than an error.
				if (exp == Symbols.CallXOperator)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Outside CallXOperator, a symbol exp is returned unchanged as the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						return exp;
					}
					else
					{
						// Any other exp, including null, raises OutOfTheLanguageException carrying
						// exp.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			// On success this is the body result. When closureid is outside 0 to 4, no case runs,
			// matchresult stays null rather than empty, and null is returned.
			return retvalue;
		}
		/// <summary>
		/// Makes a new closure with the same closureid over a different environment. Passing null
		/// for globals loses nothing, because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
				return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq.MatchClosure5(closureid, env,null);
		}
	 }
}
