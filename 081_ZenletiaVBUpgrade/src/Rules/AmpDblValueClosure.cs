/*
 * Implements the GetStr and ToRes methods of the AmpDblValue type, chosen by closureid 0 and 1 in
 * apply. ToRes may first rewrite StrValue by removing a trailing SuffixChar, then applies DblValue
 * to the string and the ArrowRes result for Type. The stripping is a small pattern matcher.
 * MatchString turns a string atom into a character list, MatchSegment scans that list while
 * growing a segment bound to S, and MatchSuffix tests whether the rest is exactly the suffix
 * character. Later solutions are produced lazily through a GenericPromise that re-enters the scan
 * via call.
 */
namespace Zenletia.VBUpgrade.Rules
{
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	
	using Zenletia.Kablok.Runtime.utils;
	
	[System.Serializable]
	public class AmpDblValueClosure:ClosureAtom
	{
		/// <summary>
		/// StripSuffix runs only when the head of GenerateCsharp is not FALSE, and
		/// forceAllSolutions drives its result before StrValue is read on the next line.
		/// </summary>
		public Flowable ToResBody(Environment env, Globals globals)
		{
			((!object.ReferenceEquals(env.lookupVariable(CommonSymbols.GenerateCsharp).getHead(), Globals.FALSE)) ? this.StripSuffix(env, globals) : Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(CommonSymbols.DblValue).apply(env.lookupVariable(CommonSymbols.StrValue).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable StripSuffix(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(CommonSymbols.StrValue).getHead();
			Flowable lookahead = null;
			Frame cframe = PairFrame.nil;
			
			// On a match, S holds the characters before the suffix, and StrValue is replaced by a
			// string built from them. With no match, nil is returned and StrValue is left
			// unchanged.
			if (!object.ReferenceEquals((lookahead = this.MatchString(exp, cframe, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)lookahead.getHead());
				return env.setVariable(CommonSymbols.StrValue, env.lookupVariable(CommonSymbols.String).apply(env.lookupVariable(CommonSymbols.S).crossAppend(Compound.nil), null, globals));
			}
			else
			{
				return Compound.nil;
			}
		}
		public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame term = cframe;
			Flowable lookahead = null;
			// The segment starts empty and its end is moved forward in place, so the S binding
			// always spans from iseg up to the current scan position.
			SegmentAtom comp_iseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.S, comp_iseg));
			
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals((lookahead = this.MatchSuffix(exp, cframe, env, globals)), KStream.theEmptyStream))
				{
					Flowable found = lookahead;
					
					// Further solutions come from the promise, which resumes one element past this
					// position with the original frame term.
					return found.interleave(new GenericPromise(this, 0, new object[] {exp, iseg, term, env, globals} ));
					
				}
				else
				{
					// Example: for '1','2' followed by SuffixChar, the tries at '1' and '2' fail.
					// The segment grows to '1','2', and the third try succeeds with S bound to
					// those two characters.
					exp = exp.cdr;
					comp_iseg.setEnd(exp);
				}
			}
			return this.MatchSuffix(exp, cframe, env, globals);
		}
		public Flowable MatchSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This is true only when exp is a one-element list whose element equals SuffixChar, so
			// a match needs the suffix to be the last character.
			if (!( (object.ReferenceEquals(exp, Compound.nil)) || ((!object.ReferenceEquals(exp.cdr, Compound.nil)) || (!exp.car.equalp(((Sexp)AtomConstants.SuffixChar)))) ))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable GetStrBody(Environment env, Globals globals)
		{
			return AtomConstants.DefaultStr;
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
				{
	  				// Builds a new segment that reaches just past the earlier hit, so the frame
	  				// already returned keeps its own S.
	  				result = this.MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					break;
				}
				
			}
			return result;
		}
		public int closureid = 0;
		public AmpDblValueClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable lookahead = null;
			
			
			switch (closureid)
			{
				case 1: 
				{
					if (object.ReferenceEquals(args, Compound.nil))
					{
						lookahead = PairFrame.nil;
						result = this.ToResBody(env.adjoin((Frame)lookahead.getHead()), globals);
					}
					else
						lookahead = KStream.theEmptyStream;
					break; 
				}
				
				case 0: 
				{
					if (object.ReferenceEquals(args, Compound.nil))
					{
						lookahead = PairFrame.nil;
						result = this.GetStrBody(env.adjoin((Frame)lookahead.getHead()), globals);
					}
					else
						lookahead = KStream.theEmptyStream;
					break; 
				}
				
			}
			// Same fallback as the other closures: Callxoperator yields the empty stream, a symbol
			// is returned unchanged, and anything else throws.
			if (object.ReferenceEquals(lookahead, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, CommonSymbols.Callxoperator))
				{
					result = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmpDblValueClosure(this.closureid, env, null);
		}
	}
}
