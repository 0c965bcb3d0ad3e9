/*
 * Matches a compound expression whose head is the plus operator, the minus operator or the paren
 * symbol, either bare or as a typed expression, and whose remaining elements each pass
 * AMHelper.isType for RuleSymbols.PixelsToTwipsXExpressionSymbol. That is the same symbol this
 * pattern registers itself under. smatch starts from PairFrame.nil, and MatchExpression normalises
 * the input through WfeHelper. MatchCompound then matches the head through literal alternatives
 * combined with interleave, and flatmaps each frame that survives into MatchSequence for the tail.
 * Continuations are passed as GenericInternalFunction or GenericPromise objects that carry a label
 * and a state array, and call turns them back into method calls. No bindings are added, so a
 * success yields the starting frame and a failure yields KStream.theEmptyStream.
 */
namespace Zenletia.VBUpgrade.Closures7 {
	using System;
	[System.Serializable()]
	public class SequencePattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The assignment replaces exp with what wfeCheckExpression returns. A null result
			// fails the match with the empty stream. Any other result is cast to Compound, so it
			// must be a Compound or the cast throws.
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

			// An empty list has no head to match, so Compound.nil fails outright instead of
			// matching an empty sequence.
			if ((( exp ) != ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))
			{

				// The head is matched first. Each frame it yields reaches call as arg with label
				// 3, which runs MatchSequence over exp.cdr; env and globals sit in the state array
				// in that order.
				return MatchFirstElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			
			// The same list is passed both as the elements to scan and as iseg; iseg is only
			// carried along into the label 2 continuation.
			return MatchElements(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable obj = null;
			// fr is the frame threaded from one element check to the next. It starts as cframe and
			// is replaced by the head of each singleton result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr= cframe;
			// An empty tail skips the loop, and FinishMatch then returns cframe, so a list holding
			// only the head operator matches.
			while(( exp ) != ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )){
				
				
				// A failing element ends the whole match: exp is still non-nil here, so
				// FinishMatch returns the empty stream. For example, with the tail (a b) where b
				// fails isType, a is consumed, then b fails and nothing is returned.
				if ((( obj = CheckElementType(exp.car, fr, env, globals) ) == ( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )))
				{
					
					return FinishMatch(exp, cframe, env, globals);
				}
				else
				{
					
					// exp advances before the method decides how to continue, so the label 2
					// continuation resumes from the element after the one just checked.
					exp = exp.cdr;
					// A singleton result continues the loop with its frame. Any other result hands
					// the rest of the scan to call with label 2, once for each frame in that
					// stream, and this loop stops.
					if (obj.isSingletonStream())
					{
						
						fr=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)obj.getHead();
					}
					else
					{
						
						return obj.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
					}
				}
			}
			
			// The loop exits only when exp is nil, so this returns cframe, which is the frame
			// given to this call and not fr.
			return FinishMatch(exp, cframe, env, globals);
		}
		
		
		
		/// <summary>
		/// Tests a single element through AMHelper.isType against PixelsToTwipsXExpressionSymbol,
		/// with env and globals passed along. On success the incoming frame is returned unchanged,
		/// because no binding is made.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsXExpressionSymbol, exp, env, globals) == false))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		
		
		/// <summary>
		/// Succeeds only when the whole list was consumed: nil returns cframe, and any remaining
		/// element gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Offers the head to three literal tests. Plus is tried here directly, while minus and
		/// then paren are deferred through a GenericPromise with label 1, and interleave merges the
		/// results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame obj = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			t = MatchLiteralThird(exp, cframe, env, globals);
			return t.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, obj, env, globals}));
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// A head matches either as the symbol itself or as a typed expression whose inner
			// expression is equalp to it.
			if ((( exp.equalp(RuleSymbols.ParenSymbol) || ( exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenSymbol)) ) == false ))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((( exp.equalp(RuleSymbols.MinusOpSymbol) || ( exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MinusOpSymbol)) ) == false ))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((( exp.equalp(RuleSymbols.PlusOpSymbol) || ( exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.PlusOpSymbol)) ) == false ))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}

		   /// <summary>
		   /// Turns continuation labels back into method calls. state holds the values captured
		   /// when the continuation was created, in the order listed there. arg is used as the
		   /// frame for labels 3 and 2 and ignored by labels 1 and 0, and an unknown label returns
		   /// null.
		   /// </summary>
		   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret__1 = null;
            switch(label)
            {
                case 3 :
                    ret__1 =  MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1])), (((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])) );
                    break;
                case 2 :
                    ret__1 =  MatchElements((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])), (((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])) );
                    break;
                case 1 :
                    // Label 1 is the deferred part of the head alternatives: it tries the minus
                    // symbol and defers the paren test again as label 0, with the same state.
                    ret__1 =  MatchLiteralSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])), (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])), (((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])) ).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])), (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])), (((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]))}));
                    break;
                case 0 :
                    ret__1 =  MatchLiteralFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])), (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])), (((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])) );
                    break;
                
            }
            return ret__1;
        }
		
		/// <summary>
		/// type is set to PixelsToTwipsXExpressionSymbol, the same symbol that CheckElementType
		/// passes to isType for each tail element.
		/// </summary>
		public SequencePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.PixelsToTwipsXExpressionSymbol;
			
			// Registering in the environment is what lets CheckElementType find this pattern by
			// symbol. Patterns defined under the same symbol are all kept, and whichever is
			// constructed last is tried first.
			this.env.defineVariable(RuleSymbols.PixelsToTwipsXExpressionSymbol, this);
		}

		/// <summary>
		/// Matching starts from PairFrame.nil instead of a caller's frame, and since this class
		/// adds no bindings, that frame is what a successful match returns.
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
