/*
 * Rewrites array-type and Case Is forms. One closure holds four pattern rules, and closureid picks
 * which one runs. apply matches the argument list against the chosen rule's pattern, which yields
 * a stream of binding frames. On a match, a frame is adjoined to the closure's environment and a
 * Build method assembles the result by applying functions looked up there. Under CallXOperator
 * every frame is built through flatmap, and a failed match yields the empty stream; otherwise only
 * the first frame is used. Continuations passed to flatmap and interleave come back through call
 * with a label naming the next step.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	/// <summary>
	/// The rules are chosen by closureid: 3 matches an empty dimensions form, 2 a single dimension,
	/// 1 several dimensions, and 0 a Case Is comparison. Any other id leaves r and value null, so
	/// apply returns null.
	/// </summary>
	[System.Serializable()]
	public class ArrayTypeClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply, and getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base closure.
		/// </summary>
		public ArrayTypeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value = null;
            Flowable r = null;
            switch (closureid)
            {
			case 3:
                r = MatchEmptyDimensionsArgs(args, env, globals);
                // A failed match is signalled by the shared empty-stream instance, so the test is
                // a reference comparison against it.
                if (r != KStream.theEmptyStream)
				{
                    if(exp != KeywordSymbols.CallXOperator)
                    {
					    value = BuildEmptyDimensionArray(env.adjoin((Frame)r.getHead()), globals);
                    } 
                    else
                    { 
                        // Label 6 builds one array per matching frame, so a CallXOperator call
                        // gets every solution as a stream rather than only the first.
                        value = r.flatmap(new GenericInternalFunction(this, 6, new object[]{globals})); 
                    }
				}
                break;
			case 2:
                r = MatchSingleDimensionArgs(args, env, globals);
                if (r != KStream.theEmptyStream)
				{
                    if(exp != KeywordSymbols.CallXOperator)
                    {
					    value = BuildSingleDimensionArray(env.adjoin((Frame)r.getHead()), globals);
                    } 
                    else
                    { 
                        value = r.flatmap(new GenericInternalFunction(this, 4, new object[]{globals})); 
                    }
				}
                break;
			case 1:
                r = MatchMultiDimensionArgs(args, env, globals);
                if (r != KStream.theEmptyStream)
				{
                    if(exp != KeywordSymbols.CallXOperator)
                    {
					    value = BuildMultiDimensionArray(env.adjoin((Frame)r.getHead()), globals);
                    } 
                    else
                    { 
                        value = r.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); 
                    }
				}
                break;
			case 0:
                // Case Is has no all-solutions branch, so the first frame is built even under
                // CallXOperator.
                r = MatchCaseArgs(args, env, globals);
                if (r != KStream.theEmptyStream)
				{
					value = BuildCaseIs(env.adjoin((Frame)r.getHead()), globals);
                }
                break;
            }
			// With no match, CallXOperator gets the empty stream, a symbol is returned as it
			// stands, and any other expression throws.
			if (r == KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator)
				{
					value = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					value = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
            return value;
		}
		
		/// <summary>
		/// Builds a copy with the same rule over a different environment; the constructor drops
		/// globals, so passing null has no effect here.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ArrayTypeClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Labels 2, 4 and 6 build a result from a matched frame; labels 1, 3 and 5 bind the
		/// remaining arguments; label 0 resumes the dimension split.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			switch (label)
			{
			case 6:
                // The adjoined environment is also stored in the static
                // InternalFunction.addjoinresult before the build runs.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); value = BuildEmptyDimensionArray(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 5:
				value = MatchEmptyTypeRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 4:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); value = BuildSingleDimensionArray(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 3:
				value = MatchSingleTypeRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); value = BuildMultiDimensionArray(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 1:
				value = MatchMultiTypeRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 0:
				// Resumes the split one element past state[0], from the frame saved before X was
				// bound, so the retry binds X afresh.
				value = MatchDimensionSegmentFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}
			return value;
		}
		/// <summary>
		/// An empty argument list never matches. Otherwise the first argument must be a dimensions
		/// form, and label 5 binds the remaining arguments to AType for each frame it yields.
		/// </summary>
		public Flowable MatchEmptyDimensionsArgs(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable r = MatchEmptyDimensions(exp.car, cframe, env, globals);
				Flowable value = r.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
				
				return value;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyTypeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindEmptyTypeSegment(exp, exp, (Frame)cframe, env, globals);
		}
		
				
		public Flowable BindEmptyTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to the end of the list, so AType receives all remaining
			// arguments; with none left it is an empty segment.
			return (Frame)cframe.addBinding(new Binding(KeywordSymbols.AType, new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		
		public Flowable MatchEmptyDimensions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 // A null result from wfeFunctorCheckExpression means the expression is not a
			 // DimensionsKey form. Otherwise exp becomes that form, and its cdr holds the
			 // dimension items.
			 if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DimensionsKey))) != null))
			{
				return MatchNoDimensionItems(((Compound)exp).cdr, (Frame)cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable MatchNoDimensionItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Succeeds only when the form has no items, returning the frame itself as a single
			// solution.
			if ((((Compound)exp) == Compound.nil))
			{
				return (Frame)cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BuildEmptyDimensionArray(Environment env, Globals globals)
		{
			// Applies ArrayType to a list headed by DimensionValue of no items, followed by the
			// resolved AType arguments.
			return 
			env.lookupVariable(KeywordSymbols.ArrayType).apply(env.lookupVariable(KeywordSymbols.DimensionValue).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.AType).crossCons((Compound)Compound.nil), (Flowable)null, globals).crossAppend((Compound)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable MatchSingleDimensionArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable r = MatchSingleDimension(exp.car, cframe, env, globals);
				Flowable value = r.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				
				return value;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleTypeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSingleTypeSegment(exp, exp, (Frame)cframe, env, globals);
		}
		
				
		public Flowable BindSingleTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Frame)cframe.addBinding(new Binding(KeywordSymbols.AType, new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		
		public Flowable MatchSingleDimension(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DimensionsKey))) != null))
			{
				return MatchSingleDimensionItem(((Compound)exp).cdr, (Frame)cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleDimensionItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Requires exactly one item. For example, (7) binds X to 7, while () and (7 8) both
			// fail.
			if (!((((Compound)exp) == Compound.nil) || (((Compound)exp.cdr) != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.XSymbol, (Flowable)exp.car));return (Frame)cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable BuildSingleDimensionArray(Environment env, Globals globals)
		{
			// Like the empty case, except DimensionValue receives a one-element list holding the
			// resolved X.
			return 
			env.lookupVariable(KeywordSymbols.ArrayType).apply(env.lookupVariable(KeywordSymbols.DimensionValue).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons((Compound)Compound.nil), (Flowable)null, globals).crossCons((Compound)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.AType).crossCons((Compound)Compound.nil), (Flowable)null, globals).crossAppend((Compound)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable MatchMultiDimensionArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable r = MatchMultiDimension(exp.car, cframe, env, globals);
				Flowable value = r.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				
				return value;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchMultiTypeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindMultiTypeSegment(exp, exp, (Frame)cframe, env, globals);
		}
		
				
		public Flowable BindMultiTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Frame)cframe.addBinding(new Binding(KeywordSymbols.AType, new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		
		public Flowable MatchMultiDimension(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DimensionsKey))) != null))
			{
				return MatchDimensionSegment(((Compound)exp).cdr, (Frame)cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable MatchDimensionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDimensionSegmentFrom(exp, exp, (Frame)cframe, env, globals);
		}
		
				
		/// <summary>
		/// Splits the items into a leading segment bound to X and a last item bound to Dimensions.
		/// For (a b c), the loop advances past (a b c) and (b c) because more than one item
		/// remains, then matches at (c) with X = a b. The promise then resumes from nil, which
		/// fails, so this yields one split.
		/// </summary>
		public Flowable MatchDimensionSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame hoistedCframe = cframe;Flowable hoistedR = null;
		
			// The segment starts empty and is widened in place through setEnd. This is possible
			// because the frame holds the same object, so no new binding is needed per step.
			SegmentAtom s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.XSymbol, (Flowable)s));
			while ((((Compound)exp) != Compound.nil))
			{
				bool p;
				if ((p = (((Flowable)(hoistedR = MatchLastDimensionItem(exp, (Frame)cframe, env, globals))) == KStream.theEmptyStream)) != true)
				{
					// The first split found is returned at once, with the rest of the search
					// deferred in a promise and merged by interleave.
					return hoistedR.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, hoistedCframe, env, globals}));
				}
				exp = exp.cdr;
				s.setEnd(exp);
			}
			// Reached with exp at nil, where the match always fails. An empty item list therefore
			// yields the empty stream.
			return MatchLastDimensionItem(exp, (Frame)cframe, env, globals);
		}
		public Flowable MatchLastDimensionItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Matches only a one-element tail, binding its single element to Dimensions.
			if (!((((Compound)exp) == Compound.nil) || (((Compound)exp.cdr) != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Dimensions, (Flowable)exp.car));return (Frame)cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable BuildMultiDimensionArray(Environment env, Globals globals)
		{
			// DimensionValue receives the resolved X items followed by the resolved last
			// dimension. That result heads the list passed to ArrayType, ahead of the resolved
			// AType arguments.
			return 
			env.lookupVariable(KeywordSymbols.ArrayType).apply(env.lookupVariable(KeywordSymbols.DimensionValue).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons((Compound)Compound.nil), (Flowable)null, globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Dimensions).crossCons((Compound)Compound.nil), (Flowable)null, globals).crossCons((Compound)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.AType).crossCons((Compound)Compound.nil), (Flowable)null, globals).crossAppend((Compound)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable MatchCaseArgs(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			// Exactly two arguments are required: the comparison operator, bound to Op, and the
			// limit, bound to Lim.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Op, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Lim, (Flowable)exp.car));
				exp = exp.cdr;
				return (Frame)cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable BuildCaseIs(Environment env, Globals globals)
		{
			(env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.Op).crossCons(((Sexp)SexpressionConstants.EqualityOperator).crossCons((Compound)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? Compound.nil : env.setVariable(KeywordSymbols.Op, (Flowable)SexpressionConstants.AssignmentOperator)).forceAllSolutions();
			// Calls CaseIs with the possibly replaced Op and the resolved Lim.
			return 
			env.lookupVariable(KeywordSymbols.CaseIs).apply(env.lookupVariable(KeywordSymbols.Op).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Lim).crossCons((Compound)Compound.nil), (Flowable)null, globals).crossCons((Compound)Compound.nil)), (Flowable)null, globals);
		}
	
}
}
