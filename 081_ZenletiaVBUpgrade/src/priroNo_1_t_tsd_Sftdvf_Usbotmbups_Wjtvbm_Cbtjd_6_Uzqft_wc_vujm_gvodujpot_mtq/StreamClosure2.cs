/*
 * Implements four pattern-matching closures in one class, chosen by closureid. Each closure
 * matches an argument list, binds variables into a frame, and evaluates a body in the closure's
 * environment extended by that frame. apply runs the MatchArgs method for its id. MatchArgs1 and
 * MatchArgs3 check only the first argument, then flatmap through a GenericInternalFunction back
 * into call, whose labels 1 and 3 bind the remaining arguments. With CallXOperator as exp, apply
 * evaluates every matching frame through call's labels 0, 2 and 4; otherwise it runs the body on
 * the first frame only. Closure 1's body creates a closure 2 over its own environment, so closure
 * 2 can read the Params that closure 1 bound.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	[System.Serializable]
	public class StreamClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches closure 3's arguments in two stages. An empty list fails at once. Otherwise the
		/// first argument must pass MatchFunType3, and each frame it yields goes through label 3 of
		/// call, which binds the remaining arguments as Rest. The state array order {rest, env,
		/// globals} must match the casts in case 3 of call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame, and each successful step returns that frame
			// extended by one binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cursor = MatchFunType3(exp.car, cframe, env, globals);
				return cursor.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds all arguments after the first, whatever they are, so this stage cannot fail. For
		/// args (F a b) Rest holds the segment (a b), and for (F) it holds the empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRest3(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest is bound to a SegmentAtom wrapping the list. The extended frame is returned as
			// the Flowable result that MatchArgs3's flatmap continues with.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunType3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the argument fails the check against
			// FunTypeSymbol, which ends the match with the empty stream. A non-null result is cast
			// to Compound, and its cdr, the elements after the head, is checked next.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null)
				return MatchFunTypeArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two elements are required. For (T v) Type is bound to T and v is only
			// stepped over, while (T) or (T v w) give the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs with the matched frame adjoined. It looks up ToResult and applies it to a list
		/// built by consing the Type value in front of the Rest value appended to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Closure 1 needs a first argument that is a SegmentAtom, whose contents are bound as S.
		/// Each resulting frame continues through label 1 of call, where the remaining arguments
		/// are bound as Params.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cursor = MatchSegment1(exp.car, cframe, env, globals);
				return cursor.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts any remaining arguments, including none, so once the first argument matched this
		/// stage never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindParams1(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a SegmentAtom passes. Any other first argument, even a plain list, ends the
			// match with the empty stream.
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSegmentValue1(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// segmentValue unwraps the segment into a list, and BindSegment1 wraps that list again
			// in a new SegmentAtom bound to S.
			return BindSegment1(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Creates a closure 2 over this body's environment, so its Body2 sees the Params bound
			// here. It applies MapSegment to that closure and S, then applies SegmentFlatten to
			// the single mapped result.
			return env.lookupVariable(Symbols.SegmentFlatten).apply(env.lookupVariable(Symbols.MapSegment).apply((new StreamClosure2(2, env, globals)).crossCons(env.lookupVariable(Symbols.S).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exactly one argument. The negated test fails on an empty list or when a
			// second element exists, so (a) binds X to a, while () and (a b) give the empty
			// stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies ToResult to X consed in front of the Params value. Params is not bound by
			// closure 2's own match; it comes from the environment closure 1 passed when it
			// created this closure.
			return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.X).crossCons(env.lookupVariable(Symbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// tco_constraint serves as a failure flag. It is true first for an empty list, and
			// then when the first argument is not of type VbLiteral; either case returns the empty
			// stream.
			bool tco_constraint = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!tco_constraint)
			{
				tco_constraint = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbLiteral, exp.car, env, globals);
				if (!tco_constraint)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Literal, exp.car));
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// Stepping past the literal means Params holds only what follows it. For example,
				// (L a b) binds Literal to L and Params to the segment (a b).
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindParams0(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the matched literal itself as the closure's result.
			return env.lookupVariable(Symbols.Literal);
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
			case 4:
				// The extended environment is stored in the static field
				// InternalFunction.addjoinresult, shared by every caller, and is read straight
				// back as the body's environment.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = Body3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 3:
				// Here arg itself is cast to Frame, whereas the body labels take arg.getHead().
				result = MatchRest3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 2:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = Body1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 1:
				result = MatchRest1((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 0:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = Body0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects which closure, 0 to 3, apply and getcopy work with.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base class. The globals argument is not kept, which is why
		/// getcopy can pass null.
		/// </summary>
		public StreamClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cursor = null;
			bool tco_constraint;
			switch(closureid)
			{
			// Closure 2 has no CallXOperator branch and always evaluates Body2 on the first frame
			// only.
			case 2:
				cursor = MatchArgs2(args, env, globals);
				tco_constraint = cursor == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!tco_constraint)
				{
					result = Body2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cursor.getHead()), globals);
				}
				break;
			case 3:
				cursor = MatchArgs3(args, env, globals);
				tco_constraint = cursor == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!tco_constraint)
				{
					// Under CallXOperator every matching frame is evaluated through label 4 by
					// flatmap. Otherwise only the head frame's body runs.
					tco_constraint = exp == Symbols.CallXOperator;
					if (!tco_constraint)
					{
						result = Body3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cursor.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = cursor;
						result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
					}
				}
				break;
			case 1:
				cursor = MatchArgs1(args, env, globals);
				tco_constraint = cursor == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!tco_constraint)
				{
					// Same split as closure 3: label 2 runs Body1 for every frame, and the direct
					// path uses only the first.
					tco_constraint = exp == Symbols.CallXOperator;
					if (!tco_constraint)
					{
						result = Body1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cursor.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = cursor;
						result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
					}
				}
				break;
			case 0:
				cursor = MatchArgs0(args, env, globals);
				tco_constraint = cursor == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!tco_constraint)
				{
					// Same split again: label 0 runs Body0 for every frame when exp is
					// CallXOperator.
					tco_constraint = exp == Symbols.CallXOperator;
					if (!tco_constraint)
					{
						result = Body0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cursor.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = cursor;
						result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
					}
				}
				break;
			}
			// Reached only when nothing matched. Under CallXOperator the result is the empty
			// stream. A SymbolAtom exp is returned unchanged. Any other exp, including the null
			// that the bodies pass when they call apply, throws OutOfTheLanguageException.
			tco_constraint = cursor != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!tco_constraint)
			{
				tco_constraint = exp != Symbols.CallXOperator;
				if (!tco_constraint)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					tco_constraint = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!tco_constraint)
					{
						result = exp;
					}
					else
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Gives the same closure id a different environment, passing null for globals because the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamClosure2(closureid, env, null);
		}
	}
}
