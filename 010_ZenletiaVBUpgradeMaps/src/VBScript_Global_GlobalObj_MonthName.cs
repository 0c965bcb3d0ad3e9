/*
 * Rewrites a call by matching the head of the value bound under z1521 against four argument shapes
 * and, for the first shape that matches, building a replacement through closures looked up in the
 * environment. apply binds the arguments into an environment with MUtils.mmpat. apply1 then tries
 * applyPromise1 to applyPromise4 in fixed order. Each matcher returns either a stream of frames
 * holding bindings such as m1740 and m3326, or KStream.theEmptyStream when nothing matches.
 * Matchers that walk lists or explore several frames hand continuations to GenericInternalFunction
 * and GenericPromise objects, which re-enter the class through call by integer label.
 */
namespace Zenletia.VBUpgrade.Maps {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


	/// <summary>
	/// The environment given to the constructor goes to ClosureAtom and is read back as env in
	/// apply.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_MonthName:ClosureAtom
	{
		public VBScript_Global_GlobalObj_MonthName(Environment env):base(env)
		{
		}

		#region apply
		/// <summary>
		/// The exp parameter is not read. mmpat matches args against the z1521 pattern and returns
		/// an environment extended with what it bound.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment frameEnv = null;
			frameEnv = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521,  args,  env);
			return  apply1(frameEnv, globals) ;
		}

		public Flowable apply1(Environment env, Globals globals)
		{
			// Every matcher below starts from the empty PairFrame.nil, so bindings from a failed
			// attempt never carry into the next one.
			Sexp VBUPGRADE_RETURN_TYPE_Sexp_1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
			Flowable expr = null;
			Frame cframe = PairFrame.nil;
			// Order decides overlaps. An argument m526(a, TRUE) is taken here before any later
			// branch is tried.
			if ( (expr = applyPromise1(VBUPGRADE_RETURN_TYPE_Sexp_1, cframe, env, globals)) != KStream.theEmptyStream )
			{
				// Adjoining the matched frame makes m1740, and m3326 in the third branch, visible
				// to the lookups below. Only the first frame of the stream is used.
				env = env.adjoin( (Frame)expr.getHead());
				// Applies the z1437 closure to a two-element list. The first element is z115
				// applied to a one-element constant list. The second is m546 applied to the z1573
				// closure's result paired with the bound m1740. The constant Compound is built on
				// first use and cached in a static field, so later calls reuse that instance.
				return  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13437 != null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13437:priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13437 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3436,Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1573).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			// Matches m526 with exactly two arguments where the second is equalp to Globals.FALSE.
			if ( (expr = applyPromise2(VBUPGRADE_RETURN_TYPE_Sexp_1, cframe, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame)expr.getHead());
				// Same construction as the fourth branch, sharing the cached z13441 constant.
				return  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13441 != null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13441:priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13441 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3440,Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1573).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			// Any other two-argument m526 form, unless its second argument is a nullary m1380
			// form. That case falls through to applyPromise4.
			if ( (expr = applyPromise3(VBUPGRADE_RETURN_TYPE_Sexp_1, cframe, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame)expr.getHead());
				// Adds a third list element that the other branches lack: m546 applied to the
				// z1623 closure's result and the m3326 binding, which only applyPromise3 sets.
				return  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3450 != null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3450:priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3450 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13449,Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1573).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1623).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m3326).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			// Matches m526 with one argument, or with trailing arguments that are all nullary
			// m1380 forms. For example, m526(a) and m526(a, m1380()) both land here.
			if ( (expr = applyPromise4(VBUPGRADE_RETURN_TYPE_Sexp_1, cframe, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame)expr.getHead());
				return  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13441 != null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13441:priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z13441 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m3440,Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1573).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			expr = applyPromise5(VBUPGRADE_RETURN_TYPE_Sexp_1, PairFrame.nil, env, globals);
			// Compound.nil is the result when none of the four shapes matched.
			return Compound.nil;
		}
		#endregion

		public Flowable applyPromise5(Sexp inputExp, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr is
		/// the argument list. Null means the functor is not m526.
		/// </summary>
		public Flowable applyPromise4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null))
			{
				return  applyPromise6(((Compound)exp).cdr, cframe, env, globals) ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Requires at least one argument and binds m1740 to the first. The remaining arguments go
		/// to loop_1 as both the list to walk and iseg.
		/// </summary>
		public Flowable applyPromise6(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				cframe = cframe.addBinding( new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740, (Flowable)exp.car) );
				
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return  loop_1(exp, exp, cframe, env, globals) ;
		}

		/// <summary>
		/// Threads a frame through each element with applyPromise7 and fails as soon as one element
		/// fails. If a match yields more than one frame, the rest of the walk continues per frame
		/// through flatmap with label 3, which call routes back here. On success, the frame passed
		/// in is returned. Example: the remainder (m1380()) succeeds; (m1380(), x) fails at x
		/// unless x is also a nullary m1380 form.
		/// </summary>
		public Flowable loop_1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame aux = cframe;
			while (exp != Compound.nil)
			{
				// A failed element leaves exp non-empty, so applyPromise8 turns it into the empty
				// stream.
				if ( (res = applyPromise7(exp.car, aux, env, globals)) == KStream.theEmptyStream )
					return  applyPromise8(exp, cframe, env, globals) ;
				
				exp = exp.cdr;
				if ( ! res.isSingletonStream() )
					return  res.flatmap(new GenericInternalFunction(this,3,new object[]{ exp, iseg, env, globals}) );
				else
					aux = (Frame)res.getHead();
			}
			return  applyPromise8(exp, cframe, env, globals) ;
		}

		/// <summary>
		/// Each element is checked with the nullary m1380 test in applyPromise9.
		/// </summary>
		public Flowable applyPromise7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  applyPromise9(exp, cframe, env, globals) ;
		}

		/// <summary>
		/// Succeeds only when the list has been fully consumed. A non-empty remainder means an
		/// element failed.
		/// </summary>
		public Flowable applyPromise8(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return  cframe ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Accepts only an m1380 form with no arguments; applyPromise10 rejects any arguments.
		/// </summary>
		public Flowable applyPromise9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) != null))
			{
				return  applyPromise10(((Compound)exp).cdr, cframe, env, globals) ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable applyPromise10(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return  cframe ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry for the third shape: m526 with its arguments checked by applyPromise11.
		/// </summary>
		public Flowable applyPromise3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null))
			{
				return  applyPromise11(((Compound)exp).cdr, cframe, env, globals) ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Requires exactly two arguments. For m526(a, b), it binds m1740 to a and m3326 to b,
		/// unless b is a nullary m1380 form.
		/// </summary>
		public Flowable applyPromise11(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding( new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740, (Flowable)exp.car) );
				
				exp = exp.cdr;
				// This test is inverted: a successful applyPromise12 match makes the whole shape
				// fail.
				if( applyPromise12(exp.car, cframe, env, globals) != KStream.theEmptyStream )
					return KStream.theEmptyStream;
				
				cframe = cframe.addBinding( new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m3326, (Flowable)exp.car) );
				
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Tests for an m1380 form with no arguments. It is used only as a negative condition by
		/// applyPromise11.
		/// </summary>
		public Flowable applyPromise12(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) != null))
			{
				return  applyPromise13(((Compound)exp).cdr, cframe, env, globals) ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable applyPromise13(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return  cframe ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry for the second shape: m526 with its arguments checked by applyPromise14.
		/// </summary>
		public Flowable applyPromise2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null))
			{
				return  applyPromise14(((Compound)exp).cdr, cframe, env, globals) ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Requires exactly two arguments and binds m1740 to the first. The second must be equalp
		/// to Globals.FALSE, so m526(a, FALSE) yields {m1740=a}.
		/// </summary>
		public Flowable applyPromise14(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding( new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740, (Flowable)exp.car) );
				
				exp = exp.cdr;
				if( ! exp.car.equalp(Globals.FALSE) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Combines the direct m526(x, TRUE) form from applyPromise22 with an alternative wrapped
		/// in a GenericPromise. Label 2 makes call run applyPromise15 for that alternative only
		/// when the interleaved stream forces it.
		/// </summary>
		public Flowable applyPromise1(Sexp inputExp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			return ( applyPromise22(inputExp, cframe, env, globals) ).interleave(new GenericPromise(this,2,new object[]{ inputExp, cframe1, env, globals}) );
		}

		public Flowable applyPromise15(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  applyPromise16(exp, cframe, env, globals) ;
		}

		/// <summary>
		/// The alternative shape is an m538 form.
		/// </summary>
		public Flowable applyPromise16(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m538)) != null))
			{
				return  applyPromise17(((Compound)exp).cdr, cframe, env, globals) ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Ignores the first argument and requires a second. The second must match applyPromise20,
		/// and each resulting frame then continues into loop_2 over the remaining arguments via
		/// label 1. Example: m538(p, m526(a, TRUE), q) yields {m1740=a}.
		/// </summary>
		public Flowable applyPromise17(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if( exp != Compound.nil )
			{
				return  applyPromise20(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,new object[]{ exp.cdr, env, globals}) ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry used by label 1: starts the walk with iseg equal to the list itself.
		/// </summary>
		public Flowable loop_2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return  loop_2(exp, exp, cframe, env, globals) ;
		}

		/// <summary>
		/// Same walk as loop_1, but over applyPromise18, which returns its frame unchanged, so
		/// every trailing element is accepted. Multi-frame results resume here through label 0.
		/// </summary>
		public Flowable loop_2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame aux = cframe;
			while (exp != Compound.nil)
			{
				if ( (res = applyPromise18(exp.car, aux, env, globals)) == KStream.theEmptyStream )
					return  applyPromise19(exp, cframe, env, globals) ;
				
				exp = exp.cdr;
				if ( ! res.isSingletonStream() )
					return  res.flatmap(new GenericInternalFunction(this,0,new object[]{ exp, iseg, env, globals}) );
				else
					aux = (Frame)res.getHead();
			}
			return  applyPromise19(exp, cframe, env, globals) ;
		}

		/// <summary>
		/// Accepts any element and adds no binding.
		/// </summary>
		public Flowable applyPromise18(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}

		public Flowable applyPromise19(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return  cframe ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the m526 element inside the m538 form through applyPromise21.
		/// </summary>
		public Flowable applyPromise20(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null))
			{
				return  applyPromise21(((Compound)exp).cdr, cframe, env, globals) ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Requires exactly two arguments, binds m1740 to the first and requires the second to be
		/// equalp to Globals.TRUE. Same rule as applyPromise23.
		/// </summary>
		public Flowable applyPromise21(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding( new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740, (Flowable)exp.car) );
				
				exp = exp.cdr;
				if( ! exp.car.equalp(Globals.TRUE) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The direct first shape: m526 with its arguments checked by applyPromise23.
		/// </summary>
		public Flowable applyPromise22(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null))
			{
				return  applyPromise23(((Compound)exp).cdr, cframe, env, globals) ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Requires exactly two arguments and binds m1740 to the first; m526(a, TRUE) yields
		/// {m1740=a}, any other second value fails.
		/// </summary>
		public Flowable applyPromise23(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding( new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1740, (Flowable)exp.car) );
				
				exp = exp.cdr;
				if( ! exp.car.equalp(Globals.TRUE) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Resumes a continuation created above. arg is the frame produced by the upstream stream
		/// element, except for label 2, which ignores it. state holds the values captured when the
		/// continuation was built, in the order of each object[] initializer.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3: result = loop_1((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
				case 2: result = applyPromise15((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 1: result = loop_2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 0: result = loop_2((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
			}

			return result;
		}
	}
}
