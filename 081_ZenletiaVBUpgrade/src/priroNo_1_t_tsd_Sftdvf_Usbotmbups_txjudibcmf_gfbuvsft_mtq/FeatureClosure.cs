/*
 * Implements feature-switch queries for the upgrade interpreter. A type constructor installs four
 * closures under the IsFeatureOn method, plus a wrapped table of upgrade options. Each closure's
 * apply picks a branch by closureid and matches the argument list into a frame that binds
 * FeatureId. It then runs a guard in an environment adjoined with that frame and yields TRUE,
 * FALSE or a stream of them. Guards that return streams resume through call, where each numeric
 * label names one continuation and the state array carries what it captured.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_txjudibcmf_gfbuvsft_mtq
{
	using System;
	
	
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.kni;

	
	[Serializable]
	public class FeatureTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a fresh constructor; building the constructor also binds
		/// TSwitchableFeatureManager to it in env.
		/// </summary>
		public static Flowable DefineFeatureType(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new FeatureTypeConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals) {
			// The four closures are registered only while the environment is uninitialized, but
			// the features table is rebound every time the body runs. Ids 0 to 3 select the
			// branches in FeatureClosure.apply.
			if (!env.IsInitialized()) {
				env.defineMethod(FeatureSymbols.IsFeatureOn, new FeatureClosure(0, env, globals));
				env.defineMethod(FeatureSymbols.IsFeatureOn, new FeatureClosure(1, env, globals));
				env.defineMethod(FeatureSymbols.IsFeatureOn, new FeatureClosure(2, env, globals));
				env.defineMethod(FeatureSymbols.IsFeatureOn, new FeatureClosure(3, env, globals));
			}
			env.defineVariable(FeatureSymbols.FeaturesTable, (Flowable) ImportUtils.wrapNetObject(UpgradeOptionsWrapper.Instance()));
		}

		/// <summary>
		/// Only an empty argument list matches, giving an empty frame; any argument makes the match
		/// fail with the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil) {
				return cframe;
			}
			 else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Besides setting env, globals and type, the constructor registers itself in e, so
		/// creating one has a side effect on that environment.
		/// </summary>
		public FeatureTypeConstructor(Environment e, Globals g) : base(FeatureSymbols.SwitchableFeatureManagerForward) {
			env = e;
			globals = g;
			type = FeatureSymbols.TSwitchableFeatureManager;
			e.defineVariable(FeatureSymbols.TSwitchableFeatureManager, this);
		}
	}

	[Serializable]
	public class FeatureClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch of apply, and so the matcher and guard, that this closure uses;
		/// getcopy keeps it.
		/// </summary>
		public int closureid = 0;

		public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Exactly one argument is required: for (x) the frame binds FeatureId to x, while ()
			// or (x y) fail with the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return this.ExpandFirstMatch(this.BindFirstArgument(exp.car, cframe, env, globals), env, globals);
			}
			 else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Turns the guard result into the match result. A single non-FALSE value keeps the frame,
		/// while FALSE or the empty stream drops it. A longer stream is filtered element by element
		/// through continuation label 4.
		/// </summary>
		public Flowable ExpandFirstMatch(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			
			Flowable isp;
			
			isp = null;
			isp = this.GuardFirstMatch(env.adjoin((Frame) matchresult), globals);
			if (isp == KStream.theEmptyStream) {
				isp = KStream.theEmptyStream;
			}
			else if (isp.isSingletonStream()) {
				if (isp != Globals.FALSE) {
					isp = matchresult;
				}
				else {
					isp = KStream.theEmptyStream;
				}
			}
			else {
				isp = isp.flatmap(new GenericInternalFunction(this, 4, matchresult));
			}

			return isp;
		}

		public Flowable GuardFirstMatch(Environment env, Globals globals) {
			// True only when FeatureId equals the OnErrorResumeNextToTryCatch feature symbol and
			// the head of GenerateCSharpGlobal is FALSE. For example, with C# generation on, that
			// same feature id yields FALSE and the match fails.
			if (env.lookupVariable(FeatureSymbols.EqualP).apply(env.lookupVariable(FeatureSymbols.FeatureId).crossCons(env.lookupVariable(FeatureSymbols.OnErrorResumeNextToTryCatchFeature).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
				if (env.lookupVariable(FeatureSymbols.GenerateCSharpGlobal).getHead() != Globals.FALSE) {
					Flowable falseValue = Globals.FALSE;
					return falseValue;
				}

				return Globals.TRUE; ;
			}

			{
				return Globals.FALSE;
			}
		}

		public Flowable BindFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(FeatureSymbols.FeatureId, exp));
			return cframe;
		}

		public Flowable RejectMatch(Environment env, Globals globals) {
			return Globals.FALSE;
		}

		public Flowable MatchSecondArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return this.ExpandSecondMatch(this.BindSecondArgument(exp.car, cframe, env, globals), env, globals);
			}
			 else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same filtering as ExpandFirstMatch, but a multi-valued guard goes through continuation
		/// label 2.
		/// </summary>
		public Flowable ExpandSecondMatch(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			
			Flowable isp;
			
			isp = null;
			isp = this.GuardSecondMatch(env.adjoin((Frame) matchresult), globals);
			if (isp == KStream.theEmptyStream) {
				isp = KStream.theEmptyStream;
			}
			else if (isp.isSingletonStream()) {
				if (isp != Globals.FALSE) {
					isp = matchresult;
				}
				else {
					isp = KStream.theEmptyStream;
				}
			}
			else {
				isp = isp.flatmap(new GenericInternalFunction(this, 2, matchresult));
			}

			return isp;
		}

		public Flowable GuardSecondMatch(Environment env, Globals globals) {
			// For the OnErrorToTryCatch feature, each value of GenerateCSharpGlobal is passed to
			// continuation 1 (ResolveConditional); any other id fails the guard at once.
			if (env.lookupVariable(FeatureSymbols.EqualP).apply(env.lookupVariable(FeatureSymbols.FeatureId).crossCons(env.lookupVariable(FeatureSymbols.OnErrorToTryCatchFeature).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
				return env.lookupVariable(FeatureSymbols.GenerateCSharpGlobal).flatmap(new GenericInternalFunction(this, 1, env, globals));
			}
			 else {
				return Globals.FALSE;
			}
		}

		public Flowable BindSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(FeatureSymbols.FeatureId, exp));
			return cframe;
		}

		/// <summary>
		/// Acts as an "or". A non-FALSE GenerateCSharpGlobal value passes through; otherwise the
		/// options table is asked about the OnErrorResumeNextToTryCatch feature and each answer
		/// goes to SelectConditional. A symbolic value cannot be decided, so it throws.
		/// </summary>
		public Flowable ResolveConditional(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE) {
				return this.QueryFeatureFlag(env, globals).flatmap(new GenericInternalFunction(this, 0, env, globals));
			}
			else {
				return arg;
			}
		}

		public Flowable QueryFeatureFlag(Environment env, Globals globals) {
			// The features table must hold the wrapped options object that execbody binds;
			// anything else bound there throws. The feature asked is the
			// OnErrorResumeNextToTryCatch symbol unwrapped as a string, not the bound FeatureId.
			if (env.lookupVariable(FeatureSymbols.FeaturesTable) is NativeTypedExpression) {
				return ((UpgradeOptionsWrapper) ((NativeTypedExpression) env.lookupVariable(FeatureSymbols.FeaturesTable)).getNativeInstance()).IsFeatureEnabled(ImportUtils.unWrapAsString(env.lookupVariable(FeatureSymbols.OnErrorResumeNextToTryCatchFeature))) ? Globals.TRUE : Globals.FALSE;
			}
			else {
				throw new UnknownErrorException("Calling a method to a invalid type");
			}
		}

		public Flowable SelectConditional(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			// A decided non-FALSE value is returned unchanged, and FALSE stays FALSE.
			if (arg != Globals.FALSE) {
				return arg;
			}
			else {
				return Globals.FALSE;
			}
		}

		public Flowable ReturnTrue(Environment env, Globals globals) {
			return Globals.TRUE;
		}

		public Flowable MatchTypeArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				// Only a single argument of type RString matches, so a non-string feature name
				// fails here and falls into apply's no-match handling.
				if (AMHelper.isType(FeatureSymbols.RString, exp.car, env, globals)) {
					cframe = cframe.addBinding(new Binding(FeatureSymbols.FeatureId, exp.car));
				}
				else {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFeatureQuery(Environment env, Globals globals) {
			return this.LookupFeatureFlag(env, globals);
		}

		public Flowable LookupFeatureFlag(Environment env, Globals globals) {
			if (env.lookupVariable(FeatureSymbols.FeaturesTable) is NativeTypedExpression) {
				// Asks the options wrapper whether the feature named by the bound string is
				// enabled, and maps the bool to TRUE or FALSE.
				return ((UpgradeOptionsWrapper) ((NativeTypedExpression) env.lookupVariable(FeatureSymbols.FeaturesTable)).getNativeInstance()).IsFeatureEnabled(ImportUtils.unWrapAsString(env.lookupVariable(FeatureSymbols.FeatureId))) ? Globals.TRUE : Globals.FALSE;
			}
			else {
				throw new UnknownErrorException("Calling a method to a invalid type");
			}
		}

		public Flowable BindOnlyArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Accepts any single argument, which lets closure 0 answer FALSE for any one-argument
			// call.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(FeatureSymbols.FeatureId, exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable DenyMatch(Environment env, Globals globals) {
			return Globals.FALSE;
		}

		/// <summary>
		/// globals is not stored. The base keeps env, which apply adjoins match frames onto.
		/// </summary>
		public FeatureClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// When the one-argument match succeeds, branch 3 gives FALSE and branch 2 gives TRUE.
		/// Under CallXOperator, those two branches instead map over every matching frame through
		/// labels 5 and 3, so the result is a stream. Branch 1 reports the options table's answer,
		/// and branch 0 always gives FALSE.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = null, matchres = null;
			switch (closureid) {
				case 3:
					matchres = this.MatchFirstArgument(args, env, globals);
					if (matchres != KStream.theEmptyStream) {
						if (exp != FeatureSymbols.CallXOperator) {
							retval = this.RejectMatch(env.adjoin((Frame) matchres.getHead()), globals);
						}
						else {
							retval = matchres.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
				case 2:
					matchres = this.MatchSecondArgument(args, env, globals);
					if (matchres != KStream.theEmptyStream) {
						if (exp != FeatureSymbols.CallXOperator) {
							retval = this.ReturnTrue(env.adjoin((Frame) matchres.getHead()), globals);
						}
						else {
							retval = matchres.flatmap(new GenericInternalFunction(this, 3, globals));
						}
					}
					break;
				case 1:
					matchres = this.MatchTypeArgument(args, env, globals);
					if (matchres != KStream.theEmptyStream) {
						retval = this.EvaluateFeatureQuery(env.adjoin((Frame) matchres.getHead()), globals);
					}
					break;
				case 0:
					matchres = this.BindOnlyArgument(args, env, globals);
					if (matchres != KStream.theEmptyStream) {
						retval = this.DenyMatch(env.adjoin((Frame) matchres.getHead()), globals);
					}
					break;
			}
			// With no match, the result under CallXOperator is the empty stream. A symbol
			// expression is returned as is, and any other expression throws.
			if (matchres == KStream.theEmptyStream) {
				if (exp == FeatureSymbols.CallXOperator) {
					retval = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					retval = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}

		/// <summary>
		/// Runs the continuations created by the GenericInternalFunction calls above, so label
		/// numbers must match those passed there. state holds the extra constructor arguments in
		/// order: globals for 5 and 3, the match frame for 4 and 2, and env then globals for 1 and
		/// 0.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retval = null;
			switch (label) {
				case 5:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before use, so that slot is shared by every
					// caller.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = this.RejectMatch(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					// Filtering step for ExpandFirstMatch: each non-FALSE guard value yields the
					// saved frame, and FALSE yields nothing.
					if (arg != Globals.FALSE) {
						retval = (Flowable) state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = this.ReturnTrue(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					if (arg != Globals.FALSE) {
						retval = (Flowable) state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					// Guard continuation of branch 2: decides the GenerateCSharpGlobal value, or
					// falls back to the options table.
					retval = this.ResolveConditional(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 0:
					retval = this.SelectConditional(arg, (Environment) state[0], (Globals) state[1]);
					break;
			}return retval;
		}

		public override ClosureAtom getcopy(Environment env) {
			// A copy keeps only the closure id and is bound to the given environment.
			return new FeatureClosure(this.closureid, env, null);
		}
	}
}
