/*
 * Matches list-shaped expressions against fixed shapes, evaluates alternatives as lazy streams,
 * and installs a set of global definitions. Every matcher takes the current Frame and either
 * returns an extended frame as its single result or returns KStream.theEmptyStream to signal no
 * match. EvaluateBindingPair feeds EvaluateFunctorTail, which feeds BindTailArgument, while
 * EvaluateFunctorRest feeds BindFirstArgument. EvaluateSequenceFrame starts a fresh frame and
 * hands the rest of its list to EvaluateAlternatives, which evaluates through EvaluateExpression2,
 * EvaluateWithFlatmap, EvaluateInterleaved and RequireFalse. The deferred steps are
 * GenericInternalFunction and GenericPromise objects that call back into this closure with numeric
 * codes 14, 15 and 16.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;

	public  partial class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly two elements. It binds m49676 to the first element
		/// and passes the second to EvaluateFunctorTail with the extended frame. Example: (a b)
		/// binds m49676 to a and then checks b, while nil, (a) and (a b c) each give the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // The end of a list is detected throughout by reference comparison with the shared
			 // Compound.nil instance.
			 bool noMatch = (object) exp == (object)Compound.nil ; 
			if (!noMatch)
			{
				// cframe is reassigned to the frame that addBinding returns, and that frame is
				// what later steps extend.
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Once the first element is consumed, exactly one element must remain: exp must be
			// non-nil and its cdr must be nil.
			noMatch = (object) exp == (object)Compound.nil ||  ! ((object) exp.cdr == (object)Compound.nil) ;
			if (!noMatch)
			{
				return this.EvaluateFunctorTail((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes exp and z149749 to WfeHelper.wfeFunctorCheckExpression. A null result is treated
		/// as no match. Otherwise the returned value is cast to Compound, and its cdr goes to
		/// BindTailArgument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.z149749)) != null)
			{
				return this.BindTailArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a one-element list, binding m50440 to that element and returning the
		/// extended frame as the single result. Empty and longer lists give the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( ! (((object) exp == (object)Compound.nil) || ( ! ((object) exp.cdr == (object)Compound.nil))))
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50440, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs the same z149749 check as EvaluateFunctorTail, but sends the cdr to
		/// BindFirstArgument, so the lone argument is bound under m49676 rather than m50440.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.z149749)) != null)
			{
				return this.BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Follows the same one-element rule as BindTailArgument, but the binding is made under
		/// m49676.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( ! (((object) exp == (object)Compound.nil) || ( ! ((object) exp.cdr == (object)Compound.nil))))
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts from PairFrame.nil, so no frame is carried in from the caller. It binds m49948 to
		/// the first element and passes the remaining elements to EvaluateAlternatives. An empty
		/// list returns the empty stream without binding anything.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((object) exp == (object)Compound.nil))
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49948, (Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.EvaluateAlternatives(exp, cframe, env, globals);
		}

		/// <summary>
		/// Works on the first element of exp. The list itself, with env and globals, travels inside
		/// the delayed call with code 16.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
			bool proceed =  ! (((object) Compound.nil == (object)exp));
			if (!proceed)
			{
				// exp is nil here, so (FALSE) is a one-element list and BindSymbolArgument returns
				// cframe extended with m53628 bound to FALSE.
				return this.BindSymbolArgument(new Compound((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			// The first element is evaluated with the current frame through EvaluateExpression2,
			// which leads down to RequireFalse.
			res = this.EvaluateExpression2(exp.car, cframe, env, globals);
			proceed =  ! (((object) res == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (proceed)
			{
				// Each solution in res is flatmapped through delayed call 16, and the result is
				// interleaved with BindSymbolArgument's stream. Because exp is non-empty here,
				// (FALSE . exp) has more than one element, so that second stream is the empty
				// stream.
				return res.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 16, new object[] { exp, env, globals })).interleave((Forzable) this.BindSymbolArgument(new Compound((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				// As above, exp is non-empty on this path, so BindSymbolArgument receives a list
				// longer than one element and returns the empty stream.
				return this.BindSymbolArgument(new Compound((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateWithFlatmap(exp, cframe, env, globals);
		}

		/// <summary>
		/// Applies the same exactly-one-element rule as the other Bind methods, binding m53628.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( ! (((object) exp == (object)Compound.nil) || ( ! ((object) exp.cdr == (object)Compound.nil))))
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m53628, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Takes the stream produced by EvaluateInterleaved and flatmaps each of its results
		/// through delayed call 15. That call captures exp, env and globals but not cframe.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res = this.EvaluateInterleaved(exp, cframe, env, globals);
			return res.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 15, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Binds z153627 to exp without any shape check and returns the extended frame. The cast to
		/// Flowable throws InvalidCastException if exp is not one.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z153627, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Builds two branches and interleaves them. The first is RequireFalse on exp, which yields
		/// the frame only when exp equals FALSE. The second is a GenericPromise with code 14 that
		/// holds exp, the incoming frame, env and globals until it is forced.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res = this.RequireFalse(exp, cframe, env, globals);
			return res.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 14, new object[] { exp, savedFrame, env, globals }));
		}

		/// <summary>
		/// Works as a filter using equalp. A value equal to Globals.TRUE passes the unchanged frame
		/// through as the single result, and anything else yields the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( ! exp.equalp((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Mirrors RequireTrue, letting the frame through only when exp is equalp to Globals.FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( ! exp.equalp((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Defines m49674 as the result of applying the z153609 value to a list of five nils. It
		/// then defines z153613 and z153653 as new AmbClosure instances with codes 2 and 4, and
		/// copies the value of m49948 into m53664. If the head of EvaluateStreamQuery is not FALSE,
		/// m53664 is replaced by z151015 applied to its value crossConsed with nil. Finally m49674
		/// is set to the result of EvaluateClauses. Every define and set result is forced with
		/// forceAllSolutions, so each takes effect before the next step runs.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBuiltins(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment savedEnv = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom resultSymbol = SymbolCatalog.m49674;
			// z153609 is looked up before any of the definitions below are made.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolCatalog.z153609);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound emptyArgs;
			// The five-nil argument list is built on the first call and stored in Keywords.m53612.
			// Later calls reuse that same instance.
			if (( (object) Keywords.m53612 != null)) emptyArgs = Keywords.m53612; else { emptyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) Compound.nil, new Compound((Sexp) Compound.nil, new Compound((Sexp) Compound.nil, new Compound((Sexp) Compound.nil, new Compound((Sexp) Compound.nil, (Compound) Compound.nil))))); Keywords.m53612 = emptyArgs; };
			((Sexp)savedEnv.defineVariable(resultSymbol, constructor.apply(emptyArgs, (Flowable) null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z153613, (Flowable) new AmbClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z153653, (Flowable) new AmbClosure(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.m53664, env.lookupVariable(SymbolCatalog.m49948))).forceAllSolutions();
			( ((object)this.EvaluateStreamQuery(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.m53664, env.lookupVariable(SymbolCatalog.z151015).apply(env.lookupVariable(SymbolCatalog.m53664).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			// m49674 was defined earlier in this method, so this setVariable replaces that first
			// value. The lookup that follows then returns the replacement.
			env.setVariable(SymbolCatalog.m49674, this.EvaluateClauses(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m49674);
		}
	}
}
