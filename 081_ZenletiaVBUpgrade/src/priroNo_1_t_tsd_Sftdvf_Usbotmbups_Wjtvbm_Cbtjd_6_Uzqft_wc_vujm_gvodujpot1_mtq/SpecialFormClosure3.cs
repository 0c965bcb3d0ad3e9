/*
 * Answers type questions about a single argument by pattern-matching the argument list and then
 * running a rule body in an environment extended with the matched bindings. closureid picks one of
 * four rules. Rule 3 tests whether a user type's definition is an enum, rule 2 applies IsAEnum to
 * the first part of an AmpersandFunType form, and rule 1 matches any single argument and answers
 * FALSE. Rule 0 matches a dot expression and applies IsAStruct to the type of its left side.
 * Matchers return either a frame or KStream.theEmptyStream. Deferred steps are passed as
 * GenericInternalFunction or GenericPromise objects whose integer label is dispatched back through
 * call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
	[Serializable]
	public class SpecialFormClosure3:ClosureAtom
	{
		/// <summary>
		/// Chooses which rule apply runs; getcopy carries it to the copy, so a closure keeps the
		/// same rule whatever environment it is copied into.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the environment goes to the base class.
		/// </summary>
		public SpecialFormClosure3(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// When matching fails, the result depends on exp: Callxoperator gives an empty stream, any
		/// other symbol is returned unchanged, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable dummy = null;
			switch (closureid)
			{
				case 3: 
					dummy = MatchIsEnumTypeArgs(args, env, globals);
					if (dummy != KStream.theEmptyStream)
					{
						result = IsEnumTypeBody(env.adjoin((Frame) dummy.getHead()), globals);
					}
					break;
				case 2: 
					dummy = MatchFunTypeArgs(args, env, globals);
					if (dummy != KStream.theEmptyStream)
					{
						// Outside a Callxoperator call only the first matched frame is used. Under
						// Callxoperator every matched frame is run through the body by label 4,
						// and the answers are concatenated.
						if (exp != SymbolAtoms.Callxoperator)
						{
							result = IsFunTypeEnumBody(env.adjoin((Frame) dummy.getHead()), globals);
						}
						else
						{
							result = dummy.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
					break;
				case 1: 
					// Accepts any single argument, so this rule fails only when the argument count
					// is not one.
					dummy = MatchDefaultArgs(args, env, globals);
					if (dummy != KStream.theEmptyStream)
					{
						result = DefaultBody(env.adjoin((Frame) dummy.getHead()), globals);
					}
					break;
				case 0: 
					dummy = MatchDotExpressionArgs(args, env, globals);
					if (dummy != KStream.theEmptyStream)
					{
						// Same choice as rule 2: the first frame only, or every frame via label 3
						// when exp is Callxoperator.
						if (exp != SymbolAtoms.Callxoperator)
						{
							result = IsDotStructBody(env.adjoin((Frame) dummy.getHead()), globals);
						}
						else
						{
							result = dummy.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
			}
			if (dummy == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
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
		public  override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure3(closureid, env, null);
		}
		/// <summary>
		/// Succeeds only for exactly one argument that AMHelper.isType accepts as VbUserType,
		/// binding it to Type. Zero arguments, two or more, or a non-user type give the empty
		/// stream.
		/// </summary>
		public  Flowable MatchIsEnumTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if (AMHelper.isType(SymbolAtoms.VbUserType, exp.car, env, globals))
				{
					newFrame = newFrame.addBinding(new Binding(SymbolAtoms.Type, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return newFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable IsEnumTypeBody(Environment env, Globals globals)
		{
			return IsEnumTypeBodyClause(env, globals);
		}
		/// <summary>
		/// Looks up Type's definition through GetType against the bound SymbolTable and takes the
		/// head of the result. The answer is TRUE only if that definition is a TypeDefinitionArrow
		/// form whose first argument equals EnumKeyword.
		/// </summary>
		public  Flowable IsEnumTypeBodyClause(Environment env, Globals globals)
		{
			Flowable dummy = null;
			Frame zFrame = PairFrame.nil;
			Sexp newGoal = MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil), null, globals).getHead();
			if ((dummy = MatchTypeDefinitionArrow(newGoal, zFrame, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public  Flowable MatchTypeDefinitionArrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDefinitionArrow)) != null)
			{
				return MatchEnumDefinitionArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchEnumDefinitionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The keyword must come first. For example, (TypeDefinitionArrow EnumKeyword a b)
			// matches and binds Def to the segment (a b), while an empty argument list does not
			// match.
			if ((exp != Compound.nil) && (exp.car.equalp(KnownNameAtoms.EnumKeyword)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindDefSegment(exp, exp, cframe, env, globals);
		}
		public  Flowable BindDefSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Def, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		public  Flowable MatchFunTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchAmpersandFunType(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchAmpersandFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFunType)) != null)
			{
				return MatchFunTypeParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one part. For example, the parts (a b c) bind T=a and R=(b c), the parts
		/// (a) bind T=a with an empty R segment, and no parts give the empty stream.
		/// </summary>
		public  Flowable MatchFunTypeParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.T, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRSegment(exp, exp, cframe, env, globals);
		}
		public  Flowable BindRSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.R, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Applies whatever IsAEnum is bound to in env to the single-element list (T). Only T is
		/// used; R is bound but not consulted here.
		/// </summary>
		public  Flowable IsFunTypeEnumBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.IsAEnum).apply(env.lookupVariable(SymbolAtoms.T).crossCons(Compound.nil), null, globals);
		}
		public  Flowable MatchDefaultArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				// The argument is bound without any type check, which is why this rule matches
				// whenever exactly one argument is given.
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable DefaultBody(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		public  Flowable MatchDotExpressionArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchDotExpressionAs(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First matches the operator and rest of the compound. Then label 2 adds DotExpression,
		/// bound to the whole original expression, to each resulting frame, so the body can hand it
		/// to GetDotLeftSide.
		/// </summary>
		public  Flowable MatchDotExpressionAs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable dummy = null;
			dummy = MatchDotCompound(exp, cframe, env, globals);
			return dummy.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		public  Flowable BindDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.DotExpression, (Flowable) exp));
			return cframe;
		}
		public  Flowable MatchDotCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression must return a non-null compound. Otherwise, such as for a plain
			// atom, there is no operator to test and matching fails.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchDotParts((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable dummy = null;
			if (exp != Compound.nil)
			{
				dummy = MatchDotOperator(exp.car, cframe, env, globals);
				// Label 1 continues each operator match by binding DotRest to the remaining
				// arguments. For example, (AmpersandDot x y) gives DotRest=(x y).
				return dummy.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchDotRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDotRestSegment(exp, exp, cframe, env, globals);
		}
		public  Flowable BindDotRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.DotRest, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		public  Flowable MatchDotOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the incoming frame so that the deferred AmpersandDotWith alternative starts
			// from the same bindings as the AmpersandDot attempt.
			Frame zframe = cframe;
			Flowable dummy = null;
			dummy = MatchAmpersandDot(exp, cframe, env, globals);
			// Both operator spellings are tried. AmpersandDotWith is wrapped in a promise (label
			// 0) and interleaved with the AmpersandDot result, so it is only evaluated when the
			// stream is forced that far.
			return dummy.interleave(new GenericPromise(this, 0, new object[]{exp, zframe, env, globals}));
		}
		public  Flowable MatchAmpersandDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The operator matches as the bare symbol or as a typed expression whose inner
			// expression is that symbol.
			if ((! exp.equalp(SymbolAtoms.AmpersandDotWith)) && (! ((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandDotWith)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable MatchAmpersandDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((! exp.equalp(SymbolAtoms.AmpersandDot)) && (! ((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandDot)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable IsDotStructBody(Environment env, Globals globals)
		{
			// The three steps depend on order. ParentRef must be defined before GetType reads it,
			// and Type before IsAStruct reads it. forceAllSolutions makes each definition fully
			// evaluated before the next lookup.
			env.defineVariable(SymbolAtoms.ParentRef, env.lookupVariable(SymbolAtoms.GetDotLeftSide).apply(env.lookupVariable(SymbolAtoms.DotExpression).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolAtoms.Type, MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.ParentRef).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.IsAStruct).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Dispatches the deferred steps created above. Labels 0 to 2 continue matching and receive
		/// the frame produced so far as arg, with their extra inputs in state. Labels 3 and 4 run a
		/// body for one matched frame and take globals from state[0].
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 4: 
					// The matched frame is adjoined to this closure's own env, not to an
					// environment taken from state.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = IsFunTypeEnumBody(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				case 3: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = IsDotStructBody(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				case 2: 
					result = BindDotExpression(((Sexp) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 1: 
					result = MatchDotRest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 0: 
					// Label 0 ignores arg and uses the frame saved in MatchDotOperator, because it
					// is an alternative to the AmpersandDot match rather than a continuation of
					// it.
					result = MatchAmpersandDotWith(((Sexp) state[0]), (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
					break;
				
			}
			return result;
		}
	}
}
