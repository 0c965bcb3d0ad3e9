/*
 * Matches a list whose head is one of three keywords, Plus, Minus or Paren, and whose tail
 * contains an element passing the type check for RuleSymbols.PixelsToTwipsExpressionSymbol. The
 * constructor also registers this instance under that symbol. smatch starts from an empty frame.
 * The keyword alternatives are chained through promises, and flatmap feeds each resulting frame
 * into a scan of the tail. The scan yields one frame per typed element, with S1 bound to the
 * elements before it and S2 to the elements after it.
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
	public class RepeatMatcher:Property {
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When wfeCheckExpression returns null, the result is the empty stream.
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
				// Only Plus is tested immediately; Minus and Paren follow lazily through labels 1
				// and 0.
				Flowable s = InterleaveWithNext(exp.car, cframe, env, globals);
				// Label 3 calls EvaluateSegments on the tail, taking each head-matching frame as
				// its argument.
				return s.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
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
			// Both ends begin at iseg, and setEnd moves the end past each element that fails the
			// check. In (x y T z), S1 spans (x y) and S2 spans (z).
			SegmentAtom seg = new SegmentAtom(iseg, exp);
      			cframe = cframe.addBinding(new Binding(RuleSymbols.S1Symbol, seg));
			while (exp != Compound.nil)
			{
				if ((res = MatchTypedHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 2 later continues the scan after this position, starting again from
					// initF so that a fresh S1 binding is made.
					return res.interleave(new GenericPromise(this, 2, exp, iseg, initF, env, globals));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// The loop only exits with exp equal to nil, so this call yields the empty stream.
			return MatchTypedHead(exp, cframe, env, globals);
		}

		public Flowable MatchTypedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// A non-matching element does not stop the scan; MatchSegments just advances past
				// it.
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
      			// If the typed element is last, S2 spans from nil to nil.
      			return cframe = cframe.addBinding(new Binding(RuleSymbols.S2Symbol, 
                      			new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable InterleaveWithNext(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame initF = cframe;
			Flowable res = null;
			res = IsThirdKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 1, exp, initF, env, globals));
		}

		public Flowable IsFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A typed expression whose inner expression is the keyword counts the same as the bare
			// keyword; a match returns the unchanged frame as its result.
			if (!(exp.equalp(RuleSymbols.ParenKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public Flowable IsSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(RuleSymbols.MinusKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MinusKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public Flowable IsThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(RuleSymbols.PlusKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.PlusKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}


        		/// <summary>
        		/// state holds the arguments captured by the GenericPromise or
        		/// GenericInternalFunction built with the same label. An unlisted label returns
        		/// null.
        		/// </summary>
        		public override Flowable call(int label, object[] state, Sexp arg)
		{
            			Flowable s = null;
            			switch(label) {
                    			case 3: 
                        				s = EvaluateSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        				break;
                    			case 2:
                        				s = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        				break;
                    			case 1:
                        				Flowable r = IsSecondKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                   						// Label 1 tests Minus and then queues Paren as label 0, so
                   						// all three keywords are tried in the order Plus, Minus,
                   						// Paren.
                   						s = r.interleave(new GenericPromise(this, 0, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                        				break;
					case 0:
                        				s = IsFirstKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        				break; 
            			}
            			return s;

        		}



        		/// <summary>
        		/// Defines this instance in e under the same symbol that MatchTypedHead checks
        		/// against.
        		/// </summary>
        		public RepeatMatcher(Environment e, Globals g) 
        		{
            			this.env = e;
            			this.globals = g;
            			this.type = RuleSymbols.PixelsToTwipsExpressionSymbol;
            			this.env.defineVariable(RuleSymbols.PixelsToTwipsExpressionSymbol, this);
			}

       		public override Flowable smatch(Sexp exp, Environment env, Globals globals) 
        		{
        			Flowable s = null;
                			// Every call starts from the empty frame PairFrame.nil, so no earlier
                			// bindings carry over.
                			Frame cframe = PairFrame.nil;
                			s = EvaluateExpression(exp, cframe, env, globals);
            			return s;
        		}
	}

}
