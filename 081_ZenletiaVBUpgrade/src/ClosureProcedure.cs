/*
 * Implements four Kablok procedures in one closure class, with closureid choosing which one runs.
 * The four are: an identity over one argument, a guard that checks a project option and binds a
 * module name plus the remaining arguments, a four-argument step that creates and pretty-prints
 * target modules, and a splitter for strings that start with a backslash. apply matches the
 * argument list against the chosen pattern, which gives a Frame or the empty stream, then adjoins
 * that frame to the captured env and runs the body there. Lazy stream steps come back through
 * call, where each label belongs to one GenericInternalFunction or GenericPromise created here.
 * Side-effecting body steps are forced with forceAllSolutions before the next step reads what they
 * defined.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade
{
	/// <summary>
	/// closureid alone decides the behaviour, so getcopy can rebuild the same procedure over
	/// another environment.
	/// </summary>
	[Serializable()]
	public class ClosureProcedure : ClosureAtom
	{
		/// <summary>
		/// Selects the procedure in apply and is kept by getcopy; apply has cases for 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the id and the environment handed to the base
		/// are kept.
		/// </summary>
		public ClosureProcedure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable matchResult = default(Flowable);
			switch (closureid)
			{
				// Procedure 3 takes exactly one argument, bound to Code, and returns its value.
				case 3 : 
					matchResult = BindFirstArgument(args, env, globals);
					if (matchResult != KStream.theEmptyStream)
					{
						result = GetSelfValue(env.adjoin((Frame) matchResult.getHead()), globals);
					} 
					break;
				// Procedure 2 needs at least one argument and the project option guard; the first
				// argument goes to TargetModuleName and the rest to Rest.
				case 2 : 
					matchResult = EvaluateArguments(args, env, globals);
					if (matchResult != KStream.theEmptyStream)
					{
						// Outside a CallXOperator call only the head frame of the match stream is
						// used, and the body yields nil.
						if (exp != KnownSymbols.CallXOperator)
						{
							result = EmptyResult(env.adjoin((Frame) matchResult.getHead()), globals);
						}
						else
						{
							// Under CallXOperator every matching frame is kept; label 3 in call
							// runs the nil body per frame, so the result has one nil per solution.
							result = matchResult.flatmap(new GenericInternalFunction(this, 3, globals));
						} 
					} 
					break;
				// Procedure 1 takes exactly four arguments, bound in order, and ExecuteProgram
				// performs the module output steps.
				case 1 : 
					matchResult = BindFourParts(args, env, globals);
					if (matchResult != KStream.theEmptyStream)
					{
						result = ExecuteProgram(env.adjoin((Frame) matchResult.getHead()), globals);
					} 
					break;
				// Procedure 0 takes one argument, bound to PathKeyword, and splits it as a path.
				case 0 : 
					matchResult = BindHead(args, env, globals);
					if (matchResult != KStream.theEmptyStream)
					{
						result = ProcessStart(env.adjoin((Frame) matchResult.getHead()), globals);
					} 
					break;
			}
			// On a failed match the result depends on exp: CallXOperator gives the empty stream, a
			// SymbolAtom is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if (matchResult == KStream.theEmptyStream)
			{
				if (exp == KnownSymbols.CallXOperator)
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

		/// <summary>
		/// Resumes lazy steps created in this class; state holds the constructor arguments given
		/// after the label, in the same order, and arg is the stream element being processed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3 : 
					// Label 3 comes from apply case 2, where arg is one frame; the adjoined
					// environment is also stored in the static InternalFunction.addjoinresult
					// before the body runs.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = EmptyResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2 : 
					// Label 2 comes from EvaluateArguments, with state holding the argument tail,
					// env and globals; it adds Rest to the frame.
					result = BindSegmentAt((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1 : 
					// Label 1 comes from ContinueMatch: arg is one value of a multi-valued guard,
					// and the candidate frame in state[0] is kept for each non-FALSE value.
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						// A FALSE guard value drops the frame, contributing nothing to the
						// flatmap.
						return KStream.theEmptyStream;
					} 
					break;
				case 0 : 
					// Label 0 is the delayed tail of InterleaveSegments and resumes the scan one
					// element past the last split, using the original frame and the same segment
					// start.
					result = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
			}
			return result;
		}

		/// <summary>
		/// An empty list or more than one argument returns the empty stream, which apply treats as
		/// a failed match.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = default(Frame);
			result = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(KnownSymbols.Code, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
		}

		public Flowable GetSelfValue(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.Code);
		}

		/// <summary>
		/// Binds the first argument, filters by the guard, then adds Rest per surviving frame; an
		/// empty argument list fails.
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = default(Frame);
			result = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// exp.cdr is captured for label 2, so Rest is bound lazily for each frame that
				// passes the guard.
				return ContinueMatch(AddExpressionBinding(exp.car, result, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			} 
		}

		public Flowable BindSegmentAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to the end of the list; for arguments m a b, Rest covers a
			// b, and for m alone it is an empty segment.
			cframe = cframe.addBinding(new Binding(KnownSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Keeps the frame only when BuildMatcherCall holds in env extended with that frame: a
		/// single non-FALSE value keeps it, FALSE drops it, and a multi-valued result goes through
		/// label 1.
		/// </summary>
		public Flowable ContinueMatch(Flowable matchResult, Environment env, Globals globals)
		{
			if ((matchResult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			Flowable result = default(Flowable);
			result = null;
			result = BuildMatcherCall(env.adjoin((Frame) matchResult), globals);
			if ((result == KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// The singleton result is compared by reference with Globals.FALSE.
				if (!(result == Globals.FALSE))
				{
					result = matchResult;
				}
				else
				{
					result = KStream.theEmptyStream;
				} 
			}
			else
			{
				result = result.flatmap(new GenericInternalFunction(this, 1, matchResult));
			} 
			return result;
		}

		/// <summary>
		/// Applies EqualPredicate to the project option stored under AnalyzeVbaKey and
		/// UpperTrueText; GetProject is applied to an empty argument list.
		/// </summary>
		public Flowable BuildMatcherCall(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply(Compound.nil, null, globals).crossCons(MigrationConstants.AnalyzeVbaKey.crossCons(Compound.nil)), null, globals).crossCons(MigrationConstants.UpperTrueText.crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the argument unevaluated to TargetModuleName.
		/// </summary>
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.TargetModuleName, exp));
			return cframe;
		}

		/// <summary>
		/// The frame's bindings are not read, so a successful match just yields nil.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Example: m s p r binds TargetModuleName, SessionTargetFileName, TargetPath and
		/// RelativeFileName in turn. Length is checked first, so the four car and cdr steps cannot
		/// run off the list.
		/// </summary>
		public Flowable BindFourParts(Compound exp, Environment env, Globals globals)
		{
			Frame result = default(Frame);
			result = PairFrame.nil;
			if (exp.Length() == 4)
			{
				result = result.addBinding(new Binding(KnownSymbols.TargetModuleName, (Flowable) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(KnownSymbols.SessionTargetFileName, (Flowable) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(KnownSymbols.TargetPath, (Flowable) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(KnownSymbols.RelativeFileName, (Flowable) exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
		}

		/// <summary>
		/// The steps run in order because later ones read variables the earlier ones define or
		/// overwrite; PrintExtension and TargetModuleName feed every file name built below.
		/// </summary>
		public Flowable ExecuteProgram(Environment env, Globals globals)
		{
			// PrintExtension is WcpvExtension when ToPrintAWebclassPredicate holds, else
			// PvExtension. It is defined in env so ResetState can change and restore it.
			env.defineVariable(KnownSymbols.PrintExtension, ((env.lookupVariable(KnownSymbols.ToPrintAWebclassPredicate).getHead() != Globals.FALSE ? MigrationConstants.WcpvExtension : MigrationConstants.PvExtension))).forceAllSolutions();
			// A non-null TargetModuleName becomes GetLeftSide of itself; a null one is rebuilt
			// from TargetPath, BackslashText, OutDirectoryNameGlobal and SessionTargetFileName.
			env.setVariable(KnownSymbols.TargetModuleName, (env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.TargetModuleName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(KnownSymbols.GetLeftSide).apply(env.lookupVariable(KnownSymbols.TargetModuleName).crossCons(Compound.nil), null, globals) : env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons(MigrationConstants.BackslashText.crossCons(env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal).crossCons(env.lookupVariable(KnownSymbols.SessionTargetFileName).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
			// Creates the target module named TargetModuleName followed by PrintExtension.
			env.lookupVariable(KnownSymbols.RsCreateTargetModule).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.TargetModuleName).crossCons(env.lookupVariable(KnownSymbols.PrintExtension).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			// Filename1 and Filename2 are the file-name keys of the source and of the updated
			// target name; the rename decision below compares them.
			env.defineVariable(KnownSymbols.Filename1, env.lookupVariable(KnownSymbols.GetFileNameKey).apply(env.lookupVariable(KnownSymbols.RelativeFileName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(KnownSymbols.Filename2, env.lookupVariable(KnownSymbols.GetFileNameKey).apply(env.lookupVariable(KnownSymbols.TargetModuleName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// TRUE when Filename1 is not null.
			Flowable sourceNamePresent = (env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.Filename1).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
			Flowable renameNeeded = Globals.FALSE;
			// renameNeeded becomes TRUE only when both keys are non-null and differ. Equal keys,
			// or a null key on either side, leave it FALSE and skip EvaluateGuard.
			if (sourceNamePresent.getHead() != Globals.FALSE)
			{
				Flowable targetNamePresent = (env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.Filename2).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
				if (targetNamePresent.getHead() != Globals.FALSE)
				{
					renameNeeded = (env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.Filename1).crossCons(env.lookupVariable(KnownSymbols.Filename2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
				}
			}
			((renameNeeded.getHead() == Globals.FALSE ? Globals.TRUE : EvaluateGuard(env, globals))).forceAllSolutions();
			// Reports IdsPrettyPrinting with the VB7 file name of module plus extension, before
			// any design-code switch, so the normal extension is used.
			env.lookupVariable(KnownSymbols.RsUpdateStatus).apply(env.lookupVariable(KnownSymbols.IdsPrettyPrinting).crossCons(env.lookupVariable(KnownSymbols.RsGetVb7FileName).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.TargetModuleName).crossCons(env.lookupVariable(KnownSymbols.PrintExtension).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			((env.lookupVariable(KnownSymbols.IsProcessingDesignCode).getHead() == Globals.FALSE ? Globals.TRUE : ResetState(env, globals))).forceAllSolutions();
			// Runs after the design-code step, which ends by restoring PrintExtension, so the
			// printed file carries the normal extension; its result is the procedure's result.
			return env.lookupVariable(KnownSymbols.RsPrettyPrintFile).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.TargetModuleName).crossCons(env.lookupVariable(KnownSymbols.PrintExtension).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// When IsProcessingDesignCode holds, creates a second module with PvdesExtension, then
		/// puts back the extension chosen in ExecuteProgram, which the final pretty-print reads.
		/// </summary>
		public Flowable ResetState(Environment env, Globals globals)
		{
			env.setVariable(KnownSymbols.PrintExtension, MigrationConstants.PvdesExtension).forceAllSolutions();
			env.lookupVariable(KnownSymbols.RsCreateTargetModule).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.TargetModuleName).crossCons(env.lookupVariable(KnownSymbols.PrintExtension).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(KnownSymbols.PrintExtension, ((env.lookupVariable(KnownSymbols.ToPrintAWebclassPredicate).getHead() != Globals.FALSE ? MigrationConstants.WcpvExtension : MigrationConstants.PvExtension)));
		}

		/// <summary>
		/// Runs only when renameNeeded is TRUE. It looks up, in the project's target module folder,
		/// the module named by the source's complete file name plus ResXExtension.
		/// </summary>
		public Flowable EvaluateGuard(Environment env, Globals globals)
		{
			(env.defineVariable(KnownSymbols.TargetModule, env.lookupVariable(KnownSymbols.QualaraProjectInfoGetTargetModuleFolder).apply(env.lookupVariable(KnownSymbols.GetProject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(env.defineVariable(KnownSymbols.ModuleSymbol, env.lookupVariable(KnownSymbols.QualaraModuleFolderFindModule).apply(env.lookupVariable(KnownSymbols.TargetModule).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.GetFileCompleteName).apply(env.lookupVariable(KnownSymbols.RelativeFileName).crossCons(Compound.nil), null, globals).crossCons(MigrationConstants.ResXExtension.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// The nested conditionals reduce to this: a ModuleSymbol equal to ZeroInteger returns
			// TRUE and changes nothing; otherwise the module is renamed to the source's directory
			// name appended with Filename2.
			return ((env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.ModuleSymbol).crossCons(MigrationConstants.ZeroInteger.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) == Globals.FALSE ? Globals.TRUE : env.lookupVariable(KnownSymbols.QualaraModuleSetModuleName).apply(env.lookupVariable(KnownSymbols.ModuleSymbol).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.GetDirectoryName).apply(env.lookupVariable(KnownSymbols.GetFileCompleteName).apply(env.lookupVariable(KnownSymbols.RelativeFileName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.Filename2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
		}

		/// <summary>
		/// Exactly one argument binds PathKeyword; zero or several arguments fail.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame result = default(Frame);
			result = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(KnownSymbols.PathKeyword, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
		}

		public Flowable ProcessStart(Environment env, Globals globals)
		{
			return ProcessInput(env, globals);
		}

		/// <summary>
		/// Returns what StringKeyword builds from the characters after the second backslash of a
		/// backslash-led string, and nil for any other value.
		/// </summary>
		public Flowable ProcessInput(Environment env, Globals globals)
		{
			Sexp pathValue = env.lookupVariable(KnownSymbols.PathKeyword).getHead();
			Flowable matchResult = default(Flowable);
			Frame cframe = PairFrame.nil;
			// Example: for the characters backslash t m p backslash a dot t x t, the leading
			// backslash is dropped and TempDirSide covers tmp. FileCompleteNameSide then covers
			// a.txt.
			matchResult = MatchStringAtom(pathValue, cframe, env, globals);
			if (matchResult != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				// Only the head frame is used, which is the split at the first backslash after the
				// leading one; crossAppend spreads the segment's characters as the argument list.
				return env.lookupVariable(KnownSymbols.StringKeyword).apply(env.lookupVariable(KnownSymbols.FileCompleteNameSide).crossAppend(Compound.nil), null, globals);
			}
			else
			{
				// A non-string, or a string without a leading backslash and a later one, reaches
				// this binding, which returns a frame for any input, so nil results.
				matchResult = AddHeadBinding(pathValue, PairFrame.nil, env, globals);
				if (matchResult != KStream.theEmptyStream)
				{
					return Compound.nil;
				}
				else
				{
					throw new OutOfTheLanguageException(MigrationConstants.MatchCaseFlag);
				} 
			} 
		}

		public Flowable AddHeadBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ElseKeyword, expr));
			return cframe;
		}

		/// <summary>
		/// Only a StringAtom can match; it becomes a character list so the pattern can walk it.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchTail(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} 
		}

		/// <summary>
		/// The first character must be BackslashCharacter and is consumed before the segment
		/// search; an empty list fails.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(MigrationConstants.BackslashCharacter))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Lazily enumerates split points: TempDirSide grows from iseg until SkipLeadingToken
		/// matches. A match returns at once, and the label 0 promise resumes the scan only when the
		/// tail is demanded.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame preserveFrame = cframe;
			Flowable matchResult = default(Flowable);
			// seg is bound in the frame and then extended in place by setEnd, so it ends just
			// before the matched backslash.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KnownSymbols.TempDirSide, seg));
			while (exp != Compound.nil)
			{
				if (!((matchResult = SkipLeadingToken(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					// preserveFrame, not cframe, goes to the promise, so later splits bind a fresh
					// TempDirSide instead of stacking bindings.
					return matchResult.interleave(new GenericPromise(this, 0, exp, iseg, preserveFrame, env, globals));
				}
				else
				{
					exp = exp.cdr;
				} 
				// Example: scanning past t, m and p moves the end after each; at the backslash the
				// match returns with the segment covering tmp.
				seg.setEnd(exp);
			}
			// Here exp is the end of the list, where SkipLeadingToken fails, so a string with no
			// further backslash yields the empty stream.
			return SkipLeadingToken(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires a backslash at exp and binds whatever follows it.
		/// </summary>
		public Flowable SkipLeadingToken(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(MigrationConstants.BackslashCharacter))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return BindRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs to the end of the list, so FileCompleteNameSide keeps everything
			// after the matched backslash, including further backslashes.
			cframe = cframe.addBinding(new Binding(KnownSymbols.FileCompleteNameSide, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// globals is passed as null, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClosureProcedure(closureid, env, null);
		}
	} //end of class ClosureProcedure
} //end of namespace Zenletia.VBUpgrade
