/*
 * Matches a list whose head is one of two keywords and whose tail contains an element that passes
 * the type check for RuleSymbols.PixelsToTwipsExpressionSymbol. This is the same symbol the
 * constructor registers this instance under. The head test yields frames lazily, and flatmap sends
 * each of them into a scan of the tail. The scan binds S1 to the elements before the typed element
 * and S2 to those after it. Deferred steps come back through call, keyed by a numeric label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;


namespace Zenletia.VBUpgrade.Closures7 {
[System.Serializable()]
	public class OptionalMatcher:Property {
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// An expression that wfeCheckExpression rejects (returns null for) gives no matches
			// rather than an error.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateCompound((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The Multiply keyword is tested now and the Divide keyword later through label 0,
				// so a head equal to either one passes.
				Flowable s = InterleaveWithNext(exp.car, cframe, env, globals);
				// Label 2 runs EvaluateSegments on the tail for each frame the head test produced;
				// that frame arrives as the function's argument.
				return s.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegments(exp, exp, cframe, env, globals);
		}

		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initF = cframe;
			Flowable res = null;
			// The segment starts with both ends at iseg, and its end moves past each skipped
			// element. For a tail (a T b) where only T passes the type check, S1 covers (a) and S2
			// covers (b).
			SegmentAtom seg = new SegmentAtom(iseg, exp);
      			cframe = cframe.addBinding(new Binding(RuleSymbols.S1Symbol, seg));
			while (exp != Compound.nil)
			{
				if ((res = MatchTypedHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The first hit is returned at once. Label 1 later resumes the scan at exp.cdr
					// from initF, the frame without this call's S1 binding.
					return res.interleave(new GenericPromise(this, 1, exp, iseg, initF, env, globals));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// exp is nil at this point, so this yields the empty stream.
			return MatchTypedHead(exp, cframe, env, globals);
		}

		public Flowable MatchTypedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Only the element at the current position is tested here.
				if (!AMHelper.isType(RuleSymbols.PixelsToTwipsExpressionSymbol, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
      			// S2 runs from the cell after the typed element to nil.
      			return cframe = cframe.addBinding(new Binding(RuleSymbols.S2Symbol, 
                      			new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable InterleaveWithNext(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame initF = cframe;
			Flowable res = null;
			res = IsSecondKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 0, exp, initF, env, globals));
		}

		public Flowable IsFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A bare keyword and a typed expression wrapping that keyword both count. On success
			// the unchanged frame itself is the single result.
			if (!(exp.equalp(RuleSymbols.DivideKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.DivideKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public Flowable IsSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(RuleSymbols.MultiplyKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MultiplyKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}


        		/// <summary>
        		/// Each label matches the one given to a GenericPromise or GenericInternalFunction
        		/// above, and state holds that constructor's extra arguments in order.
        		/// </summary>
        		public override Flowable call(int label, object[] state, Sexp arg)
		{
            			Flowable s = null;
            			switch(label) {
                    			case 2: 
                        				s = EvaluateSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        				break;
                    			case 1:
                        				s = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        				break;
					case 0:
                        				s = IsFirstKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        				break; 
            			}
            			return s;

        		}



        		/// <summary>
        		/// Sets the inherited fields and defines this instance in e under the symbol that
        		/// MatchTypedHead checks against.
        		/// </summary>
        		public OptionalMatcher(Environment e, Globals g) 
        		{
            			this.env = e;
            			this.globals = g;
            			this.type = RuleSymbols.PixelsToTwipsExpressionSymbol;
            			this.env.defineVariable(RuleSymbols.PixelsToTwipsExpressionSymbol, this);
			}

       		public override Flowable smatch(Sexp exp, Environment env, Globals globals) 
        		{
        			Flowable s = null;
                			Frame cframe = PairFrame.nil;
                			s = EvaluateExpression(exp, cframe, env, globals);
            			return s;
        		}
	}

}
