/*
 * Four closures share this class, and apply chooses one by closureid. One stores an ArgumentsInfo
 * value in the ArgumentsInfoGlobal hash table under a sub name. One rebuilds argument definitions
 * from a string FullName and a FunRef. The other two forward to GetArgumentsInfo, one by name and
 * one by reference. Each apply call first matches its argument list into a Frame of bindings, or
 * gets KStream.theEmptyStream on failure, and then runs a body method in the closure environment
 * adjoined with that frame. Work that may yield several solutions is deferred to
 * GenericInternalFunction or GenericPromise objects, which come back through call with a numeric
 * label and a saved state array.
 */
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
using System;

namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// The behavior of each closure object is fixed at construction by closureid. It keeps the
	/// environment env passed to the ClosureAtom base, which apply and call labels 4 and 1 adjoin
	/// frames to.
	/// </summary>
	[Serializable]
	public class ArgumentsInfoClosures : ClosureAtom
	{
		/// <summary>
		/// Closure 3 requires exactly two arguments, bound in order to CompleteSubName and
		/// ArgumentsInfo. Any other length yields theEmptyStream, so apply falls through to its
		/// failure handling.
		/// </summary>
		public Flowable MatchPutArgumentsInfoParameters(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{	// number of arguments
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CompleteSubName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgumentsInfo, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// When TranslatingProp holds anything but FALSE, SplitPropertyName runs first and may
		/// reassign CompleteSubName, so the first Puthash stores under the possibly rewritten name.
		/// forceAllSolutions drains each stream so its side effects are done before the next step
		/// reads them.
		/// </summary>
		public Flowable PutArgumentsInfoBody(Environment env, Globals globals)
		{
			(env.lookupVariable(SymbolCatalog.TranslatingProp).getHead() == Globals.FALSE ? Globals.TRUE : SplitPropertyName(env, globals)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Puthash).apply(env.lookupVariable(SymbolCatalog.CompleteSubName).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsInfoGlobal).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsInfo).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// isUserClass is TRUE exactly when the value found for the left side of
			// CompleteSubName in UserGlobalClasses is not null. A NullP result other than FALSE
			// maps to FALSE, and a FALSE result maps to TRUE.
			Flowable isUserClass = env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteSubName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.UserGlobalClasses).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			// For a user class, the same ArgumentsInfo is stored a second time under the right
			// side of the name, so the table then holds it under both keys. Otherwise TRUE is
			// returned with no second store.
			return isUserClass.getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.Puthash).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.CompleteSubName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsInfoGlobal).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsInfo).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Defines SubName and LeftPath as the right and left sides of CompleteSubName, then defers
		/// to StripAccessorPrefix, which reads both definitions.
		/// </summary>
		public Flowable SplitPropertyName(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.SubName, env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.CompleteSubName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.LeftPath, env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteSubName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return StripAccessorPrefix(env, globals);
		}

		/// <summary>
		/// Only the first solution of the accessor match is used. On a match, PropName is turned
		/// into a string by String, and CompleteSubName is reassigned to LeftPath, DotStringAtom
		/// and that string joined by StringAppend. With no match, CompleteSubName keeps its value
		/// and nil is returned.
		/// </summary>
		public Flowable StripAccessorPrefix(Environment env, Globals globals)
		{
			Sexp trythisone = env.lookupVariable(SymbolCatalog.SubName).getHead();
			Flowable tf = null;
			Frame cframe = PairFrame.nil;
			if ((tf = MatchAccessorName(trythisone, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tf.getHead());
				return env.setVariable(SymbolCatalog.CompleteSubName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.LeftPath).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.PropName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals));
			}
			else
			{
				tf = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// A SubName that is not a StringAtom never matches. A string is split into its list of
		/// characters for the prefix match.
		/// </summary>
		public Flowable MatchAccessorName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchAccessorChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An empty character list fails at once. Otherwise each frame that accepts the first
		/// character is passed, through call label 7, to MatchAccessorSuffix along with the
		/// remaining characters.
		/// </summary>
		public Flowable MatchAccessorChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchAccessorLetter(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Consumes exactly three characters, which must equal LetterEAtom, LetterTAtom and
		/// UnderscoreAtom in that order; a shorter list or any mismatch gives theEmptyStream.
		/// Whatever follows, possibly nothing, becomes PropName. A matching 7-character SubName
		/// therefore loses one leading character plus these three and leaves a 3-character
		/// PropName.
		/// </summary>
		public Flowable MatchAccessorSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(WellKnownAtoms.LetterEAtom)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !exp.car.equalp(WellKnownAtoms.LetterTAtom)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !exp.car.equalp(WellKnownAtoms.UnderscoreAtom)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindPropName(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// PropName is bound to a segment that runs from exp to the end of the character list.
		/// </summary>
		public Flowable BindPropName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.PropName, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Tries the first character against LetterGAtom at once, then lazily against LetterLAtom
		/// through label 6 and LetterSAtom through label 5 nested in label 6. The streams are
		/// interleaved, and fromhere carries the original frame into the deferred tries.
		/// </summary>
		public Flowable MatchAccessorLetter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame fromhere = cframe;
			Flowable fanon73 = null;
			fanon73 = MatchLetterG(exp, cframe, env, globals);
			return fanon73.interleave(new GenericPromise(this, 6, exp, fromhere, env, globals));
		}

		/// <summary>
		/// Each single-letter matcher returns the incoming frame unchanged on equality and
		/// theEmptyStream otherwise, so they add no bindings.
		/// </summary>
		public Flowable MatchLetterS(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(WellKnownAtoms.LetterSAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchLetterL(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(WellKnownAtoms.LetterLAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchLetterG(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(WellKnownAtoms.LetterGAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The first argument is bound to FullName and must pass StringP. Then, through call label
		/// 3, the rest must be exactly one element, bound to FunRef. A match thus needs exactly two
		/// arguments with a string first, and an empty list fails immediately.
		/// </summary>
		public Flowable MatchFixArgumentsParameters(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				return CheckFullNameIsString(BindFullName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunRefParameter(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a one-element list; nil or a longer list fails.
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil))
			{
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.FunRef, (Flowable)exp.car));
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Filters a match by testing StringP on FullName in the environment adjoined with the
		/// match frame. A failed match or an empty test result gives theEmptyStream, and a single
		/// result keeps the frame unless it is FALSE. Several results go through call label 2,
		/// which keeps the frame once for each result that is not FALSE.
		/// </summary>
		public Flowable CheckFullNameIsString(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tocheck = null;
			tocheck = FullNameIsString(env.adjoin((Frame)matchresult), globals);
			if (tocheck == KStream.theEmptyStream)
			{
				tocheck = KStream.theEmptyStream;
			}
			else
			{
				if ((tocheck.isSingletonStream()))
				{
				{
					if ((tocheck != Globals.FALSE))
					{
						tocheck = matchresult;
					}
					else
					{
						tocheck = KStream.theEmptyStream;
					}
				}
				}
				else
				{
					tocheck = tocheck.flatmap(new GenericInternalFunction(this, 2, matchresult));
				}
			}
			return tocheck;
		}

		public Flowable FullNameIsString(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindFullName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FullName, exp));
			return cframe;
		}

		/// <summary>
		/// NewArgDefs starts as FixArrayTypeDimensions applied to FullName and to the entry stored
		/// for FullName in ArgumentsInfoGlobal. If NullP finds that null, NewArgDefs is replaced by
		/// the Args taken from the type of FunRef, or by nil when that type does not match. The
		/// final NewArgDefs is returned.
		/// </summary>
		public Flowable FixArgumentsInfoBody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.NewArgDefs, env.lookupVariable(SymbolCatalog.FixArrayTypeDimensions).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsInfoGlobal).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.NewArgDefs).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.NewArgDefs, GetFunctionArgs(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NewArgDefs);
		}

		public Flowable GetFunctionArgs(Environment env, Globals globals)
		{
			// GetType is applied to FunRef, and only the head of the resulting stream is matched.
			Sexp trythisone = env.lookupVariable(SymbolCatalog.GetType).apply(env.lookupVariable(SymbolCatalog.FunRef).crossCons(Compound.nil), null, globals).getHead();
			Flowable tf = null;
			Frame cframe = PairFrame.nil;
			// On a match, the Args of the first matching frame is returned; any other type yields
			// nil.
			if ((tf = MatchAmpFunType(trythisone, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tf.getHead());
				return env.lookupVariable(SymbolCatalog.Args);
			}
			else
			{
				tf = PairFrame.nil;
				return Compound.nil;
			}
		}

		public Flowable MatchAmpFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression is treated as no match. Otherwise the result
			// is cast to Compound, and its cdr is matched as the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null)
			{
				return MatchAmpFunTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two elements, bound in order to ReturnType and Args.
		/// </summary>
		public Flowable MatchAmpFunTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{	// number of arguments
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closure 1 takes exactly one argument. BindName stores it under FullName, which
		/// NameIsString and GetInfoByNameBody then read.
		/// </summary>
		public Flowable MatchGetInfoByNameParameters(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil))
			{
				return CheckNameIsString(BindName(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Filters the same way as CheckFullNameIsString, except that several test results continue
		/// at call label 0.
		/// </summary>
		public Flowable CheckNameIsString(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tocheck = null;
			tocheck = NameIsString(env.adjoin((Frame)matchresult), globals);
			if (tocheck == KStream.theEmptyStream)
			{
				tocheck = KStream.theEmptyStream;
			}
			else
			{
				if ((tocheck.isSingletonStream()))
				{
				{
					if ((tocheck != Globals.FALSE))
					{
						tocheck = matchresult;
					}
					else
					{
						tocheck = KStream.theEmptyStream;
					}
				}
				}
				else
				{
					tocheck = tocheck.flatmap(new GenericInternalFunction(this, 0, matchresult));
				}
			}
			return tocheck;
		}

		public Flowable NameIsString(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FullName, exp));
			return cframe;
		}

		public Flowable GetInfoByNameBody(Environment env, Globals globals)
		{
			// Calls GetArgumentsInfo with FullName and with the result of CompleteNameToDot on
			// FullName.
			return env.lookupVariable(SymbolCatalog.GetArgumentsInfo).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(env.lookupVariable(SymbolCatalog.CompleteNameToDot).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Closure 0 takes exactly one argument and binds it to FunRef without any type check.
		/// </summary>
		public Flowable MatchGetInfoByRefParameters(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FunRef, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable GetInfoByRefBody(Environment env, Globals globals)
		{
			// GetCompleteNameSafe is fetched through MUtils.the_sexecuting from GlobalSymbolTable
			// and applied to FunRef. Its result is passed, together with FunRef itself, to
			// GetArgumentsInfo.
			return env.lookupVariable(SymbolCatalog.GetArgumentsInfo).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.FunRef).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Resumes deferred work: state holds the values captured when the continuation was built,
		/// in that order, and arg is what the earlier stream produced. Labels 7, 6 and 5 continue
		/// the accessor prefix match, and label 3 continues the argument match for closure 2.
		/// Labels 2 and 0 keep a match frame for each test result that is not FALSE, and labels 4
		/// and 1 run a body for each matched frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label)
			{
			case 7:
				ret = MatchAccessorSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 6:
				ret = MatchLetterL((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, state[0], state[1], state[2], state[3]));
				break;
			case 5:
				ret = MatchLetterS((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 4:
				// The frame is adjoined to this closure's env, and the result is kept in the
				// shared static InternalFunction.addjoinresult before the body runs.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				ret = FixArgumentsInfoBody(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 3:
				ret = MatchFunRefParameter((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 2:
				if ((arg != Globals.FALSE))
				{
					ret = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				ret = GetInfoByNameBody(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
				if ((arg != Globals.FALSE))
				{
					ret = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			}
			return ret;
		}

		/// <summary>
		/// Selects the routine apply runs: 3 stores argument info, 2 fixes argument definitions, 1
		/// looks up by name and 0 looks up by reference.
		/// </summary>
		public int closureid = 0;

		public ArgumentsInfoClosures(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// When exp is CallXOperator, closures 2 and 1 run their body once per matched frame
		/// through call labels 4 and 1. Otherwise only the first matched frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable cframe = null;
			switch(closureid)
			{
			case 3:
				if ((cframe = MatchPutArgumentsInfoParameters(args, env, globals)) != KStream.theEmptyStream)
				{
					result = PutArgumentsInfoBody(env.adjoin((Frame)cframe.getHead()), globals);
				}
				break;
			case 2:
				if ((cframe = MatchFixArgumentsParameters(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = FixArgumentsInfoBody(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
						result = cframe.flatmap(new GenericInternalFunction(this, 4, globals));
					}
				}
				break;
			case 1:
				if ((cframe = MatchGetInfoByNameParameters(args, env, globals)) != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = GetInfoByNameBody(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
						result = cframe.flatmap(new GenericInternalFunction(this, 1, globals));
					}
				}
				break;
			case 0:
				if ((cframe = MatchGetInfoByRefParameters(args, env, globals)) != KStream.theEmptyStream)
				{
					result = GetInfoByRefBody(env.adjoin((Frame)cframe.getHead()), globals);
				}
				break;
			}
			// After a failed match the result depends on exp: CallXOperator gives theEmptyStream,
			// a SymbolAtom is returned as it is, and anything else raises
			// OutOfTheLanguageException.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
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
		/// The copy keeps closureid and captures the given environment. Globals is passed as null,
		/// and the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ArgumentsInfoClosures(closureid, env, null);
		}
	}
}
