/*
 * Implements two closure atoms whose apply runs one of four numbered bodies, chosen by closureid.
 * Each body first checks that the argument list holds exactly one element and binds that element
 * under z1239907 in a new frame. It then adjoins the frame to the captured environment, looks up
 * m239938 there, and applies it to a one-element list holding a VbConstantMappings constant. Those
 * lists are built on first use and cached in static VbConstantMappings fields, so every instance
 * shares them. When the argument list does not fit, apply falls back on the expression it was
 * given: z1239929 yields the empty stream, any other symbol is returned unchanged, and anything
 * else throws OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.ClosureAtoms
{

	/// <summary>
	/// Its bodies for ids 3 to 0 pass, in order, the binary-compare constant, the call-type-set
	/// constant (ids 2 and 1 both use it) and the call-type-method constant.
	/// </summary>
	[System.Serializable]
	public class ArgHeadClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects which body apply runs; only 0 to 3 have a case. As a public field of a
		/// serializable class it is saved with the closure, and it is what getcopy carries into the
		/// new instance along with the environment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only cid and the environment handed to the base are
		/// kept, which is why getcopy can pass null for it.
		/// </summary>
		public ArgHeadClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;

		}

		/// <summary>
		/// Pattern step for body 3. It accepts only a list with exactly one element and otherwise
		/// reports no match with the empty stream; env and globals are not read. For args (x) it
		/// returns a frame binding z1239907 to x, while () and (x y) both give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unevaluatedArgs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test is equivalent to exp not being nil and its cdr being nil, that is,
			// a one-element list.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The element is cast to Flowable without a check, so a car of another type throws
				// InvalidCastException here rather than failing the match.
				unevaluatedArgs = unevaluatedArgs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1239907, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// The frame itself is returned as the Flowable; apply takes its head and casts
				// that back to Frame before adjoining.
				return unevaluatedArgs;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs in the environment apply built from this.env plus the bound frame, so the lookup of
		/// m239938 resolves through that extended environment. The argument list
		/// (CompareMethodBinaryEnum) is created on the first call and stored in
		/// ReservedCompound156, and later calls from any instance reuse that same Compound; null is
		/// passed as the expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionableExpression = env.lookupVariable(SymbolNames.m239938);
			return actionableExpression.apply(VbConstantMappings.ReservedCompound156 ?? (VbConstantMappings.ReservedCompound156 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.CompareMethodBinaryEnum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-element test as BindHead3; the four head methods differ only by name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unevaluatedArgs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				unevaluatedArgs = unevaluatedArgs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1239907, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return unevaluatedArgs;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Shares ReservedCompound157 with ApplyCachedTail1. Whichever of the two runs first
		/// creates the list, and afterwards both apply m239938 to the same CallTypeSetEnum list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionableExpression = env.lookupVariable(SymbolNames.m239938);
			return actionableExpression.apply(VbConstantMappings.ReservedCompound157 ?? (VbConstantMappings.ReservedCompound157 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.CallTypeSetEnum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Match step for id 1, with the same one-element rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unevaluatedArgs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				unevaluatedArgs = unevaluatedArgs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1239907, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return unevaluatedArgs;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same call as ApplyCachedTail2, so closures with ids 1 and 2 produce the same result for
		/// the same environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionableExpression = env.lookupVariable(SymbolNames.m239938);
			return actionableExpression.apply(VbConstantMappings.ReservedCompound157 ?? (VbConstantMappings.ReservedCompound157 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.CallTypeSetEnum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Match step for id 0. This is the case a closure reaches when it was built with cid 0,
		/// which is also the field's initial value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unevaluatedArgs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				unevaluatedArgs = unevaluatedArgs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1239907, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return unevaluatedArgs;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionableExpression = env.lookupVariable(SymbolNames.m239938);
			// Caches its CallTypeMethodEnum list in ReservedCompound158, which the other bodies of
			// this class do not use.
			return actionableExpression.apply(VbConstantMappings.ReservedCompound158 ?? (VbConstantMappings.ReservedCompound158 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.CallTypeMethodEnum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Dispatches on closureid and matches args with the BindHead method of that id. On a match
		/// it evaluates the ApplyCachedTail method of the same id in an environment extended by the
		/// new frame; exp is used only when the match fails. Example: with id 3 and args (a),
		/// z1239907 is bound to a and the result is m239938 applied to (CompareMethodBinaryEnum),
		/// while args (a b) go to the fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableEvalResult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluatedArgs = null;
			// Ids outside 0 to 3 match no case, so neither a head nor a tail method is called for
			// them.
			switch(this.closureid)
			{
				case 3:
					evaluatedArgs = this.BindHead3(args, this.env, globals);
					if(!(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The body sees z1239907 only through this adjoined environment; this.env
						// itself is left as it was.
						variableEvalResult = this.ApplyCachedTail3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaluatedArgs.getHead()), globals);

					}
					break;


				case 2:
					evaluatedArgs = this.BindHead2(args, this.env, globals);
					if(!(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						variableEvalResult = this.ApplyCachedTail2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaluatedArgs.getHead()), globals);

					}
					break;


				case 1:
					evaluatedArgs = this.BindHead1(args, this.env, globals);
					if(!(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						variableEvalResult = this.ApplyCachedTail1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaluatedArgs.getHead()), globals);

					}
					break;


				case 0:
					evaluatedArgs = this.BindHead0(args, this.env, globals);
					if(!(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						variableEvalResult = this.ApplyCachedTail0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaluatedArgs.getHead()), globals);

					}
					break;



			}
			// The fallback after a failed match: the empty stream for z1239929, the symbol itself
			// for any other symbol atom, and an exception for any other expression, such as a
			// compound.
			if(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolNames.z1239929)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// An unmatched call on a plain symbol evaluates to that symbol unchanged.
					return exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// After a successful match this is the value returned by the selected tail method.
			return variableEvalResult;
		}

		/// <summary>
		/// Rebinds the same id to another environment; the cached argument lists are static and
		/// stay shared between the original and the copy.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ArgHeadClosure(this.closureid, env,null);
		}

	}

	/// <summary>
	/// Same matching scheme as ArgHeadClosure. Its four bodies emit the call-get and window-style
	/// constants instead of the binary-compare and call-type constants.
	/// </summary>
	[System.Serializable]
	public class ArgTailClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Chooses among the four bodies exactly as in ArgHeadClosure; ids outside 0 to 3 run no
		/// body.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// As in ArgHeadClosure, globals is accepted but not kept.
		/// </summary>
		public ArgTailClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;

		}

		/// <summary>
		/// Accepts only a one-element argument list and binds its element under z1239907; any other
		/// shape returns the empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unevaluatedArgs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The unchecked cast to Flowable throws if the element is not a Flowable.
				unevaluatedArgs = unevaluatedArgs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1239907, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return unevaluatedArgs;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies m239938 from the extended environment to a list holding CallTypeGetEnum. That
		/// list is built once and cached in ReservedCompound159.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionableExpression = env.lookupVariable(SymbolNames.m239938);
			return actionableExpression.apply(VbConstantMappings.ReservedCompound159 ?? (VbConstantMappings.ReservedCompound159 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.CallTypeGetEnum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Match step for id 2, with the same one-element rule as the other heads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unevaluatedArgs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				unevaluatedArgs = unevaluatedArgs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1239907, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return unevaluatedArgs;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses its own cache field, ReservedCompound160, so unlike ArgHeadClosure, ids 2 and 1
		/// here pass different constants.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionableExpression = env.lookupVariable(SymbolNames.m239938);
			return actionableExpression.apply(VbConstantMappings.ReservedCompound160 ?? (VbConstantMappings.ReservedCompound160 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.AppWinStyleNormalNoFocusEnum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Match step for id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unevaluatedArgs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				unevaluatedArgs = unevaluatedArgs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1239907, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return unevaluatedArgs;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes AppWinStyleNormalFocusEnum through the list cached in ReservedCompound161.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionableExpression = env.lookupVariable(SymbolNames.m239938);
			return actionableExpression.apply(VbConstantMappings.ReservedCompound161 ?? (VbConstantMappings.ReservedCompound161 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.AppWinStyleNormalFocusEnum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Match step for id 0, the value closureid holds before the constructor sets it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unevaluatedArgs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				unevaluatedArgs = unevaluatedArgs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1239907, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return unevaluatedArgs;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes AppWinStyleMinimizedNoFocusEnum through the list cached in ReservedCompound162.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionableExpression = env.lookupVariable(SymbolNames.m239938);
			return actionableExpression.apply(VbConstantMappings.ReservedCompound162 ?? (VbConstantMappings.ReservedCompound162 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.AppWinStyleMinimizedNoFocusEnum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same dispatch and fallback as ArgHeadClosure.apply; only the constants passed by the
		/// tail methods differ. Example: with id 1 and args (a), the result is m239938 applied to
		/// (AppWinStyleNormalFocusEnum) in the environment where z1239907 is a.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableEvalResult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluatedArgs = null;
			switch(this.closureid)
			{
				case 3:
					evaluatedArgs = this.BindHead3(args, this.env, globals);
					if(!(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The frame's head is cast to Frame and adjoined, so the tail method looks
						// up m239938 in this.env extended by the z1239907 binding.
						variableEvalResult = this.ApplyCachedTail3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaluatedArgs.getHead()), globals);

					}
					break;


				case 2:
					evaluatedArgs = this.BindHead2(args, this.env, globals);
					if(!(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						variableEvalResult = this.ApplyCachedTail2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaluatedArgs.getHead()), globals);

					}
					break;


				case 1:
					evaluatedArgs = this.BindHead1(args, this.env, globals);
					if(!(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						variableEvalResult = this.ApplyCachedTail1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaluatedArgs.getHead()), globals);

					}
					break;


				case 0:
					evaluatedArgs = this.BindHead0(args, this.env, globals);
					if(!(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						variableEvalResult = this.ApplyCachedTail0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaluatedArgs.getHead()), globals);

					}
					break;



			}
			// On a failed match the result depends only on exp: z1239929 gives the empty stream,
			// other symbols come back unchanged, and any other expression throws.
			if(evaluatedArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolNames.z1239929)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return variableEvalResult;
		}

		/// <summary>
		/// Copies the id into a closure over the given environment, passing null for globals, which
		/// the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ArgTailClosure(this.closureid, env,null);
		}

	}

}
