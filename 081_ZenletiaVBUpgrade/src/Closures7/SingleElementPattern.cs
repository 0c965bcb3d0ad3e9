/*
 * Matches a three-element compound expression. The first element is the multiply or divide
 * operator symbol, bare or as a typed expression. The second must pass AMHelper.isType for
 * RuleSymbols.PixelsToTwipsXExpressionSymbol, and the third can be any element, which is bound to
 * RuleSymbols.NSymbol. smatch starts from PairFrame.nil, and MatchCompound tries the head through
 * two interleaved literal tests, then flatmaps each surviving frame into MatchSingleElement. The
 * new frame then goes through a guard: the value found under NumberPredicateSymbol is applied in
 * env adjoined with that frame, and the match survives only when the answer is not Globals.FALSE.
 * Continuations travel as labelled GenericInternalFunction and GenericPromise objects that call
 * dispatches.
 */
namespace Zenletia.VBUpgrade.Closures7 {
	using System;
	[System.Serializable()]
	public class SingleElementPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// A null from wfeCheckExpression fails the match. Otherwise the result is cast to
			// Compound, so it must be one.
			if ((( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp) )!= null))
			{
				return MatchCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// An empty list fails. A non-empty one matches its head, and each resulting frame is
			// fed to call with label 2, together with the tail, env and globals.
			if ((( exp ) != ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))
			{

				return MatchFirstPart(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Receives the list after the operator. For (op x y), exp is (x y): x must pass isType,
		/// exp becomes (y), and y is bound. (op x) fails the length check because exp becomes nil,
		/// (op x y z) fails because (y z) has a non-nil cdr, and (op) fails on the first nil check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((( exp ) != ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))
			{
				
				if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsXExpressionSymbol, exp.car, env, globals) == false ))
				{
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			
			// The negated condition holds when exp is non-nil and exp.cdr is nil, that is, when
			// exactly one element remains.
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) == false )
			{
				
				// The last element is bound first, and the guard is then applied to the frame that
				// results.
				return ApplyMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Runs the guard for one candidate frame and turns its answer into either that frame or
		/// the empty stream. A non-empty matchresult is cast to Frame, so it must be one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (( matchresult )!= ( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
				
				// The guard is evaluated in env extended with the candidate frame, so
				// MatchEmptyTail's lookup of NSymbol finds the element just bound. An empty answer
				// fails the match.
				if (((r = MatchEmptyTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals) ) != ( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )))
				{
					
					// A singleton answer is compared directly against Globals.FALSE, and any other
					// value keeps the frame. A multi-valued answer is filtered value by value
					// through call with label 1, which applies the same FALSE test.
					if (r.isSingletonStream())
					{
						
						if (( r )!= ( Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
						{
							
							r=matchresult;
						}
						else
						{
							
							r=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						
						r= r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{matchresult}));
					}
				}
				else
				{
					
					r=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				return r;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Looks up the NumberPredicateSymbol value and applies it to a one-element argument list,
		/// built by crossCons of the NSymbol value onto Compound.nil. The second argument to apply
		/// is passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(RuleSymbols.NumberPredicateSymbol).apply(env.lookupVariable(RuleSymbols.NSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The frame returned by addBinding is the one this method returns. exp is cast to
			// Flowable to serve as the bound value.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		
		/// <summary>
		/// Tries the multiply symbol directly and defers the divide test through a GenericPromise
		/// with label 0; interleave merges both.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame obj = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			t = MatchLiteralTwo(exp, cframe, env, globals);
			return t.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, obj, env, globals}));
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Divide is the deferred alternative, reached from call label 0. Like the multiply
			// test, it also accepts a typed expression that wraps the symbol.
			if ((( exp.equalp(RuleSymbols.DivOpSymbol) || ( exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.DivOpSymbol)) ) == false ))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((( exp.equalp(RuleSymbols.MulOpSymbol) || ( exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MulOpSymbol)) ) == false ))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}

		   /// <summary>
		   /// Label 2 receives a frame from the head match. Label 1 receives one guard value and
		   /// returns the frame captured in state[0] unless that value is Globals.FALSE. Label 0
		   /// runs the divide test on the state captured by MatchFirstPart, and an unknown label
		   /// yields null.
		   /// </summary>
		   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret__1 = null;
            switch(label)
            {
                case 2 :
                    ret__1 =  MatchSingleElement((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1])), (((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])) );
                    break;
                case 1 :
                    if (( arg )!= ( Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
                    {
                        
                        ret__1=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0 :
                    ret__1 =  MatchLiteralOne(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])), (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])), (((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])) );
                    break;
                
            }
            return ret__1;
        }
		
		/// <summary>
		/// type is set to the same symbol that MatchSingleElement checks the second element
		/// against.
		/// </summary>
		public SingleElementPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.PixelsToTwipsXExpressionSymbol;
			
			// Registers under the same symbol as SequencePattern; both are kept, and whichever of
			// the two is constructed last is tried first.
			this.env.defineVariable(RuleSymbols.PixelsToTwipsXExpressionSymbol, this);
		}

		/// <summary>
		/// Matching starts from PairFrame.nil, so the only binding a successful match adds is
		/// RuleSymbols.NSymbol.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable obj = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nil = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			obj = MatchExpression(exp, nil, env, globals);
		   return obj;
		}
	}
}
