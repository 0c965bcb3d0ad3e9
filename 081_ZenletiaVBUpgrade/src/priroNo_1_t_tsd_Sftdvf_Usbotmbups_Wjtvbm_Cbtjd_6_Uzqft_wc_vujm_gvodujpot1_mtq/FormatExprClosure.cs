/*
 * Implements four formatting rules in one closure class, with closureid choosing which one apply
 * runs. Each rule matches the argument list into a frame or returns the empty stream. On a match
 * it adjoins the frame to the closure's environment and calls a Format method, which reads the
 * bindings back through lookupVariable. When the caller passes Callxoperator, the minus rules map
 * over every matching frame through GenericInternalFunction, which calls back into call with a
 * label. When no rule matches, apply returns a symbol unchanged, returns the empty stream for
 * Callxoperator, and throws for anything else.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;

	[Serializable]
	public class FormatExprClosure : ClosureAtom
	{
		/// <summary>
		/// Picks the rule: 0 reformats a single Expression, 1 yields nil, 2 handles minus with any
		/// arguments, and 3 handles minus with one argument.
		/// </summary>
		public int closureid = 0;
		#region Constructor
		public FormatExprClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env )
		{
			this.closureid = cid;
		}
		#endregion Constructor
		#region Apply Method
		public override Flowable apply( Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Flowable frames = null;
			switch ( this.closureid )
			{
				case ( 3 ):
				{
					frames = this.MatchMinusX(args, env, globals);
					if (frames != KStream.theEmptyStream)     //frames != []
					{
						// Any other caller only gets the result for the first matching frame.
						if (exp != SymbolAtoms.Callxoperator)
						{
							return FormatMinusX(env.adjoin((Frame)frames.getHead()), globals);
						}
						else
						{
							Flowable source = frames;
							FormatExprClosure self = this;
							// The label must match the case in call that runs FormatMinusX;
							// globals travels in state[0] because call receives no globals of its
							// own.
							int label = 1;
							object[] state = new object[]{globals};
							return source.flatmap(new GenericInternalFunction(self, label, state));
						}
					}
					break;
				}
				case ( 2 ):
				{
					frames = this.MatchMinusParams(args, env, globals);
					if (frames != KStream.theEmptyStream)     //frames != []
					{
						if (exp != SymbolAtoms.Callxoperator)
						{
							return FormatMinusParams(env.adjoin((Frame)frames.getHead()), globals);
						}
						else
						{
							Flowable source = frames;
							FormatExprClosure self = this;
							// Label 0 leads call to FormatMinusParams.
							int label = 0;
							object[] state = new object[]{globals};
							return source.flatmap(new GenericInternalFunction(self, label, state));
						}
					}
					break;
				}
				case ( 1 ):
				{
					frames = this.MatchExpr(args, env, globals);
					if (frames != KStream.theEmptyStream)     //frames != []
					{
						// The Expr binding is not read: any single argument formats to nil.
						return FormatExprNil(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				}
				case ( 0 ):
				{
					frames = this.MatchExpression(args, env, globals);
					if (frames != KStream.theEmptyStream)     //frames != []
					{
						// Expression is bound by MatchExpression and then passed back through
						// FormatExpr, so the FormatExpr alternatives do the actual work.
						return FormatExpression(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				}
			}
			if (frames == KStream.theEmptyStream)     //frames == []
			{
				// For a Callxoperator caller, the empty stream tells it that this alternative
				// produced nothing.
				if (exp == SymbolAtoms.Callxoperator)
				{
					return KStream.theEmptyStream;     //[]
				}
				else
				{
					if (exp is SymbolAtom)
					{
						return exp;     //exp
					}
					else
					{
						// Non-symbol input that no rule accepts is rejected instead of being
						// passed through.
						throw new OutOfTheLanguageException(exp);     //exp
					}
				}
			}
			// Reached only when closureid is outside 0–3, because frames then stays null.
			return null;
		}
		#endregion Apply Method
		#region call Method
		/// <summary>
		/// Each frame from the flatmap arrives as the head of arg and is adjoined to the closure's
		/// environment before formatting. Unknown labels return null.
		/// </summary>
		public override Flowable call( int label, System.Object[] state, Sexp arg )
		{
			Flowable __jumpret0 = null;
			switch ( label )
			{
				case ( 1 ):
				{
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before it is used.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					__jumpret0 = FormatMinusX(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case ( 0 ):
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					__jumpret0 = FormatMinusParams(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
			}
			return __jumpret0;
		}
		#endregion call Method
		#region getcopy Method
		/// <summary>
		/// The constructor does not keep globals, so passing null loses nothing; the copy keeps the
		/// same rule and is bound to env.
		/// </summary>
		public override ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
		{
			return new FormatExprClosure(this.closureid, env, null);
		}
		#endregion getcopy Method
		#region Functor2Env Method
		/// <summary>
		/// Requires exactly one argument. For example, a list holding the form (Minus a) binds X to
		/// a, while an empty list or two arguments gives the empty stream.
		/// </summary>
		public Flowable MatchMinusX( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
			{
				return MatchMinusXFunctor(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMinusXFunctor( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// WfeHelper returns null unless the element is a form whose functor is MinusKeyword;
			// its cdr is then the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.MinusKeyword)) != null)
			{
				return MatchMinusXArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMinusXArgs( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The minus form itself must carry exactly one argument, so (Minus a b) fails here and
			// is left to rule 2.
			if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, ((Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		#endregion Functor2Env Method
		#region Functor1ReturnIfEnvOrSatisfies1 Method
		/// <summary>
		/// Wraps X in a one-element list, formats it through FormatExpr, and applies AmpersandNeg
		/// to the result appended to nil.
		/// </summary>
		public Flowable FormatMinusX( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(SymbolAtoms.AmpersandNeg).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
		}
		#endregion Functor1ReturnIfEnvOrSatisfies1 Method
		#region Functor3SatisfiesReturnIfEnv Method
		public Flowable MatchMinusParams( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
			{
				return MatchMinusParamsFunctor(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMinusParamsFunctor( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.MinusKeyword)) != null)
			{
				return MatchMinusParamsArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Places no limit on the count, so a bare (Minus) also matches and binds Params to an
		/// empty segment.
		/// </summary>
		public Flowable MatchMinusParamsArgs( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return BindParamsSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindParamsSegment( Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Params is bound to a segment covering the whole argument list, from exp up to nil.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Same shape as FormatMinusX, but it formats the Params segment and finishes with
		/// AmpersandMinus.
		/// </summary>
		public Flowable FormatMinusParams( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(SymbolAtoms.AmpersandMinus).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
		}
		#endregion Functor3SatisfiesReturnIfEnv Method
		#region Functor3Satisfies1SatisfiesReturnIfEnv Method
		public Flowable FormatExprNil( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return Compound.nil;
		}
		#endregion Functor3Satisfies1SatisfiesReturnIfEnv Method
		#region Functor1ReturnIfEnvOrSatisfies1 Method
		/// <summary>
		/// Accepts any one-element argument list, binding its element as Expr. Zero or several
		/// arguments fail.
		/// </summary>
		public Flowable MatchExpr( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolAtoms.Expr, ((Flowable)exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		#endregion Functor1ReturnIfEnvOrSatisfies1 Method
		#region Functor1ReturnIfEnvOrSatisfies1 Method
		/// <summary>
		/// Has the same one-element rule as MatchExpr, but binds Expression, which FormatExpression
		/// reads.
		/// </summary>
		public Flowable MatchExpression( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolAtoms.Expression, ((Flowable)exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FormatExpression( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons(Compound.nil), null, globals);
		}
		#endregion Functor1ReturnIfEnvOrSatisfies1 Method
	}
}
