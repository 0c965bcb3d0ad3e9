/*
 * Implements six small closures whose behaviour is chosen by the id passed to the constructor.
 * Each body in `apply` first matches the argument list against a fixed shape, producing a frame of
 * bindings or the empty stream. On a match, the body runs in the closure's environment extended
 * with that frame. Ids 1, 2, 3 and 4 chain together: 1 maps closure 2 over a segment, 2 runs
 * closure 3 under TryCatch, and 4 is the handler. A failed match falls back on the `exp` argument.
 */
namespace Zenletia.VBUpgrade.Closures20
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	
	[Serializable]
	public class EvalClosure2 : ClosureAtom
	{
		/// <summary>
		/// Matches only a three-element list and binds its first element to Param; the other two
		/// elements are not bound. Any other length gives the empty stream, which `apply` treats as
		/// no match.
		/// </summary>
		public Flowable BindFirstOfThree(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.Param, ((Flowable) exp.car)));
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable LookupFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.Param);
		}


		public Flowable ExtractHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			// The test is true only for exactly one element: a non-nil list whose cdr is nil. For
			// example, (a) matches, while () and (a b) give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return BindSegment(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable BindSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom matches, so a one-element list whose element is not a segment
			// still falls back in `apply`.
			if (exp is SegmentAtom)
			{
				return BindSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable BindSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}


		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The `iseg` parameter is not read. The segment value is rewrapped in a fresh
			// SegmentAtom with nil as its second part and bound to Items.
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Items, ((Flowable) new SegmentAtom(exp, Compound.nil))));
		}


		public Flowable ApplyPrimitive(Environment env, Globals globals)
		{
			// Applies MapSegment to two arguments: a new closure with id 2, which handles each
			// item, and the bound Items segment. `exp` is passed as null.
			return env.lookupVariable(UpgradeSymbols.MapSegment).apply(new EvalClosure2(2, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.Items).crossCons((Flowable) Compound.nil)), ((Flowable) null), globals);
		}


		public Flowable BindHeadOnly(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.Item, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable ApplyPair(Environment env, Globals globals)
		{
			// Applies TryCatch to closure 3, which runs with no arguments, and closure 4, which
			// receives two values.
			return env.lookupVariable(UpgradeSymbols.TryCatch).apply(new EvalClosure2(3, env, globals).crossCons((((Flowable) new EvalClosure2(4, env, globals).crossCons((Flowable) Compound.nil)))), ((Flowable) null), globals);
		}


		public Flowable BindPairOfTwo(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			// Exactly two arguments are required; they are bound in order, the message first and
			// then the stack trace.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.ExceptionMessage, ((Flowable) exp.car)));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(UpgradeSymbols.StackTrace, ((Flowable) exp.car)));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}


		public Flowable ApplyEmptyArgs(Environment env, Globals globals)
		{
			// The one-element argument list holding FALSE is built on first use, stored in
			// VbNameTable.CompoundSlot28, and reused on later calls.
			return MUtils.the_sexecuting(UpgradeSymbols.SetIsRefParam, env.lookupVariable(UpgradeSymbols.Item)).apply((((VbNameTable.CompoundSlot28 != null) ? VbNameTable.CompoundSlot28 : VbNameTable.CompoundSlot28 = new Compound(((Sexp) Globals.FALSE), ((Compound) Compound.nil)))), ((Flowable) null), globals);
		}


		public Flowable BindSingle(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.X, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable LookupSingle(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.X);
		}

		/// <summary>
		/// Selects the body in `apply`; `getcopy` carries it over unchanged.
		/// </summary>
		public int closureid = 0;

		public EvalClosure2(int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}


		/// <summary>
		/// Reached through the GenericInternalFunction built in `apply` case 1, with label 0 and
		/// state {globals}. The head of `arg` must be a frame. The adjoined environment passes
		/// through the static InternalFunction.addjoinresult before use. Any other label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 0: 
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = ApplyPrimitive(InternalFunction.addjoinresult, ((Globals) state[0]));
				}
				break;
			}
			return res;
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null, done = null;
			// Each case calls its binder; a result other than the empty stream is a match, and
			// `done.getHead()` supplies the frame to adjoin.
			switch (closureid)
			{
				case 4:  
				{
					done = BindPairOfTwo(args, env, globals);
					if (done != KStream.theEmptyStream)
					{
						res = ReturnNil(env.adjoin((Frame) done.getHead()), globals);
					}
				}
				break;

				case 3:  
				{
					// Closure 3 matches only an empty argument list, and its body then runs in an
					// environment extended by an empty frame.
					if (args == Compound.nil)
					{
						done = PairFrame.nil;
						res = ApplyEmptyArgs(env.adjoin((Frame) done.getHead()), globals);
					}
					else
					{
						done = KStream.theEmptyStream;
					}
				}
				break;
						
				case 2:  
				{
					done = BindHeadOnly(args, env, globals);
					if (done != KStream.theEmptyStream)
					{
						res = ApplyPair(env.adjoin((Frame) done.getHead()), globals);
					}
				}
				break;

				case 5:  
				{
					done = BindFirstOfThree(args, env, globals);
					if (done != KStream.theEmptyStream)
					{
						res = LookupFirst(env.adjoin((Frame) done.getHead()), globals);
					}
				}
				break;

				case 1:  
				{
					done = ExtractHead(args, env, globals);
					if (done != KStream.theEmptyStream)
					{
						// For Callxoperator, the frame stream is flatmapped through `call` label 0
						// instead of running the body once.
						if (exp != UpgradeSymbols.Callxoperator)
						{
							res = ApplyPrimitive(env.adjoin((Frame) done.getHead()), globals);
						}
						else
						{
							res = ((Flowable) done.flatmap(((InternalFunction) new GenericInternalFunction(this, 0, new System.Object[]{globals}))));
						}
					}
				}
				break;

				case 0:  
				{
					done = BindSingle(args, env, globals);
					if (done != KStream.theEmptyStream)
					{
						res = LookupSingle(env.adjoin((Frame) done.getHead()), globals);
					}
				}
				break;

			} //end switch
			// On no match, Callxoperator receives the empty stream, a symbol `exp` is returned as
			// itself, and any other `exp` throws. An id outside 0–5 leaves `done` null and returns
			// null.
			if (done == KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}


		public override ClosureAtom getcopy(Environment env)
		{
			// `globals` is passed as null; the constructor does not keep it.
			return new EvalClosure2(closureid, env, null);
		}

	}
}
