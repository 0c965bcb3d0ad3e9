/*
 * Implements a closure whose apply runs one of four procedures chosen by closureid. Three of them
 * record a formatted object type or name on the migration log, or read the current object name.
 * The fourth logs a property diagnostic after pattern matching. Each procedure first binds its
 * arguments into a frame of fixed arity, adjoins that frame to the captured environment, and then
 * evaluates its body by looking up and applying procedures from it. Matching returns streams of
 * frames, with the empty stream meaning failure. Deferred steps are GenericInternalFunction and
 * GenericPromise objects that call back into call with a label and saved state, so labels there
 * must stay in step with the ones used where those objects are built.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	[Serializable]
	public class PatternClosure:ClosureAtom
	{
		/// <summary>
		/// Hides the base class field of the same name; apply dispatches on it, handling 0 to 3,
		/// and getcopy carries it to the copy.
		/// </summary>
		new public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; the closure keeps only its id and the environment
		/// passed to the base constructor.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Binds args by the selected procedure's arity, evaluates its body in the captured
		/// environment extended with that frame, and returns the body's result. For example,
		/// closure 1 called with one argument binds it as the name and returns the result of
		/// setting the current object name.
		/// </summary>
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret=null, tmp = null;
			switch (closureid)
			{
				case 3:
				{
					tmp = BindOneArgument(args, env, globals);
					if (tmp!=KStream.theEmptyStream)
					{
						ret=ApplyToMappedArgs(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
				}
				case 2:
				{
					// Closure 2 accepts only an empty argument list, running its body with an
					// empty frame adjoined; any argument marks the call as unmatched.
					if (args==Compound.nil)
					{
						tmp=PairFrame.nil;
						ret=EvaluateNot(env.adjoin((Frame) tmp.getHead()), globals);
					}
					else
					{
						tmp=KStream.theEmptyStream;
					}
					break;
				}
				case 1:
				{
					tmp = BindDelayedArgument(args, env, globals);
					if (tmp!=KStream.theEmptyStream)
					{
						ret=ApplyDelayedArgs(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					tmp = BindTwoArguments(args, env, globals);
					if (tmp!=KStream.theEmptyStream)
					{
						ret=EvaluateSequence(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
				}
			}
			// Reached when the argument count did not fit: with exp equal to CallXOperator the
			// call yields the empty stream, a symbol exp is returned unchanged, and any other exp
			// raises OutOfTheLanguageException.
			if (tmp==KStream.theEmptyStream)
			{
				if (exp==SymbolCatalog.CallXOperator)
				{
					ret=KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret=exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Succeeds only for exactly one argument, binding it to TypeKeyword in a new frame; zero
		/// arguments or more than one yield the empty stream.
		/// </summary>
		public  Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			 Frame cframe = PairFrame.nil;
			if (((exp!=Compound.nil)&&(exp.cdr==Compound.nil)))
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ApplyToMappedArgs(Environment env, Globals globals)
		{
			// Calls the procedure bound to QualaraMigrationLogSetCurrentObjectType with the log
			// and the result of Format applied to nil, a reserved atom and the bound type, in that
			// order.
			return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetCurrentObjectType).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(env.lookupVariable(SymbolCatalog.FormatKeyword).apply(((Sexp)Compound.nil).crossCons(((Sexp)ReservedAtoms.m143992).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		public  Flowable EvaluateNot(Environment env, Globals globals)
		{
			Flowable cond = null;
			// Returns TRUE when IsZeroPredicate holds for the log, otherwise the log's current
			// object name; cond holds the negated predicate, so its FALSE branch produces the TRUE
			// result.
			if (env.lookupVariable(SymbolCatalog.IsZeroPredicate).apply((env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				 Flowable tmp = Globals.FALSE;
				cond = tmp;
			}
			else cond = Globals.TRUE;
			return (cond.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetCurrentObjectName).apply((env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons((Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same arity rule as BindOneArgument, but the single argument is bound to NameKeyword.
		/// </summary>
		public  Flowable BindDelayedArgument(Compound exp, Environment env, Globals globals)
		{
			 Frame cframe = PairFrame.nil;
			if (((exp!=Compound.nil)&&(exp.cdr==Compound.nil)))
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.NameKeyword, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ApplyDelayedArgs(Environment env, Globals globals)
		{
			// Same shape as ApplyToMappedArgs, but formats the NameKeyword value and passes it to
			// SetCurrentObjectName.
			return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetCurrentObjectName).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(env.lookupVariable(SymbolCatalog.FormatKeyword).apply(((Sexp)Compound.nil).crossCons(((Sexp)ReservedAtoms.m143992).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		public  Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			 Frame cframe = PairFrame.nil;
			// Length must be exactly 2. For (a b) the frame gets Exp=a and PropertyName=b; (a) or
			// (a b c) yields the empty stream.
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Exp, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.PropertyName, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable EvaluateSequence(Environment env, Globals globals)
		{
			return EvaluateMatchResult(env, globals);
		}
		public  Flowable EvaluateMatchResult(Environment env, Globals globals)
		{
			// Asks the symbol table for the type of the Exp value; that type is the target of the
			// pattern match below.
			Sexp matchTarget = MUtils.the_sexecuting(SymbolCatalog.GetTypeKeyword, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons((Flowable) Compound.nil), null, globals).getHead();
			Flowable ret = null;
			 Frame cframe = PairFrame.nil;
			ret=MatchExpression(matchTarget, cframe, env, globals);
			// A non-empty match stream means the type passed every check, so its first frame is
			// adjoined before logging LogmPropCantUseRuntime for the property; otherwise
			// LogmWasNotUpgraded is logged with an empty frame adjoined.
			if (ret!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmPropCantUseRuntime).crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
				ret=PairFrame.nil;
				env=env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmWasNotUpgraded).crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons((Flowable) Compound.nil)), null, globals);
			}
		}
		public  Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;
			// Anything that is not a VbUserType fails at once; otherwise the flatmap continues,
			// through call label 5, with each frame of cframe, here the single empty frame.
			if (!AMHelper.isType(SymbolCatalog.VbUserType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			ret=cframe;
			return ret.flatmap(new GenericInternalFunction(this,5, exp,env,globals));
		}
		public  Flowable MatchAndContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ContinueMatch(AddMatchBinding(exp, cframe, env, globals), env, globals);
		}
		public  Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable ret;
			// Filters the frame by CheckTailMatch: an empty result or FALSE drops it, and any
			// other single result keeps matchresult. A longer stream keeps one copy of matchresult
			// per non-FALSE element through call label 4.
			if (matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			ret=null;
			ret=CheckTailMatch(env.adjoin((Frame) matchresult), globals);
			if (ret==KStream.theEmptyStream)
			{
				ret=KStream.theEmptyStream;
			}
			else
			{
				if (ret.isSingletonStream())
				{
					if (ret!=Globals.FALSE)
					{
						ret=matchresult;
					}
					else
					{
						ret=KStream.theEmptyStream;
					}
				}
				else
				{
					ret=ret.flatmap(new GenericInternalFunction(this,4, matchresult));
				}
			}
			return ret;
		}
		public  Flowable CheckTailMatch(Environment env, Globals globals)
		{
			// Two conditions in sequence: IsAncestorPredicate must hold for a reserved atom and
			// the complete name of the matched type, and only then does CheckInstance test the
			// property name; either failing yields FALSE.
			return (((env.lookupVariable(SymbolCatalog.IsAncestorPredicate).apply(((Sexp)ReservedAtoms.m144732).crossCons(MatchSecondPart(env, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() == Globals.FALSE) ? Globals.FALSE : CheckInstance(env, globals)));
		}
		public  Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolCatalog.ObjType, exp));
			return cframe;
		}
		public  Flowable MatchSecondPart(Environment env, Globals globals)
		{
			// Computes the complete name of the ObjType value. When that value is a TypeMacro form
			// whose arguments are a particular reserved atom followed by one more item, the item
			// is used; otherwise the ObjType value itself is bound to TypeKeyword.
			Sexp matchTarget = env.lookupVariable(SymbolCatalog.ObjType).getHead();
			Flowable ret = null;
			 Frame cframe1 = PairFrame.nil;
			if ((ret=MatchFunctor(matchTarget, cframe1, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) ret.getHead());
				return MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons((Flowable) Compound.nil), null, globals);
			}
			else
			{
				if ((ret=AddExpressionBinding(matchTarget, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin((Frame) ret.getHead());
					return MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons((Flowable) Compound.nil), null, globals);
				}
				else
				{
					throw new OutOfTheLanguageException(ReservedAtoms.z1144373);
				}
			}
		}
		public  Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, expr));
			return cframe;
		}
		public  Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not a TypeMacro form; otherwise
			// the cdr, its argument list, is matched.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeMacro))!=null)
			{
				return MatchEqualityPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchEqualityPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments, the first equal to the reserved atom; the second
			// becomes the TypeKeyword binding.
			if (exp.Length()==2)
			{
				if (!exp.car.equalp(ReservedAtoms.z1144735))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckInstance(Environment env, Globals globals)
		{
			// TRUE when the stream from MatchCase is non-empty, that is, when the property name
			// equals one of the literal atoms it tries; FALSE otherwise.
			Sexp matchTarget = env.lookupVariable(SymbolCatalog.PropertyName).getHead();
			Flowable ret = null;
			 Frame cframe1 = PairFrame.nil;
			if ((ret=MatchCase(matchTarget, cframe1, env, globals))!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		public  Flowable MatchCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 Frame cframe1 = cframe;
			Flowable ret = null;
			// Builds an interleaved stream over five literal tests: Five first, then Four, Three,
			// Two and One through promises labelled 3, 2, 1 and 0. Each test returns cframe
			// unchanged on a match, and later tests run only when their promise is forced.
			ret=MatchLiteralFive(exp, cframe, env, globals);
			return ret.interleave(new GenericPromise(this,3, exp,cframe1,env,globals));
		}
		public  Flowable MatchLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches by equalp against one reserved atom; on success the incoming frame is
			// returned unchanged as the result stream.
			if (!exp.equalp(ReservedAtoms.z1144723))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable MatchLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ReservedAtoms.m144722))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable MatchLiteralThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ReservedAtoms.z1144721))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable MatchLiteralFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ReservedAtoms.m144720))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable MatchLiteralFive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ReservedAtoms.z1144719))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Resumes deferred work: state holds the arguments captured when the
		/// GenericInternalFunction or GenericPromise was built, in the same order, and arg is the
		/// stream element being passed on. Label 5 continues a match with a frame, 4 keeps the
		/// saved frame unless arg is FALSE, 3 to 1 each run one literal test and defer the next,
		/// and 0 runs the last.
		/// </summary>
		public override Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
			case 5:
				{
					ret=MatchAndContinue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				break;
			case 4:
				{
					if (arg!=Globals.FALSE)
					{
						ret=(Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
				break;
			case 3:
				{
					return MatchLiteralFour((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this,2, (Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]));
				}
			case 2:
				{
					return MatchLiteralThree((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this,1, (Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]));
				}
			case 1:
				{
					return MatchLiteralTwo((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this,0, (Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]));
				}
			case 0:
				{
					ret=MatchLiteralOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				}
				break;
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id but takes the new environment; globals is passed as null
			// because the constructor ignores it.
			return new PatternClosure(closureid, env, null);
		}
	}
}
