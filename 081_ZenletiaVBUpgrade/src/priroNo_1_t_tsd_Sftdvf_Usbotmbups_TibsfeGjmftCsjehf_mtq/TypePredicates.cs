/*
 * Implements a closure whose closureid picks one of four pattern-driven routines over a list of
 * argument s-expressions. Id 3 turns a dot expression into a struct name and a field name joined
 * by a separator. Id 2 turns an indexed dot expression into a set-item property name, id 1 answers
 * any arguments with an unknown-member error value, and id 0 reports whether an identifier's
 * looked-up type is an array form. Every matcher returns either a Frame of bindings or
 * KStream.theEmptyStream on failure, and multi-step matches continue through flatmap with a
 * GenericInternalFunction that calls back into call with a numeric label and a saved state array.
 * apply runs the chosen matcher, adjoins the frame onto the closure's environment and evaluates
 * the body against it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{

	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid at construction; getcopy rebuilds it over
	/// another environment with the same id.
	/// </summary>
	[System.Serializable]
	public class TypePredicates : ClosureAtom
	{
		/// <summary>
		/// Entry matcher for closure id 3. It starts from an empty PairFrame, matches the first
		/// argument as a dot expression, then hands each resulting frame and the remaining
		/// arguments to label 7 so the kind tail is checked last. Example: for arguments [D, k],
		/// where D is a DotMarker form with operands [an IdAmpMarker form of s, an IdAmpMarker form
		/// of f], the final frame binds StructName to s, FieldName to f and MemberKind to k.
		/// </summary>
		public Flowable MatchDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return this.MatchDotExpression((Sexp) exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				// An empty argument list fails the whole match.
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchDotKindTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The test passes only for a list of exactly one element, that is non-nil with a nil
			// cdr; an empty list or a list of two or more fails.
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				// addBinding returns a new frame, and that frame is itself the match result, since
				// a Frame is returned where a Flowable is expected.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberKind, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means exp is not a DotMarker form;
			// otherwise the result is cast to Compound and its cdr is taken as the operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null)
			{
				return this.MatchDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first operand must be an IdAmpMarker form naming the struct; label 6 then
				// requires the rest of the operands to be a single field form.
				return this.MatchStructIdAmp((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchFieldTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				// Only one remaining operand is accepted, so a dot form with more than two
				// operands fails.
				return this.MatchFieldIdAmp((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchFieldIdAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
			{
				return this.BindFieldName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable BindFieldName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FieldName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchStructIdAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
			{
				return this.BindStructName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable BindStructName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				// StructName and FieldName are read back by JoinStructAndField and
				// MakeSetItemPropName after the frame is adjoined to the environment.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.StructName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable JoinStructAndField(Environment env, Globals globals)
		{
			// Builds the list (StructName, UnderscoreSeparator, FieldName) with crossCons ending
			// in Compound.nil and applies the StringAppend function found in env, so both names
			// must already be bound there; for s and f the three pieces are passed in the order s,
			// separator, f.
			return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.StructName).crossCons(SharedFilesBridgeStrings.UnderscoreSeparator.crossCons(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry matcher for closure id 2: the first argument must be a DotMarker form whose first
		/// operand is a CallMarker form, and label 4 then takes the remaining arguments as the
		/// member kind.
		/// </summary>
		public Flowable MatchIndexedDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return this.MatchIndexedDotExpression((Sexp) exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchIndexedKindTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				// Same one-element check as MatchDotKindTail, binding MemberKind for the indexed
				// path.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberKind, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchIndexedDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null)
			{
				return this.MatchIndexedDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchIndexedDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The call form supplies StructName and Index; label 3 then reads the field from
				// the remaining dot operands.
				return this.MatchCallExpression((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchIndexedFieldTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return this.MatchIndexedFieldIdAmp((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchIndexedFieldIdAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
			{
				return this.BindIndexedFieldName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable BindIndexedFieldName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FieldName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) != null)
			{
				return this.MatchCallOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchCallOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Inside the call form the first operand is the IdAmpMarker struct name, and label
				// 2 requires exactly one further operand, which must be a ParamListMarker form.
				return this.MatchCallIdAmp((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchCallParamTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return this.MatchParamList((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) != null)
			{
				return this.BindIndex(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable BindIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The parameter list must hold exactly one element, which becomes Index; an empty list
			// or several parameters fail.
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Index, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchCallIdAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
			{
				return this.BindCallStructName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable BindCallStructName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.StructName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MakeSetItemPropName(Environment env, Globals globals)
		{
			// Computes the same struct, separator and field concatenation as JoinStructAndField,
			// then applies MakePropName to (TRUE, SetItemName, that result); the inner
			// StringAppend runs first, so its value is what MakePropName receives as third
			// argument.
			return env.lookupVariable(SymbolCatalog.MakePropName).apply(Globals.TRUE.crossCons(SharedFilesBridgeStrings.SetItemName.crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.StructName).crossCons(SharedFilesBridgeStrings.UnderscoreSeparator.crossCons(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry matcher for closure id 1; it never yields the empty stream, since the binding is
		/// made whatever args holds.
		/// </summary>
		public Flowable MatchAnyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return this.BindAnything(exp, exp, frame, env, globals);
		}

		public Flowable BindAnything(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Anything is bound to a SegmentAtom running from exp to Compound.nil, covering the
			// whole argument list, which is empty when exp is nil.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Anything, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable UnknownMemberError(Environment env, Globals globals)
		{
			// Returns the shared constant error value; the adjoined environment is not consulted.
			return SharedFilesBridgeStrings.UnknownMemberNameError;
		}

		/// <summary>
		/// Entry matcher for closure id 0: accepts exactly one argument and binds it to Id, failing
		/// on zero or several arguments.
		/// </summary>
		public Flowable MatchIdArg(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Id, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable IsArrayTypeBody(Environment env, Globals globals)
		{
			return this.IsArrayType(env, globals);
		}

		public Flowable IsArrayType(Environment env, Globals globals)
		{
			// Obtains GetTypeName through MUtils.the_sexecuting with the value bound to
			// SymbolTableRef, applies it to the one-element list (Id) and keeps only the head of
			// the result, so only the first type answer is tested.
			Sexp sexp = MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(Compound.nil), null, globals).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			// The answer is TRUE whenever the combined match stream is anything other than the
			// theEmptyStream instance; the frames themselves are discarded.
			if (!((flowable = this.MatchArrayTypeName(sexp, frame, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}

		}

		public Flowable MatchArrayTypeName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			flowable = this.MatchArray(exp, cframe, env, globals);
			// Tries the ArrayMarker form at once and interleaves it with a GenericPromise for
			// label 0, which tests the ArrayInconsistentDimensionsMarker form only when forced;
			// frame keeps the incoming cframe for that deferred call.
			return flowable.interleave(new GenericPromise(this, 0, new object[] {exp, frame, env, globals}));
		}

		public Flowable MatchInconsistentArrayAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchInconsistentArray(exp, cframe, env, globals);
		}

		public Flowable MatchInconsistentArray(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayInconsistentDimensionsMarker)) != null)
			{
				return this.MatchInconsistentArrayRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchInconsistentArrayRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindInconsistentArrayRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindInconsistentArrayRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest captures every operand of the inconsistent-dimensions form as one segment, so
			// any operand count matches.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchArray(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayMarker)) != null)
			{
				return this.MatchArrayRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable MatchArrayRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindArrayRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindArrayRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same Rest binding as BindInconsistentArrayRest, so both array forms yield a frame of
			// the same shape.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// globals is accepted but not stored; only env, through the base class, and cid are kept.
		/// </summary>
		public TypePredicates(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Selects which switch case apply runs; values other than 0 to 3 match no case there.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Continuation dispatcher invoked by GenericInternalFunction and GenericPromise with the
		/// label and state array they were built with. Labels 7, 6, 4, 3 and 2 continue a match,
		/// casting arg to the frame built so far and state to [remaining list, env, globals]; label
		/// 0 replays the deferred array alternative from its four saved values.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retvalue = null;
			switch (label)
			{
				// Labels 8, 5 and 1 are body continuations from apply's CallXOperator path: they
				// take the frame as arg.getHead(), adjoin it to the closure env through the shared
				// static InternalFunction.addjoinresult, and run the body with the saved globals.
				case 8:InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retvalue = this.JoinStructAndField(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 7:retvalue = this.MatchDotKindTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:retvalue = this.MatchFieldTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retvalue = this.MakeSetItemPropName(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:retvalue = this.MatchIndexedKindTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:retvalue = this.MatchIndexedFieldTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:retvalue = this.MatchCallParamTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retvalue = this.UnknownMemberError(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:retvalue = this.MatchInconsistentArrayAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return retvalue;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retvalue = null;
			Flowable fl = null;
			switch (closureid)
			{
				// Without CallXOperator only the first frame is used and the body result is
				// returned directly; with it, every frame is mapped through label 8 and the
				// results are flattened into one stream.
				case 3:fl = this.MatchDotArgs(args, env, globals);
					if (fl != KStream.theEmptyStream)
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							retvalue = this.JoinStructAndField(env.adjoin((Frame) fl.getHead()), globals);
						}
						else
						{
							retvalue = fl.flatmap(new GenericInternalFunction(this, 8, new object[] {globals}));
						}
					}
					break;
				case 2:fl = this.MatchIndexedDotArgs(args, env, globals);
					if (fl != KStream.theEmptyStream)
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							retvalue = this.MakeSetItemPropName(env.adjoin((Frame) fl.getHead()), globals);
						}
						else
						{
							retvalue = fl.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
						}
					}
					break;
				case 1:fl = this.MatchAnyArgs(args, env, globals);
					if (fl != KStream.theEmptyStream)
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							retvalue = this.UnknownMemberError(env.adjoin((Frame) fl.getHead()), globals);
						}
						else
						{
							retvalue = fl.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
						}
					}
					break;
				// Case 0 has no CallXOperator branch, so its first frame always gives a plain TRUE
				// or FALSE.
				case 0:fl = this.MatchIdArg(args, env, globals);
					if (fl != KStream.theEmptyStream)
					{
						retvalue = this.IsArrayTypeBody(env.adjoin((Frame) fl.getHead()), globals);
					}
					break;
			}
			// A failed match is handled here for all cases: under CallXOperator it means no
			// results, otherwise a SymbolAtom exp is returned unchanged and any other exp raises
			// OutOfTheLanguageException.
			if (fl == KStream.theEmptyStream)
			{
				if (!(exp == SymbolCatalog.CallXOperator))
				{
					if (exp is SymbolAtom)
					{
						retvalue = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}

				}
				else
				{
					retvalue = KStream.theEmptyStream;
				}

			}
			return retvalue;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Passes null for globals, which the constructor does not store, so the copy differs
			// only in its environment.
			return new TypePredicates(this.closureid, env, null);
		}
	}
}
