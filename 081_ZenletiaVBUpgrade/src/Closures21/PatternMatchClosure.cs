/*
 * Implements a closure whose behaviour is chosen by closureid: apply() runs one of four argument
 * matchers, each of which yields a binding Frame or KStream.theEmptyStream for no match, and then
 * evaluates a body in the closure environment extended by the matched frame. Matchers and guards
 * may produce several results lazily; in that case the work is split into numbered continuations
 * (GenericPromise or GenericInternalFunction carrying a label and a state array), which later call
 * back into call(label, state, arg). The order of each state array must therefore match the casts
 * in the corresponding case of call().
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures21
{
	[Serializable]
	public class PatternMatchClosure: ClosureAtom
	{
		/// <summary>
		/// Succeeds only when args holds exactly one element (non-nil with a nil cdr) and returns
		/// an empty frame, so nothing is bound; zero or two or more arguments give the empty
		/// stream.
		/// </summary>
		public Flowable BindSoleEntry(Compound exp, Environment env, Globals globals)
		{
		            Frame binds = PairFrame.nil;
			if( !(exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				return binds;
			}
			
			return KStream.theEmptyStream;
			
		}
		
		public Flowable ApplyDoubledSymbol(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(Symbols.z167783);
			Compound args;
			// The two-element argument list is built once and kept in a shared static, so every
			// later call reuses that same Compound instance.
			if( SexpConstants.CachedCompoundFive != null )
			{
				args = SexpConstants.CachedCompoundFive;
			}
			else
			{
				args = new Compound(SexpConstants.EmptyStringAtom, new Compound(SexpConstants.EmptyStringAtom, Compound.nil));
				SexpConstants.CachedCompoundFive = args;
			}
			
			return function.apply(args, null, globals);
		}
		
		/// <summary>
		/// Requires exactly one argument; that argument is then passed on to the string matcher
		/// with an empty starting frame.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
		{
		            Frame binds = PairFrame.nil;
			if( !(exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				return MatchStringAtom(exp.car, binds, env, globals);
			}
			
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any argument that is not a StringAtom yields no match rather than an error.
			if( (object)exp is StringAtom )
			{
				return MatchSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Enumerates every split of the character list at a DotCharAtom, binding the prefix to
		/// Symbols.m67960 and the text after the dot to Symbols.z167949. For "a.b.c" the first
		/// result is prefix "a" and rest "b.c". A promise then resumes from 'b' with the same iseg,
		/// which yields prefix "a.b" and rest "c". Resuming from 'c' reaches the end with no dot
		/// and ends the stream.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		            Frame cframestar = cframe;
		            Flowable rest = null;
		            SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
		            // cframestar keeps the frame from before this binding, so a resumed call
		            // rebinds a fresh SegmentAtom instead of stacking a second prefix binding.
		            cframe = cframe.addBinding(new Binding(Symbols.m67960, iseg2));
		
		    while (exp != Compound.nil)
		    {
		        // On the first match the current result is returned immediately, and the remaining
		        // splits are deferred lazily through label 3.
		        if ((rest = SkipLeadingMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
		        {
		            // instantiate plus
		            Flowable rvalue = rest;
		            PatternMatchClosure fthis = this;
		            int label = 3;
		            // Order must match case 3 in call(), which resumes at exp.cdr so that the dot
		            // just used is skipped.
		            object[] states = new object[] { exp, iseg, cframestar, env, globals };
		            return rvalue.interleave(new GenericPromise(fthis, label, states));
		        }
		

		        // Moving exp forward extends the prefix segment by one character, since its end is
		        // exp itself.
		        exp = exp.cdr;
		        iseg2.setEnd(exp);
		    }
			

		    // exp is nil here, so this always returns the empty stream.
		    return SkipLeadingMarker(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Succeeds only when exp starts with the dot character; it drops that character and binds
		/// everything after it.
		/// </summary>
		public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if( !(exp == Compound.nil || !exp.car.equalp(SexpConstants.DotCharAtom)) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
            
			return BindRemainingSegment(exp, exp, cframe, env, globals);
			
		}
		
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The bound segment runs from exp to the end of the list, so a trailing dot binds an
			// empty segment.
			return cframe = cframe.addBinding(new Binding(Symbols.z167949, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		public Flowable BindSoleItem(Compound exp, Environment env, Globals globals)
		{
		            Frame cframe = PairFrame.nil;
			if( !(exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
			
		}
		
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches exactly two arguments. The first must pass the type test and the guard, and the
		/// second is bound by BindSingleVariable through continuation label 1. An empty argument
		/// list gives no match.
		/// </summary>
		public Flowable MatchOrderedPattern(Compound exp, Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				// instantiate plus
				Flowable rvalue = ApplyPatternGuard(BindTypedItem(exp.car, PairFrame.nil, env, globals), env, globals);
				PatternMatchClosure fthis = this;
				int label = 1;
				object[] states = new object[] { exp.cdr, env, globals };
				// State order {rest, env, globals} matches case 1 in call(), which receives each
				// guarded frame as arg.
				return rvalue.flatmap(new GenericInternalFunction(fthis, label, states));
			}
			
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Binds the sole remaining argument to Symbols.m67848; any count other than one gives the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if( !(exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				cframe = cframe.addBinding(new Binding(Symbols.m67848, exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Filters a match through the guard. A single guard value keeps matchresult unless it is
		/// Globals.FALSE. A guard that returns several values is flatmapped through label 0, so
		/// matchresult is emitted once for each non-FALSE value.
		/// </summary>
		public Flowable ApplyPatternGuard(Flowable matchresult, Environment env, Globals globals)
		{
			if( matchresult == KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			
		            Flowable ans = null;
			// Construct a partial clos inline
		            ans = EvaluateGuardCondition((env.adjoin((Frame)(Forzable)matchresult)), globals);
		            if (ans == KStream.theEmptyStream)
		                ans = KStream.theEmptyStream;
		            else if (!ans.isSingletonStream())
		            {
			// instantiate plus
		                Flowable rvalue = ans;
		                PatternMatchClosure fthis = this;
		                int label = 0;
		                object[] states = new object[] { matchresult };
		                ans = rvalue.flatmap(new GenericInternalFunction(fthis, label, states));
		            }
		            else if (ans != Globals.FALSE)
		                ans = matchresult;
		            else
		                ans = KStream.theEmptyStream;
		            return ans;
			
		}
		
		/// <summary>
		/// The three predicate calls are chained with &amp;&amp;, so once one returns FALSE the
		/// later lookups and calls are skipped and the result is FALSE. A fourth test can also
		/// yield FALSE; otherwise the value of the final Symbols.z167785 call is returned, and that
		/// value may be a multi-valued stream.
		/// </summary>
		public Flowable EvaluateGuardCondition(Environment env, Globals globals)
		{
		
		        Flowable ans;
		        ans = (env.lookupVariable(Symbols.m67860).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
		            && env.lookupVariable(Symbols.z167861).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
		            && env.lookupVariable(Symbols.z167835).apply(MUtils.the_sexecuting(Symbols.m67716, env.lookupVariable(Symbols.m67852)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
		            ? (MUtils.the_sexecuting(Symbols.m67934, env.lookupVariable(Symbols.z167935)).apply(MUtils.the_sexecuting(Symbols.m67716, env.lookupVariable(Symbols.m67852)).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
		                    ? Globals.FALSE
		                    : env.lookupVariable(Symbols.z167785).apply(
		                        env.lookupVariable(Symbols.z167859).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(
		                            env.lookupVariable(Symbols.z167859).apply(
		                                (env.lookupVariable(Symbols.z167929).apply(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))
		            : Globals.FALSE;
		
		        return ans;
			
		}
		
		/// <summary>
		/// Binds the argument to Symbols.m67852 only when AMHelper.isType accepts it for
		/// Symbols.z167857; otherwise there is no match.
		/// </summary>
		public Flowable BindTypedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( AMHelper.isType(Symbols.z167857, exp, env, globals) )
			{
				cframe = cframe.addBinding(new Binding(Symbols.m67852, exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
			
		}
		
		/// <summary>
		/// Chains three single-argument applications on the bound Symbols.m67852, with each
		/// crossCons(Compound.nil) wrapping a value as a one-element argument list.
		/// </summary>
		public Flowable ConstructSubstitution(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.z167929).apply((env.lookupVariable(Symbols.z167851).apply((env.lookupVariable(Symbols.m67852)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Resumes deferred work. Labels 2 and 4 evaluate a body for each frame arg produced by
		/// flatmap, label 3 continues scanning for dot splits, label 1 binds the second argument,
		/// and label 0 keeps state[0] for each non-FALSE guard value.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rvalue = null;
			switch (label)
			{

				case 4:
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult before use; the base env here is the
					// closure's own environment.
					InternalFunction.addjoinresult = env.adjoin((Frame)(Forzable)arg.getHead());
					rvalue = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[ 0 ]);
					break;
				case 3:
					rvalue = MatchSegmentSequence(((Compound)state[ 0 ]).cdr, (Compound)state[ 1 ], (Frame)state[ 2 ], (Environment)state[ 3 ], (Globals)state[ 4 ]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)(Forzable)arg.getHead());
					rvalue = ConstructSubstitution(InternalFunction.addjoinresult, (Globals)state[ 0 ]);
					break;
				case 1:
					rvalue = BindSingleVariable((Compound)state[ 0 ], (Frame)(Forzable)arg, (Environment)state[ 1 ], (Globals)state[ 2 ]);
					break;
				case 0:
					// A FALSE guard value contributes nothing to the flatmap rather than a FALSE
					// result.
					if( arg != Globals.FALSE )
					{
						rvalue = (Flowable)state[ 0 ];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			
			return rvalue;
		}
		
		/// <summary>
		/// Selects which matcher and body apply() runs, and is carried over to copies by getcopy.
		/// </summary>
		public int closureid = 0;
		public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Without Symbols.m67636 as exp, only the first match (getHead) is used. With it, every
		/// match is flatmapped through label 4 (case 2) or label 2 (case 0). When no matcher
		/// matches, the result is the empty stream for Symbols.m67636, exp itself for any other
		/// symbol, and otherwise an OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		            Flowable rvalue = null;
		            Flowable result = null;
		            switch (closureid)
		            {
		                case 3:
		                    result = BindSoleEntry(args, env, globals);
		                    if (result != KStream.theEmptyStream)
		                    {
		                        // Only the head frame is adjoined; the body ignores the bindings,
		                        // since the frame is empty.
		                        rvalue = ApplyDoubledSymbol(env.adjoin((Frame)(Forzable)result.getHead()), globals);
		                    }
		                    break;
		                case 2:
		                    result = MatchFirstElement(args, env, globals);
		                    if (result != KStream.theEmptyStream)
		                    {
		                        if (exp != Symbols.m67636)
		                        {
		                            rvalue = ReturnTrue(env.adjoin((Frame)(Forzable)result.getHead()), globals);
		                        }
		                        else
		                        {
			// instantiate plus
		                            Flowable rvaluestar = result;
		                            PatternMatchClosure fthis = this;
		                            int label = 4;
		                            object[] states = new object[] { globals };
		                            rvalue = rvaluestar.flatmap(new GenericInternalFunction(fthis, label, states));
		                        }
		                    }
		                    break;
		                case 1:
		                    result = BindSoleItem(args, env, globals);
		                    if (result != KStream.theEmptyStream)
		                    {
		                        rvalue = ReturnFalse(env.adjoin((Frame)(Forzable)result.getHead()), globals);
		                    }
		                    break;
		                case 0:
		                    result = MatchOrderedPattern(args, env, globals);
		                    if (result != KStream.theEmptyStream)
		                    {
		                        if (exp != Symbols.m67636)
		                        {
		                            rvalue = ConstructSubstitution(env.adjoin((Frame)(Forzable)result.getHead()), globals);
		                        }
		                        else
		                        {
			// instantiate plus
		                            Flowable rvaluestar = result;
		                            PatternMatchClosure fthis = this;
		                            int label = 2;
		                            object[] states = new object[] { globals };
		                            rvalue = rvaluestar.flatmap(new GenericInternalFunction(fthis, label, states));
		                        }
		                    }
		                    break;
		                default:
		                    break;
		            }
		
		            if (result == KStream.theEmptyStream)
		            {
		                if (exp == Symbols.m67636)
		                    rvalue = KStream.theEmptyStream;
		                else if (exp is SymbolAtom) /* Not really the lookup since this is an atom*/
		                    rvalue = exp;
		                else
		                    throw new OutOfTheLanguageException(exp);
		            }
		            return rvalue;
			
		}
		
		/// <summary>
		/// The copy keeps closureid but takes the new environment; globals is passed as null, which
		/// the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure(this.closureid, env, null);
		}
		
	}
}
