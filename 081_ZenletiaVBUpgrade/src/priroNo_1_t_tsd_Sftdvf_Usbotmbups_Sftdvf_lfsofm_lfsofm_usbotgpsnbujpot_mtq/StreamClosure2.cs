/*
 * Rewrites argument lists that fit one of four patterns, with closureid choosing the pattern, into
 * new calls. apply runs the chosen matcher, which yields frames binding pattern variables. A frame
 * is adjoined onto the closure's environment, and a Run...Chain method looks those variables up to
 * build the replacement call. Scans that can match at several positions defer the remaining
 * positions in a GenericPromise. call then resumes such a scan, or continues a partial match, by
 * the integer label given when the callback was built.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_usbotgpsnbujpot_mtq
{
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
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// The environment passed to the base constructor is the one that each successful frame is
	/// adjoined onto.
	/// </summary>
	[System.Serializable()]
	public class StreamClosure2:ClosureAtom
	{
		/// <summary>
		/// globals is accepted but not stored, so getcopy can pass null.
		/// </summary>
		public StreamClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// With exp equal to CallXOperatorSymbol, every matching frame is rewritten and the results
		/// are flattened into one stream. With any other exp, only the head frame is used, giving a
		/// single rewrite.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable first_result = null;
			switch(closureid)
			{
				// Rule 3 needs a Nop form with no arguments followed directly by a LineRem form.
				// Label 7 runs RunProcedureChain for each frame.
				case 3:
					first_result = ExpandSequence(args, env, globals);
					if (! (first_result == KStream.theEmptyStream))
					{
						if (! (exp == GeneratorSymbols.CallXOperatorSymbol))
						{
							result = RunProcedureChain(env.adjoin((Frame) first_result.getHead()), globals);
						}
						else
						{
							result = first_result.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					break;
				// Rule 2 needs the list to end in an Exclusive form with no arguments. Label 3
				// runs RunPairChain for each frame.
				case 2:
					first_result = ExpandPairs(args, env, globals);
					if (! (first_result == KStream.theEmptyStream))
					{
						if (! (exp == GeneratorSymbols.CallXOperatorSymbol))
						{
							result = RunPairChain(env.adjoin((Frame) first_result.getHead()), globals);
						}
						else
						{
							result = first_result.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				// Rule 1 has no flatmap branch, so under CallXOperatorSymbol it also returns the
				// single looked-up value.
				case 1:
					first_result = BindHeadOrEmpty(args, env, globals);
					if (! (first_result == KStream.theEmptyStream))
					{
						result = LookupHead(env.adjoin((Frame) first_result.getHead()), globals);
					}
					break;
				// Rule 0 needs an extends value, a Properties form, a database declaration and any
				// rest. Label 1 runs RunHeadTailChain for each frame.
				case 0:
					first_result = BindHeadPair(args, env, globals);
					if (! (first_result == KStream.theEmptyStream))
					{
						if (! (exp == GeneratorSymbols.CallXOperatorSymbol))
						{
							result = RunHeadTailChain(env.adjoin((Frame) first_result.getHead()), globals);
						}
						else
						{
							result = first_result.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
			}
			// If nothing matched, CallXOperatorSymbol gets an empty stream, a bare symbol is
			// returned as itself, and any other expression raises OutOfTheLanguageException. An
			// unknown closureid leaves first_result null, skips this block and returns null.
			if (first_result == KStream.theEmptyStream)
			{
				if (exp == GeneratorSymbols.CallXOperatorSymbol)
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
		/// Each label equals the number given when a GenericInternalFunction or GenericPromise was
		/// built, and state is that object array in the same order. Labels 7, 3 and 1 run a chain
		/// on one frame. Labels 6 and 2 resume a scan. Labels 5, 4 and 0 extend a partial match
		/// using the frame in arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 7:
					// The adjoined environment is stored in the shared
					// InternalFunction.addjoinresult before the chain reads it; labels 3 and 1 do
					// the same.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunProcedureChain(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6:
					// The scan resumes after state[0], keeping the list start state[1] and the
					// frame state[2] taken before Slot0 was bound, so the next match gets its own
					// segment.
					result = ExpandSequenceFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 5:
					result = ApplyFirstFunctor((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunPairChain(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					result = ExpandPairsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunHeadTailChain(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					result = BindHeadAndRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects the rule that apply uses; only values 0 to 3 have one.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The copy keeps the rule but binds to the new env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure2(closureid, env, null);
		}
		
		/// <summary>
		/// Builds the rule 3 result: Seq applied to Slot0, then Rem applied to Msg, then the
		/// elements of Slot1.
		/// </summary>
		public Flowable RunProcedureChain(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.SeqSymbol).apply(env.lookupVariable(GeneratorSymbols.Slot0Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.RemSymbol).apply(env.lookupVariable(GeneratorSymbols.MsgSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.Slot1Symbol).crossAppend(Compound.nil))), null, globals);
		}
		
		public Flowable ExpandSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandSequenceFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries every split point. Slot0 holds one SegmentAtom from iseg to exp, and setEnd grows
		/// it as exp advances, so it names the elements skipped so far. For (a (Nop) (LineRem m)
		/// b), if a is not a Nop form, the scan moves on. At ((Nop) ...) the frame has Slot0 (a),
		/// Msg (m) and Slot1 (b).
		/// </summary>
		public Flowable ExpandSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame out_cframe = cframe;
			Flowable to_return = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot0Symbol, seg));
			while (exp != Compound.nil)
			{
				if (! ((to_return = EvaluateFirst(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					// The frames of this match come first, interleaved with label 6 for later
					// positions. The promise gets out_cframe, because cframe already holds this
					// seg, which must not be changed again.
					return to_return.interleave(new GenericPromise(this, 6, new object[]{exp, iseg, out_cframe, env, globals}));
				}
				else
				{
					// No match here, so step one element on and widen the prefix to cover it.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// exp is nil here, so this gives the empty stream.
			return EvaluateFirst(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element must pass CheckFunctorOfFirst; label 5 then matches the elements after
		/// it.
		/// </summary>
		public Flowable EvaluateFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil))
			{
				return CheckFunctorOfFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The next element must be a LineRem form whose arguments become Msg; label 4 then binds
		/// what follows to Slot1.
		/// </summary>
		public Flowable ApplyFirstFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil))
			{
				return CheckFunctorThenCdr(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot1 to the whole tail from exp; iseg is not read. The frame is returned as the
		/// match.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot1Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// A non-null result from WfeHelper.wfeFunctorCheckExpression counts as a match, and the
		/// cdr of that result is taken as the form's arguments.
		/// </summary>
		public Flowable CheckFunctorThenCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.LineRemSymbol)) != null)
			{
				return BindSegmentOfCdr(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentOfCdr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCdrSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindCdrSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.MsgSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable CheckFunctorOfFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.NopSymbol)) != null)
			{
				return FinishFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Nop form must have nothing after its functor.
		/// </summary>
		public Flowable FinishFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandPairs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandPairsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as ExpandSequenceFrom, but tested with EvaluateSingle and resumed by label 2.
		/// For (a b (Exclusive)), the first two positions fail because more than one element
		/// remains; at ((Exclusive)) the frame has Slot0 (a b).
		/// </summary>
		public Flowable ExpandPairsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame out_cframe = cframe;
			Flowable to_return = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot0Symbol, seg));
			while (exp != Compound.nil)
			{
				if (! ((to_return = EvaluateSingle(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return to_return.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, out_cframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			return EvaluateSingle(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches only when exactly one element remains; nil or a longer list gives the empty
		/// stream.
		/// </summary>
		public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return CheckSingleFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.ExclusiveSymbol)) != null)
			{
				return FinishSingleFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the rule 2 result: SqlConnect applied to Slot0 followed by the value of
		/// ExclusiveConnection called with no arguments.
		/// </summary>
		public Flowable RunPairChain(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.SqlConnectSymbol).apply(env.lookupVariable(GeneratorSymbols.Slot0Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.ExclusiveConnectionSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds X only for a one-element list; an empty or longer list gives the empty stream.
		/// </summary>
		public Flowable BindHeadOrEmpty(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable LookupHead(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.XSymbol);
		}
		
		/// <summary>
		/// Binds the first argument to Extends. The second must be a Properties form whose
		/// arguments become Slot0, and label 0 then checks the third.
		/// </summary>
		public Flowable BindHeadPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool rbool = false;
			
			rbool = (exp == Compound.nil);
			if (! rbool)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.ExtendsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			rbool = (exp == Compound.nil);
			if (! rbool)
			{
				return CheckFunctorOfRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The element must pass AMHelper.isType for DatabaseDeclarationSymbol and is bound to
		/// Database; everything after it becomes Slot1. Too few elements or a failed type test give
		/// the empty stream.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool rbool = false;
			
			rbool = (exp == Compound.nil);
			if (! rbool)
			{
				rbool = ! AMHelper.isType(GeneratorSymbols.DatabaseDeclarationSymbol, exp.car, env, globals);
				if (! rbool)
				{
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DatabaseSymbol, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot1Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable CheckFunctorOfRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.PropertiesSymbol)) != null)
			{
				return BindRestOf(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRestOf(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegmentOf(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegmentOf(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot0Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Builds the rule 0 result: Form applied to Properties called on Slot0 with Database
		/// added, followed by the elements of Slot1.
		/// </summary>
		public Flowable RunHeadTailChain(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.FormSymbol).apply(env.lookupVariable(GeneratorSymbols.PropertiesSymbol).apply(env.lookupVariable(GeneratorSymbols.Slot0Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.DatabaseSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.Slot1Symbol).crossAppend(Compound.nil)), null, globals);
		}
	}
}
