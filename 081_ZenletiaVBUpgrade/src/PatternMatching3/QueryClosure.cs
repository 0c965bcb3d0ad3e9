/*
 * Implements four pattern-matching closures in one class, chosen by closureid. Each apply call
 * first matches the argument list against a pattern, which binds symbols in a Frame. It then
 * evaluates a body in the closure's environment extended with that frame. When exp is
 * Callxoperator, closureids 0, 1 and 3 run the body for every matching frame through flatmap;
 * otherwise only the first frame is used. Deferred steps are GenericInternalFunction or
 * GenericPromise objects that hold a label and a state array, and call dispatches those labels
 * back to the methods here.
 */
namespace Zenletia.VBUpgrade.PatternMatching3
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	
	
	
	/// <summary>
	/// A ClosureAtom whose behaviour depends only on closureid and the captured environment env.
	/// </summary>
	[System.Serializable]	
	public class QueryClosure : ClosureAtom
	{
		
		/// <summary>
		/// Pattern for closureid 3: the first argument must be a string that EvaluateString
		/// matches, starting from an empty frame. Each resulting frame goes through flatmap (label
		/// 3 in call) to BindFirstElement with the remaining arguments. An empty argument list
		/// matches nothing.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _rs_cframe = PairFrame.nil;
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				return ((Flowable) this.EvaluateString(exp.car, _rs_cframe, env, globals)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one argument is left, binding it to Number on top of the
		/// string-match frame. The frame itself is returned as the result stream, and callers read
		/// it back with getHead.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil) && ((Flowable) exp.cdr) == ((Flowable) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Number, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Any argument that is not a string fails. A string is turned into its character list so
		/// the marker checks can walk it one cell at a time.
		/// </summary>
		public Flowable EvaluateString(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.SkipLeadingMarker(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first character must equal CharOpenBracket. It is dropped, and the rest serves as
		/// both the segment start and the cursor for ExpandSegments.
		/// </summary>
		public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Compound) exp) == ((Compound) Compound.nil) || !((Sexp) exp.car).equalp((Sexp) SexpressionAtomTable.CharOpenBracket))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			return this.ExpandSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches a segment bound to Name followed by a final CharCloseBracket. setEnd moves the
		/// segment's end one cell per pass, so the segment grows from empty. With characters a, b,
		/// close: (a b close) fails, (b close) with Name = a fails, and (close) with Name = a b
		/// succeeds.
		/// </summary>
		public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame from before Name is bound, so a resumed search rebinds Name on a
			// clean frame instead of stacking a second binding.
			Frame _rs_tempcframe = cframe;
			Flowable _rs_stream = null;
			SegmentAtom _rs_sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) _rs_sa));
			while(((Compound) exp) != ((Compound) Compound.nil))
			{
				if (((Flowable) (_rs_stream = this.CheckTrailingMarker(exp, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
				{
					// A match is returned at once, interleaved with a label 2 promise that resumes
					// the search one cell later.
					return _rs_stream.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 2, new object[] { exp, iseg, _rs_tempcframe, env, globals }));
				}
				exp = exp.cdr;
				_rs_sa.setEnd(exp);
			}
			// Reached once the list is used up; the check fails on nil, so this yields the empty
			// stream.
			return this.CheckTrailingMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches only a one-element tail equal to CharCloseBracket, so the close marker must be
		/// the last character. On success the frame is the one-result stream.
		/// </summary>
		public Flowable CheckTrailingMarker(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Compound) exp) == ((Compound) Compound.nil) || ((Flowable) exp.cdr) != ((Flowable) Compound.nil) || !((Sexp) exp.car).equalp((Sexp) SexpressionAtomTable.CharCloseBracket))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Body for closureid 3: applies StringAppend to UnderscoreName, StringKeyword applied to
		/// the Name segment's elements, UnderscoreName again, and NumberToString of Number.
		/// </summary>
		public Flowable BuildCrossProduct(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.StringAppend).apply(((Sexp) SexpressionAtomTable.UnderscoreName).crossCons(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.Name).crossAppend((Flowable) Compound.nil), null, globals).crossCons(((Sexp) SexpressionAtomTable.UnderscoreName).crossCons(env.lookupVariable(ParserSymbols.NumberToString).apply(env.lookupVariable(ParserSymbols.Number).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals);
		}
		/// <summary>
		/// Pattern for closureid 2: exactly two arguments, bound in order to Name and Number. Any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable BindArgumentPair(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _rs_cframe = PairFrame.nil;
			if (((Compound) exp).Length() == 2)
			{
				_rs_cframe = _rs_cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
				_rs_cframe = _rs_cframe.addBinding(new Binding(ParserSymbols.Number, (Flowable) exp.car));
				exp = exp.cdr;
				return _rs_cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 2: the same as BuildCrossProduct, except that Name goes to
		/// StringAppend directly, without StringKeyword.
		/// </summary>
		public Flowable BuildSingleResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.StringAppend).apply(((Sexp) SexpressionAtomTable.UnderscoreName).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(((Sexp) SexpressionAtomTable.UnderscoreName).crossCons(env.lookupVariable(ParserSymbols.NumberToString).apply(env.lookupVariable(ParserSymbols.Number).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals);
		}
		/// <summary>
		/// Pattern for closureid 1: at least two arguments, bound to ObjectType and Name. Whatever
		/// is left, possibly nothing, becomes the Elements segment.
		/// </summary>
		public Flowable BindArgumentTwo(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _rs_cframe = PairFrame.nil;
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				_rs_cframe = _rs_cframe.addBinding(new Binding(ParserSymbols.ObjectType, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				_rs_cframe = _rs_cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindRemainingSegment(exp, exp, _rs_cframe, env, globals);
		}
		/// <summary>
		/// Binds Elements to the segment from exp to the end of the list, so this step never fails.
		/// iseg is not read.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Elements, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Body for closureid 1: applies RubyObject to ObjectType, Name and the Elements values
		/// appended after them. For arguments (t n x y) that is t, n, x, y.
		/// </summary>
		public Flowable BuildPairedResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.ObjectType).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Elements).crossAppend((Flowable) Compound.nil))), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 0: at least one argument, bound to PageName. BindRestSegment binds
		/// the rest to Elements.
		/// </summary>
		public Flowable BindArgumentOne(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _rs_cframe = PairFrame.nil;
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				_rs_cframe = _rs_cframe.addBinding(new Binding(ParserSymbols.PageName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindRestSegment(exp, exp, _rs_cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Elements, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Body for closureid 0: applies RubyObject to TypeMarker's result on the list
		/// (PropertyPageName), then PageName, then the Elements values.
		/// </summary>
		public Flowable BuildCachedResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable _rs_action = env.lookupVariable(ParserSymbols.RubyObject);
			Flowable _rs_rowCons = env.lookupVariable(ParserSymbols.TypeMarker);
			
			// The one-element argument list is built on first use and then kept in a static field
			// of SexpressionAtomTable.
			if (SexpressionAtomTable.UnsetCompound67 == null) {
			SexpressionAtomTable.UnsetCompound67 = new Compound((Sexp) SexpressionAtomTable.PropertyPageName, (Compound) Compound.nil);
			}
			
			return _rs_action.apply(_rs_rowCons.apply(SexpressionAtomTable.UnsetCompound67, null, globals).crossCons(env.lookupVariable(ParserSymbols.PageName).crossCons(env.lookupVariable(ParserSymbols.Elements).crossAppend((Flowable) Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Resumes deferred steps. The label given when the step was built selects the method, and
		/// state holds the saved arguments in packing order. For labels 0, 1 and 4, arg is a stream
		/// whose head is the frame; label 3 takes arg as the frame. Labels outside 0 to 4 return
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _rs_ret = null;
			switch (label)
			{
				case 4:
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before the body runs; labels 1 and 0 do the
					// same.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_rs_ret = (Flowable) this.BuildCrossProduct(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 3:
					_rs_ret = (Flowable) this.BindFirstElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 2:
					// Continues ExpandSegments one cell past the last match, using the frame saved
					// before Name was bound.
					_rs_ret = (Flowable) this.ExpandSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_rs_ret = (Flowable) this.BuildPairedResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_rs_ret = (Flowable) this.BuildCachedResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return _rs_ret;
		}
		
		/// <summary>
		/// Selects which of the four pattern-and-body pairs apply runs.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env is passed to the base class.
		/// </summary>
		public QueryClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// exp works as a mode flag. Callxoperator asks for all results as a stream; any other
		/// value evaluates once, with the first matching frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable ret = null;
			Flowable _rs_params = null;
			switch (this.closureid)
			{
				case 3:
					_rs_params = this.EvaluateHead(args, env, globals);
					if (((Flowable) _rs_params) != ((Flowable) KStream.theEmptyStream))
					{
						if (((Flowable) exp) != ((Flowable) ParserSymbols.Callxoperator))
						{
							ret = this.BuildCrossProduct(env.adjoin((Frame) _rs_params.getHead()), globals);
						}
						else
						{
							ret = (Flowable) _rs_params.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 4, new object[] { globals }));
						}
					}
					break;
				case 2:
					_rs_params = this.BindArgumentPair(args, env, globals);
					if (((Flowable) _rs_params) != ((Flowable) KStream.theEmptyStream))
					{
						ret = this.BuildSingleResult(env.adjoin((Frame) _rs_params.getHead()), globals);
					}
					break;
				case 1:
					_rs_params = this.BindArgumentTwo(args, env, globals);
					if (((Flowable) _rs_params) != ((Flowable) KStream.theEmptyStream))
					{
						if (((Flowable) exp) != ((Flowable) ParserSymbols.Callxoperator))
						{
							ret = this.BuildPairedResult(env.adjoin((Frame) _rs_params.getHead()), globals);
						}
						else
						{
							ret = (Flowable) _rs_params.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { globals }));
						}
					}
					break;
				case 0:
					_rs_params = this.BindArgumentOne(args, env, globals);
					if (((Flowable) _rs_params) != ((Flowable) KStream.theEmptyStream))
					{
						if (((Flowable) exp) != ((Flowable) ParserSymbols.Callxoperator))
						{
							ret = this.BuildCachedResult(env.adjoin((Frame) _rs_params.getHead()), globals);
						}
						else
						{
							ret = (Flowable) _rs_params.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { globals }));
						}
					}
					break;
			}
			// When nothing matches, stream mode yields the empty stream and a symbol exp is
			// returned unchanged. Anything else raises OutOfTheLanguageException.
			if (((Flowable) _rs_params) == ((Flowable) KStream.theEmptyStream))
			{
				if (((Flowable) exp) == ((Flowable) ParserSymbols.Callxoperator))
				{
					ret = (Flowable) KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = (Flowable) exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		
		/// <summary>
		/// The copy keeps closureid and binds the new environment; the null globals is ignored by
		/// the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
		
	}
	
}
