/*
 * Rewrites an argument list into a call of functions looked up in the environment, with closureid
 * (0 to 3) choosing both the pattern and the template. apply runs one matcher over args, which
 * returns either a Frame binding pattern variables or KStream.theEmptyStream. On a match, the
 * template is evaluated in env adjoined with that frame. When exp is CallxOperatorAtom in closures
 * 0 to 2, the match stream is instead flatmapped through a GenericInternalFunction that calls back
 * into call with a label for the same template. On a failed match, apply returns an empty stream,
 * returns exp if it is a symbol, or throws.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	/// <summary>
	/// The base constructor keeps env, which apply, call and the templates read.
	/// </summary>
	[System.Serializable]
	public class ListStreamClosure : ClosureAtom
	{
		/// <summary>
		/// Matches exactly one argument and binds ExcAtom to it. For example, (a) yields a frame
		/// binding ExcAtom to a, while () and (a b) yield the empty stream.
		/// </summary>
		public Flowable MakeSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool _elsegroup2 = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!_elsegroup2)
			{
				cframe = cframe.addBinding(new Binding(VbStatementSymbols.ExcAtom, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Template for closure 3: ThrowMarker is applied to one argument, ResRewrite of the
		/// ExcAtom binding. env must already hold the frame from MakeSingleFrame.
		/// </summary>
		public Flowable ApplyNestedMap(Environment env, Globals globals)
		{
			return env.lookupVariable(VbStatementSymbols.ThrowMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExcAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Matches one or more arguments. (a b c) binds ExcAtom to a and ParamAtom to the segment
		/// (b c), and (a) gives ParamAtom an empty segment; only () fails.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool _elsegroup2 = exp == Compound.nil;
			if (!_elsegroup2)
			{
				cframe = cframe.addBinding(new Binding(VbStatementSymbols.ExcAtom, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// The SegmentAtom runs from exp to Compound.nil, so it captures the whole remaining tail.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(VbStatementSymbols.ParamAtom, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Template for closure 2 and call label 2: ThrowMarker is applied to two arguments,
		/// ResRewrite of ExcAtom and ResRewrite of ParamAtom, each ResRewrite receiving a
		/// one-element list.
		/// </summary>
		public Flowable BuildCarSegmentExpr(Environment env, Globals globals)
		{
			return env.lookupVariable(VbStatementSymbols.ThrowMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExcAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ParamAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Matches exactly two arguments. The first is bound to TStmtAtom, and the second must be a
		/// CatchesKeyword functor expression with an empty argument tail.
		/// </summary>
		public Flowable MatchTwoElements(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool _elsegroup2 = exp == Compound.nil;
			if (!_elsegroup2)
			{
				cframe = cframe.addBinding(new Binding(VbStatementSymbols.TStmtAtom, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// After the first element is consumed, exactly one element must remain, so lists of
			// one or of three or more arguments fail here.
			_elsegroup2 = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!_elsegroup2)
			{
				return MatchFunctorExpression((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the element is not a CatchesKeyword functor expression;
			// otherwise its cdr is taken as the functor's argument tail.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.CatchesKeyword);
			if (exp!=null)
			{
				return ExpectEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Succeeds with the frame unchanged only when the tail is empty, so any argument to the
		/// functor rejects the match.
		/// </summary>
		public Flowable ExpectEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Template for closure 1 and call label 1: TryMarker is applied to
		/// SeqMarker(ResRewrite(TStmtAtom)) and to
		/// ResRewrite(CatchKeyword(I4glExceptionKeyword(NullTry), NopKeyword())).
		/// </summary>
		public Flowable EvaluateCollectionTail(Environment env, Globals globals)
		{
			Flowable tryMarker = env.lookupVariable(VbStatementSymbols.TryMarker);
			Flowable seqPart = env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.TStmtAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			Flowable resRewrite = env.lookupVariable(VbStatementSymbols.ResRewrite);
			Flowable catchKeyword = env.lookupVariable(VbStatementSymbols.CatchKeyword);
			Flowable exceptionKeyword = env.lookupVariable(VbStatementSymbols.I4glExceptionKeyword);
			Compound nullTryArgs;
			// The one-element list holding NullTry is built on first use and cached in
			// KnownAtoms.ReservedCompound8, so every later call passes the same Compound instance.
			if (KnownAtoms.ReservedCompound8 != null)
			{
				nullTryArgs = KnownAtoms.ReservedCompound8;
			}
			else
			{
				nullTryArgs = new Compound(KnownAtoms.NullTry, Compound.nil);
				KnownAtoms.ReservedCompound8 = nullTryArgs;
			}
			
			return tryMarker.apply(seqPart.crossCons(resRewrite.apply(catchKeyword.apply(exceptionKeyword.apply(nullTryArgs, null, globals).crossCons(env.lookupVariable(VbStatementSymbols.NopKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Same shape as MatchTwoElements: exactly two arguments, with TStmtAtom bound to the first
		/// and a CatchesKeyword functor as the second. Here, though, the functor's arguments are
		/// captured rather than required to be empty.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool _elsegroup2 = exp == Compound.nil;
			if (!_elsegroup2)
			{
				cframe = cframe.addBinding(new Binding(VbStatementSymbols.TStmtAtom, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			_elsegroup2 = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!_elsegroup2)
			{
				return MatchFunctorTail((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.CatchesKeyword);
			if (exp!=null)
			{
				return BindTailSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddTailSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds CatchesAtom to a SegmentAtom over all of the functor's arguments, which may be an
		/// empty segment.
		/// </summary>
		public Flowable AddTailSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(VbStatementSymbols.CatchesAtom, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Template for closure 0 and call label 0. ResRewrite of CatchesAtom is joined with
		/// crossAppend rather than crossCons, so it follows the SeqMarker part as a list tail
		/// instead of as one nested argument.
		/// </summary>
		public Flowable EvaluateSegmentExpansion(Environment env, Globals globals)
		{
			return env.lookupVariable(VbStatementSymbols.TryMarker).apply(env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.TStmtAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CatchesAtom).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Callback entry for GenericInternalFunction during flatmap. arg's head is a match frame,
		/// state[0] holds the Globals captured in apply, and label picks the template that apply
		/// would otherwise have run directly.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _result = null;
			switch (label)
			{
				case 2:
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, a field shared by all closures that holds
					// whatever value was written last.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_result = BuildCarSegmentExpr(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_result = EvaluateCollectionTail(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_result = EvaluateSegmentExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
			}
			return _result;
		}
		
		
		/// <summary>
		/// Selects both the matcher and the template in apply, and getcopy carries it over
		/// unchanged.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Globals arrive with each apply and call, so only env and the id are kept.
		/// </summary>
		public ListStreamClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _1 = null;
			Flowable _elsegroup1 = null;
			bool _elsegroup2;
			object[] _object1;
			switch (closureid)
			{
				// Closure 3 has no CallxOperatorAtom branch, so on a match it always evaluates
				// ApplyNestedMap directly.
				case 3:
					_elsegroup1 = MakeSingleFrame(args, env, globals);
					_elsegroup2 = _elsegroup1 != KStream.theEmptyStream;
					if (_elsegroup2)
					{
						_1 = ApplyNestedMap(env.adjoin((Frame) _elsegroup1.getHead()), globals);
					}
					
					break;
				
				case 2:
					_elsegroup1 = BindRestSegment(args, env, globals);
					_elsegroup2 = _elsegroup1 != KStream.theEmptyStream;
					if (_elsegroup2)
					{
						// With CallxOperatorAtom, the frame is not evaluated here. Instead, the
						// match stream is flatmapped with label 2 and globals held in the state
						// array, so call runs BuildCarSegmentExpr for each frame.
						_elsegroup2 = exp != VbStatementSymbols.CallxOperatorAtom;
						if (_elsegroup2)
						{
							_1 = BuildCarSegmentExpr(env.adjoin((Frame) _elsegroup1.getHead()), globals);
						}
						else
						{
							Flowable _2 = _elsegroup1;
							ListStreamClosure clo14 = this;
							int label1 = 2;
							_object1 = new object[1];
							_object1[0] = globals;
							_1 = _2.flatmap(new GenericInternalFunction(clo14, label1, _object1));
						}
					}
					
					break;
				
				case 1:
					_elsegroup1 = MatchTwoElements(args, env, globals);
					_elsegroup2 = _elsegroup1 != KStream.theEmptyStream;
					if (_elsegroup2)
					{
						_elsegroup2 = exp != VbStatementSymbols.CallxOperatorAtom;
						if (_elsegroup2)
						{
							_1 = EvaluateCollectionTail(env.adjoin((Frame) _elsegroup1.getHead()), globals);
						}
						else
						{
							Flowable _3 = _elsegroup1;
							ListStreamClosure clo15 = this;
							int label2 = 1;
							_object1 = new object[1];
							_object1[0] = globals;
							_1 = _3.flatmap(new GenericInternalFunction(clo15, label2, _object1));
						}
					}
					
					break;
				
				case 0:
					_elsegroup1 = MatchSingleElement(args, env, globals);
					_elsegroup2 = _elsegroup1 != KStream.theEmptyStream;
					if (_elsegroup2)
					{
						_elsegroup2 = exp != VbStatementSymbols.CallxOperatorAtom;
						if (_elsegroup2)
						{
							_1 = EvaluateSegmentExpansion(env.adjoin((Frame) _elsegroup1.getHead()), globals);
						}
						else
						{
							Flowable _4 = _elsegroup1;
							ListStreamClosure clo16 = this;
							int label3 = 0;
							_object1 = new object[1];
							_object1[0] = globals;
							_1 = _4.flatmap(new GenericInternalFunction(clo16, label3, _object1));
						}
					}
					
					break;
				
			}
			// Fallback for a failed match: CallxOperatorAtom gets an empty stream, a SymbolAtom
			// exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
			_elsegroup2 = _elsegroup1 == KStream.theEmptyStream;
			if (_elsegroup2)
			{
				_elsegroup2 = exp == VbStatementSymbols.CallxOperatorAtom;
				if (_elsegroup2)
				{
					_1 = KStream.theEmptyStream;
				}
				else
				{
					_elsegroup2 = exp is SymbolAtom;
					if (_elsegroup2)
					{
						_1 = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return _1;
		}
		
		
		/// <summary>
		/// Passing null globals has no effect because the constructor does not keep them; the copy
		/// differs only in its environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListStreamClosure(closureid, env, null);
		}
		
	}
}
