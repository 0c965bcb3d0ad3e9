/*
 * Implements four argument-pattern rules for an operator closure, selected by closureid, that
 * check a two-element argument list for an AmpByte, AmpInteger or AmpBoolean form in the first or
 * second position. apply() runs the chosen Solve method to get a stream of Frames, then either
 * calls the matching Apply method on the first solution or flatmaps over every solution. Delayed
 * work (checking the rest of the list, trying the boolean alternative, applying per solution) is
 * packed into GenericInternalFunction or GenericPromise objects with an integer label. Each label
 * leads back into call(), which must unpack a state array laid out exactly as it was built.
 */
using System;

namespace Zenletia.VBUpgrade.Closures20
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    [Serializable]
    public class AmpOperatorTypeRules : ClosureAtom 
    {
		/// <summary>
		/// Selects the rule: 0 integer-or-boolean first, 1 integer-or-boolean second, 2 byte first,
		/// 3 byte second; apply() does nothing for other values.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null.
		/// </summary>
		public AmpOperatorTypeRules(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// exp picks the mode: UpgradeSymbols.Callxoperator asks for a stream of results over all
		/// solutions, while anything else asks for a single result and is itself the fallback when
		/// no pattern matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable erreturn = null;
			object[] ministate = null;
			Flowable trysolutionresult = null;
			
			
			// Any closureid outside 0 to 3 leaves trysolutionresult and erreturn null, so neither
			// branch below runs and apply returns null.
			switch (closureid)
			{
				
			case 3: 
				
				{
					trysolutionresult = SolveByteSecond(args, env, globals);
					if (trysolutionresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							// Only the first solution frame is used here; the frame is adjoined to
							// the closure's own env before the AmpByte lookup.
							erreturn = ApplyByteSecond(env.adjoin((Frame) trysolutionresult.getHead()), globals);
						}
						else
						{
							Flowable i0 = trysolutionresult;
							ministate = new object[]{globals};
							DelayedCallInterface c0 = this;
							int i2 = 7;
							InternalFunction i1 = new GenericInternalFunction(c0, i2, ministate);
							// Label 7 makes call() adjoin each solution frame and run
							// ApplyByteSecond on it, with globals carried in ministate[0].
							erreturn = i0.flatmap(i1);
						}
					}
					break;
				}
				
			case 2: 
				
				{
					trysolutionresult = SolveByteFirst(args, env, globals);
					if (trysolutionresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							erreturn = ApplyByteFirst(env.adjoin((Frame) trysolutionresult.getHead()), globals);
						}
						else
						{
							Flowable i0 = trysolutionresult;
							ministate = new object[]{globals};
							DelayedCallInterface c0 = this;
							int i2 = 6;
							InternalFunction i1 = new GenericInternalFunction(c0, i2, ministate);
							// Label 6 routes each solution to ApplyByteFirst through call().
							erreturn = i0.flatmap(i1);
						}
					}
					break;
				}
				
			case 1: 
				
				{
					trysolutionresult = SolveIntegerSecond(args, env, globals);
					if (trysolutionresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							erreturn = ApplyIntegerSecond(env.adjoin((Frame) trysolutionresult.getHead()), globals);
						}
						else
						{
							Flowable i0 = trysolutionresult;
							ministate = new object[]{globals};
							DelayedCallInterface c0 = this;
							int i2 = 4;
							InternalFunction i1 = new GenericInternalFunction(c0, i2, ministate);
							// Label 4 routes each solution to ApplyIntegerSecond through call().
							erreturn = i0.flatmap(i1);
						}
					}
					break;
				}
				
			case 0: 
				
				{
					trysolutionresult = SolveIntegerFirst(args, env, globals);
					if (trysolutionresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							erreturn = ApplyIntegerFirst(env.adjoin((Frame) trysolutionresult.getHead()), globals);
						}
						else
						{
							Flowable i0 = trysolutionresult;
							ministate = new object[]{globals};
							DelayedCallInterface c0 = this;
							int i2 = 2;
							InternalFunction i1 = new GenericInternalFunction(c0, i2, ministate);
							// Label 2 routes each solution to ApplyIntegerFirst through call().
							erreturn = i0.flatmap(i1);
						}
					}
					break;
				}
				
			}
			// Comparison is by reference, so only the shared KStream.theEmptyStream counts as "no
			// match".
			if (trysolutionresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					erreturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// With no match and no Callxoperator, a symbol is returned unchanged as the
					// value; any other expression is rejected with OutOfTheLanguageException.
					if (exp is SymbolAtom)
					{
						erreturn = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return erreturn;
		}
		
		/// <summary>
		/// Continuation dispatcher for the labels built in this class; state must have the layout
		/// its builder used: labels 0 and 3 expect {Sexp, Frame, Environment, Globals}, labels 1
		/// and 5 expect {Compound rest, Environment, Globals}, labels 2, 4, 6 and 7 expect
		/// {Globals}.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable erreturn = null;
			
			
			switch (label)
			{
				
			case 7: 
				
				{
					// The extended environment goes through the static
					// InternalFunction.addjoinresult, so it is shared by every closure and
					// overwritten by the next adjoin.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					erreturn = ApplyByteSecond(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
			case 6: 
				
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					erreturn = ApplyByteFirst(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
			case 5: 
				
				{
					// Here arg is the Frame produced by CheckByteFirst, not a stream, so it is
					// passed straight on.
					erreturn = CheckByteFirstRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
			case 4: 
				
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					erreturn = ApplyIntegerSecond(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
			case 3: 
				
				{
					// Forced from the promise built in MatchIntegerOrBooleanSecond to try the
					// AmpBoolean form.
					erreturn = ResumeBooleanSecond((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
				
			case 2: 
				
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					erreturn = ApplyIntegerFirst(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
			case 1: 
				
				{
					erreturn = CheckIntegerFirstRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
			case 0: 
				
				{
					erreturn = ResumeBooleanFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
				
			}
			return erreturn;
		}
		
		/// <summary>
		/// The copy keeps the rule selector but binds to env1.
		/// </summary>
		public override ClosureAtom getcopy(Environment env1)
		{
    		return new AmpOperatorTypeRules(closureid, env1, null);	
		}

		/// <summary>
		/// Rule 3: succeeds only when args has exactly two elements and the second is a bare
		/// (AmpByte) form; the first element is skipped without any check.
		/// </summary>
		public Flowable SolveByteSecond(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// True exactly when the remaining list has one element; for example, args (a
			// (AmpByte)) leaves ((AmpByte)), whose cdr is nil, so the check proceeds, while (a b
			// c) leaves a two-element list and fails.
			if (! (exp == Compound.nil ? true : ! (((Compound) exp.cdr) == Compound.nil)))
			{
				return CheckByteSecond((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckByteSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// A non-null result is treated as a compound headed by the functor, and its cdr is
			// taken as that form's argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpByte)) != null)
			{
				return CheckByteSecondArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckByteSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// The form must carry no arguments: (AmpByte) matches and yields the empty starting
			// frame, while (AmpByte x) gives the empty stream.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls whatever closure is bound to AmpByte in the adjoined environment, with an empty
		/// argument list and a null expression.
		/// </summary>
		public Flowable ApplyByteSecond(Environment env, Globals globals)
		{

			return env.lookupVariable(UpgradeSymbols.AmpByte).apply((Compound) Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Rule 2: the first element must be a bare (AmpByte) form, then label 5 checks that
		/// exactly one element follows it.
		/// </summary>
		public Flowable SolveByteFirst(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				Flowable i0 = CheckByteFirst((Sexp) exp.car, cframe, env, globals);
				object[] i1 = new object[]{((Compound) exp.cdr), env, globals};
				DelayedCallInterface i2 = this;
				int i4 = 5;
				InternalFunction i3 = new GenericInternalFunction(i2, i4, i1);
				return i0.flatmap(i3);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckByteFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// exp here is the tail after the first argument, so this requires a total argument
			// count of exactly two.
			if (! (exp == Compound.nil ? true : ! (((Compound) exp.cdr) == Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckByteFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpByte)) != null)
			{
				return CheckByteFirstArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckByteFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyByteFirst(Environment env, Globals globals)
		{

			return env.lookupVariable(UpgradeSymbols.AmpByte).apply((Compound) Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Rule 1: exactly two arguments, with the second being a bare (AmpInteger) or (AmpBoolean)
		/// form.
		/// </summary>
		public Flowable SolveIntegerSecond(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (! (exp == Compound.nil ? true : ! (((Compound) exp.cdr) == Compound.nil)))
			{
				return MatchIntegerOrBooleanSecond((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Integer matches are computed now; the boolean check is deferred behind a label-3 promise
		/// and merged in by interleave, so both alternatives can contribute solutions.
		/// </summary>
		public Flowable MatchIntegerOrBooleanSecond(Sexp exp, Frame cframe, Environment env, Globals globals)

		{
			Frame next = cframe;
			Flowable v = null;
			v = CheckIntegerSecond(exp, cframe, env, globals);
			Flowable i0 = v;
			// next is the same empty frame, stored so the deferred boolean check starts from
			// identical bindings.
			object[] i1 = new object[]{exp, next, env, globals};
			DelayedCallInterface i2 = this;
			int i4 = 3;
			Forzable i3 = new GenericPromise(i2, i4, i1);
			return i0.interleave(i3);
		}
		
		public Flowable ResumeBooleanSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			return CheckBooleanSecond(exp, cframe, env, globals);
		}
		
		public Flowable CheckBooleanSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpBoolean)) != null)
			{
				return CheckBooleanSecondArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckBooleanSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Like the byte checks, this accepts only the argument-free (AmpInteger) form.
		/// </summary>
		public Flowable CheckIntegerSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpInteger)) != null)
			{
				return CheckIntegerSecondArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckIntegerSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Identical to ApplyIntegerFirst; both rules end in the zero-argument AmpInteger closure.
		/// </summary>
		public Flowable ApplyIntegerSecond(Environment env, Globals globals)
		{

			return env.lookupVariable(UpgradeSymbols.AmpInteger).apply((Compound) Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Rule 0: for example, args ((AmpInteger) y) matches the integer branch and then label 1
		/// accepts the one-element tail (y); ((AmpBoolean) y) matches through the deferred boolean
		/// branch instead.
		/// </summary>
		public Flowable SolveIntegerFirst(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				// The tail (exp.cdr) is captured now and checked per solution frame in
				// CheckIntegerFirstRest.
				Flowable i0 = MatchIntegerOrBooleanFirst((Sexp) exp.car, cframe, env, globals);
				object[] i1 = new object[]{((Compound) exp.cdr), env, globals};
				DelayedCallInterface i2 = this;
				int i4 = 1;
				InternalFunction i3 = new GenericInternalFunction(i2, i4, i1);
				return i0.flatmap(i3);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckIntegerFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (! (exp == Compound.nil ? true : ! (((Compound) exp.cdr) == Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 defers the AmpBoolean alternative for the first argument to ResumeBooleanFirst.
		/// </summary>
		public Flowable MatchIntegerOrBooleanFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			Frame next = cframe;
			Flowable v = null;
			v = CheckIntegerFirst(exp, cframe, env, globals);
			Flowable i0 = v;
			object[] i1 = new object[]{exp, next, env, globals};
			DelayedCallInterface i2 = this;
			int i4 = 0;
			Forzable i3 = new GenericPromise(i2, i4, i1);
			return i0.interleave(i3);
		}
		
		public Flowable ResumeBooleanFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			return CheckBooleanFirst(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only the argument-free (AmpBoolean) form matches; it adds no bindings to the frame.
		/// </summary>
		public Flowable CheckBooleanFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpBoolean)) != null)
			{
				return CheckBooleanFirstArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckBooleanFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A first argument that is neither form yields the empty stream here and from the boolean
		/// branch, so SolveIntegerFirst finds no solution.
		/// </summary>
		public Flowable CheckIntegerFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpInteger)) != null)
			{
				return CheckIntegerFirstArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckIntegerFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result comes from the closure bound to AmpInteger, called with no arguments.
		/// </summary>
		public Flowable ApplyIntegerFirst(Environment env, Globals globals)
		{

			return env.lookupVariable(UpgradeSymbols.AmpInteger).apply((Compound) Compound.nil, (Flowable) null, globals);
		}

	}

}
