/*
 * Implements a closure whose closureid picks one of four argument patterns. Each pattern is
 * matched into a stream of binding frames, and the result is then evaluated in the closure's
 * environment extended with a matched frame. A matcher step either returns a frame, meaning
 * success, or KStream.theEmptyStream, meaning no match. Steps are chained through
 * GenericInternalFunction with flatmap and GenericPromise with interleave; each carries an integer
 * label and a state array, and call switches on that label to resume the right step. For ids 1 to
 * 3, apply evaluates only the first frame unless exp is UpgradeSymbols.Callxoperator, in which
 * case it evaluates every frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures20
{
	[Serializable]
	public class InterleavedClosure:ClosureAtom
	{
		
		/// <summary>
		/// Selects the pattern apply tries. Only 0 to 3 have a case; any other value leaves pres
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not used here, which is why getcopy can pass null.
		/// </summary>
		public InterleavedClosure(int cid, Environment env, Globals globals):base(env)
		{
			
			this.closureid = cid;
		}
		
		/// <summary>
		/// With a match and an ordinary exp, only pres.getHead() is adjoined and evaluated. With
		/// Callxoperator, each frame goes through flatmap to call with labels 8, 5 or 2, which
		/// evaluate like the direct branch but per frame.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable result = null;
			
			Flowable pres = null;
			
			switch (this.closureid)
			{
				
				case 3:  {
					// Example for id 3: with args (a b F c d), where F is an AmpFunType form
					// holding a type T and an empty segment, the frame binds S1 to (a b), TheType
					// to T and S2 to (c d).
					pres = MatchFunTypeArgs(args, env, globals);
					if (!(pres == KStream.theEmptyStream))
					{
						if (!(exp == UpgradeSymbols.Callxoperator))
						{
							result = EvalHighestAdditiveType(env.adjoin((Frame) pres.getHead()), globals);
						}
						else
						{
							result = pres.flatmap(new GenericInternalFunction(this, 8, new Object[]{globals}));
						}
					}
					break;
				}
				
				case 2:  {
					pres = MatchFloatCurrencyArgs(args, env, globals);
					if (!(pres == KStream.theEmptyStream))
					{
						if (!(exp == UpgradeSymbols.Callxoperator))
						{
							result = EvalCurrencyResult2(env.adjoin((Frame) pres.getHead()), globals);
						}
						else
						{
							result = pres.flatmap(new GenericInternalFunction(this, 5, new Object[]{globals}));
						}
					}
					break;
				}
				
				case 1:  {
					pres = MatchCurrencyFloatArgs(args, env, globals);
					if (!(pres == KStream.theEmptyStream))
					{
						if (!(exp == UpgradeSymbols.Callxoperator))
						{
							result = EvalCurrencyResult(env.adjoin((Frame) pres.getHead()), globals);
						}
						else
						{
							result = pres.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));
						}
					}
					break;
				}
				
				// Id 0 has no Callxoperator branch; even with that exp it evaluates the first
				// frame only.
				case 0:  {
					pres = MatchTypePairArgs(args, env, globals);
					if (!(pres == KStream.theEmptyStream))
					{
						result = EvalHighestNumericType(env.adjoin((Frame) pres.getHead()), globals);
					}
					break;
				}
				
			}
			// No match: Callxoperator gets an empty stream so the caller can keep combining
			// streams, a symbol exp is handed back unchanged, and anything else raises
			// OutOfTheLanguageException.
			if (pres == KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the pattern id but binds it to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			
			return new InterleavedClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Resumes a deferred step. Each label's state array must hold exactly the types cast here,
		/// in this order, as packed by the code that created the function or promise. Labels 2, 5
		/// and 8 adjoin the head of arg and store the extended environment in the static
		/// InternalFunction.addjoinresult before evaluating. Labels 1, 4 and 6 receive arg itself
		/// as the frame.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			
			Flowable res = null;
			
			switch (label)
			{
				
				case 8:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return EvalHighestAdditiveType(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				
				case 7:  {
					// Restarts the segment search one element further on. It uses the frame saved
					// before S1 was bound, so the later match gets its own S1 binding.
					return MatchFunTypeSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				}
				
				case 6:  {
					return MatchRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				
				case 5:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return EvalCurrencyResult2(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				
				case 4:  {
					return MatchCurrencyTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				
				case 3:  {
					return MatchDoubleOperandDelayed2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				}
				
				case 2:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return EvalCurrencyResult(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				
				case 1:  {
					return MatchFloatTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				
				case 0:  {
					return MatchDoubleOperandDelayed((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				}
				
			}
			// An unknown label yields null.
			return res;
		}
		#region like function
		
		public Flowable  MatchFunTypeArgs(Compound exp, Environment env, Globals globals)
		{
			
			// Matching starts from the empty frame PairFrame.nil.
			Frame framecopy = PairFrame.nil;
			return MatchFunTypeSegment(exp, exp, framecopy, env, globals);
		}
		
		public Flowable  MatchFunTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			Frame startFrame = cframe;
			
			Flowable found = null;
			
			// S1 covers the list from iseg up to the current position, so it starts empty. Because
			// setEnd mutates this same object already bound in cframe, the binding grows by one
			// element on each pass without a new frame.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, segment));
			while (!(exp == Compound.nil))
			{
				found = MatchFunTypeAtHead(exp, cframe, env, globals);
				if (!(found == KStream.theEmptyStream))
				{
					// Returns on the first position that matches. Matches at later positions stay
					// in the promise and are only produced when the interleaved stream reaches
					// them.
					return found.interleave(new GenericPromise(this, 7, new Object[]{exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// At this point exp is nil, so this always yields the empty stream.
			return MatchFunTypeAtHead(exp, cframe, env, globals);
		}
		
		public Flowable  MatchFunTypeAtHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil))
			{
				// After the head element matches, the remaining elements go to label 6, which
				// binds them to S2.
				return MatchFunType(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable  BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// Binds S2 to everything from exp to the end of the list, so the remainder always
			// matches, even when empty.
			return cframe.addBinding(new Binding(UpgradeSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable  MatchFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType))!= null)
			{
				return MatchFunTypeParts(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFunTypeParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Requires exactly two parts: the type, bound to TheType, and a second part that must
			// be an empty SegmentAtom.
			if (!(exp.Length() != 2))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheType, exp.car));
				exp = exp.cdr;
				if (!(exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty()))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  EvalHighestAdditiveType(Environment env, Globals globals)
		{
			
			// Calls HighestAdditiveOperationType with S1, then TheType, then S2, joined by
			// crossAppend and crossCons. With the example above, the argument is (a b T c d).
			return env.lookupVariable(UpgradeSymbols.HighestAdditiveOperationType).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.TheType).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		public Flowable  MatchFloatCurrencyArgs(Compound exp, Environment env, Globals globals)
		{
			
			Frame framecopy = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				// Id 2 pattern: a float operand first; label 4 then needs exactly one further
				// element, which must be an AmpCurrency form with no arguments.
				return MatchFloatOperand2(exp.car, framecopy, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchCurrencyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Succeeds only when exactly one element is left: nil fails, and so does a list with a
			// second element.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchCurrencyOperand2(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchCurrencyOperand2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency))!= null)
			{
				return MatchCurrencyArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchCurrencyArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFloatOperand2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A float is either an AmpSingle or an AmpDouble form, both with no arguments. The
			// single match comes first, and the double test waits in promise label 3 until
			// interleave asks for it.
			return MatchSingleOperand2(exp, cframe, env, globals).interleave(new GenericPromise(this, 3, new Object[]{exp, cframe, env, globals}));
		}
		
		public Flowable  MatchDoubleOperandDelayed2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchDoubleOperand2(exp, cframe, env, globals);
		}
		
		public Flowable  MatchDoubleOperand2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble))!= null)
			{
				return MatchDoubleArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchDoubleArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchSingleOperand2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle))!= null)
			{
				return MatchSingleArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchSingleArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  EvalCurrencyResult2(Environment env, Globals globals)
		{
			
			// The result does not use any matched binding; it applies whatever AmpCurrency is
			// bound to in env to an empty argument list.
			return env.lookupVariable(UpgradeSymbols.AmpCurrency).apply(Compound.nil, null, globals);
		}
		
		public Flowable  MatchCurrencyFloatArgs(Compound exp, Environment env, Globals globals)
		{
			
			Frame framecopy = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				// Id 1 pattern, the reverse of id 2: an AmpCurrency form first, then exactly one
				// float operand through label 1.
				return MatchCurrencyOperand(exp.car, framecopy, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFloatTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchFloatOperand(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchFloatOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The same single-then-double order as the id 2 float matcher, with the double test
			// deferred through label 0.
			return MatchSingleOperand(exp, cframe, env, globals).interleave(new GenericPromise(this, 0, new Object[]{exp, cframe, env, globals}));
		}
		
		public Flowable  MatchDoubleOperandDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchDoubleOperand(exp, cframe, env, globals);
		}
		
		public Flowable  MatchDoubleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble))!= null)
			{
				return MatchDoubleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchDoubleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchSingleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle))!= null)
			{
				return MatchSingleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchSingleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchCurrencyOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency))!= null)
			{
				return MatchCurrencyArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  MatchCurrencyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  EvalCurrencyResult(Environment env, Globals globals)
		{
			
			return env.lookupVariable(UpgradeSymbols.AmpCurrency).apply(Compound.nil, null, globals);
		}
		
		public Flowable  MatchTypePairArgs(Compound exp, Environment env, Globals globals)
		{
			
			Frame framecopy = PairFrame.nil;
			// Id 0 accepts exactly two arguments of any form, binding them to Type1 and Type2. For
			// example, (x y) binds x and y, while three arguments give the empty stream.
			if ((exp.Length() == 2))
			{
				framecopy = framecopy.addBinding(new Binding(UpgradeSymbols.Type1, exp.car));
				exp = exp.cdr;
				framecopy = framecopy.addBinding(new Binding(UpgradeSymbols.Type2, exp.car));
				return framecopy;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  EvalHighestNumericType(Environment env, Globals globals)
		{
			
			// Calls HighestNumericType2 with the two bound values as a two-element list, built by
			// crossCons.
			return env.lookupVariable(UpgradeSymbols.HighestNumericType2).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil)), null, globals);
		}
		#endregion
	}
}
