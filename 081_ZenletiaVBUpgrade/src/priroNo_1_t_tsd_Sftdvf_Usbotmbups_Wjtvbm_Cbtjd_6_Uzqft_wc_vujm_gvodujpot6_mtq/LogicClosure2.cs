/*
 * Implements six numbered closures of a Lisp-style runtime in one class, and the id passed to the
 * constructor picks, inside apply, which argument check and body run. The bodies read and write
 * environment variables named in SymbolCatalog, so they share state such as the exception counter,
 * the current message and stack trace, and the log port. Closure 1 takes a message and a stack
 * trace and passes a closure 2 to Utils.ExecuteSynchronized. When reporting is on, closure 2
 * prints a count line and runs closure 3 under TryCatch, with closure 4 as the handler. Closure 3
 * writes the report to a file port and the log, closure 5 may call WriteExceptionsReport, and
 * closure 0 runs simplification passes over one segment.
 */
#region Using directives

using System;
using System.Diagnostics;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

#endregion

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
	#region LogicClosure2

	/// <summary>
	/// Serializable so that an instance can be serialized with its closureid; the environment it
	/// captures is held by the ClosureAtom base and used as env in apply.
	/// </summary>
	[Serializable()]
	public class LogicClosure2 : ClosureAtom
	{
		#region Methods

		/// <summary>
		/// Closure 5 body. It applies GreaterThanOp to (ExceptionCounter QuoteSymbol). A FALSE head
		/// returns TRUE with no side effects; any other head calls WriteExceptionsReport with an
		/// empty argument list and returns that call's result.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			if (((object) env.lookupVariable(SymbolCatalog.GreaterThanOp).apply(env.lookupVariable(SymbolCatalog.ExceptionCounter).crossCons(
					((Sexp) VisualBasicNameTable.QuoteSymbol).crossCons((Flowable) Compound.nil)), null, globals).getHead() == (object) Globals.FALSE))
			{
				return Globals.TRUE;
			}
			else
			{
				return env.lookupVariable(SymbolCatalog.WriteExceptionsReport).apply((Compound) Compound.nil, null, globals);
			}
		}

		/// <summary>
		/// Argument check for closure 1. Exactly two arguments become a frame that binds
		/// ExceptionMessage to the first and StackTraceText to the second. Any other count returns
		/// theEmptyStream, which apply reads as a mismatch. For example, (msg trace) binds both,
		/// while (msg) fails.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame ans = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				ans = ans.addBinding(new Binding(SymbolCatalog.ExceptionMessage, 
					(Flowable) exp.car));
				exp = exp.cdr;
				ans = ans.addBinding(new Binding(SymbolCatalog.StackTraceText, 
					(Flowable) exp.car));
				exp = exp.cdr;
				return ans;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Closure 1 body. It runs with ExceptionMessage and StackTraceText bound, and those
		/// bindings reach closure 2 through the environment that closure captures.
		/// </summary>
		public Flowable EvaluateAssert(Environment env, Globals globals)
		{
			return ExecuteSynchronized(env, globals);
		}

		/// <summary>
		/// Builds closure 2 over the current environment, unwraps it with
		/// ImportUtils.unWrapAsObject and passes it to Utils.ExecuteSynchronized. This method
		/// returns nil whatever that call does.
		/// </summary>
		public Flowable ExecuteSynchronized(Environment env, Globals globals)
		{
			Utils.ExecuteSynchronized((Sexp) ImportUtils.unWrapAsObject(new LogicClosure2(2, env, globals)));
			return Compound.nil;
		}

		/// <summary>
		/// Argument check for closure 4, the TryCatch handler. It binds ExceptionText and
		/// StackTrace from exactly two arguments, and returns theEmptyStream for any other count.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame ans = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				ans = ans.addBinding(new Binding(SymbolCatalog.ExceptionText, 
					(Flowable) exp.car));
				exp = exp.cdr;
				ans = ans.addBinding(new Binding(SymbolCatalog.StackTrace, 
					(Flowable) exp.car));
				exp = exp.cdr;
				return ans;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Closure 4 body. It ignores the bound exception and stack trace and answers nil, so the
		/// handler adds nothing beyond nil.
		/// </summary>
		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Closure 2 body. When the head of ReportExceptions is FALSE, reporting is off and TRUE is
		/// returned at once; otherwise the console line and the file report run.
		/// </summary>
		public Flowable EvaluateOr(Environment env, Globals globals)
		{
			if (((object) env.lookupVariable(SymbolCatalog.ReportExceptions).getHead() == (object) Globals.FALSE))
			{
				return Globals.TRUE;
			}
			else
			{
				return EvaluateSecondBranch(env, globals);
			}
		}

		/// <summary>
		/// Writes one line through Wc: Format(nil, ExceptionCountFormat, ExceptionCounter), joined
		/// with ExceptionMessage. The counter is read here before closure 3 adds IncrementStep, so
		/// this line shows the old value while the report written by closure 3 shows the new one.
		/// </summary>
		public Flowable EvaluateSecondBranch(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.Wc).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Format).apply(
					((Sexp) Compound.nil).crossCons(((Sexp) VisualBasicNameTable.ExceptionCountFormat).crossCons(env.lookupVariable(SymbolCatalog.ExceptionCounter).crossCons(
						(Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExceptionMessage).crossCons(
						(Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Runs closure 3, which writes the report, through TryCatch with closure 4 as the
			// handler and TRUE as a third argument, and returns TryCatch's result.
			return env.lookupVariable(SymbolCatalog.TryCatch).apply(new LogicClosure2(3, env, globals).crossCons(new LogicClosure2(4, env, globals).crossCons(
				((Sexp) Globals.TRUE).crossCons((Flowable) Compound.nil))), null, globals);
		}

		/// <summary>
		/// Closure 3 body. The order matters: the port must be open before any AppendPort, the
		/// counter is raised before it is formatted, and the port is closed and reset to nil last.
		/// </summary>
		public Flowable ApplyStateUpdate(Environment env, Globals globals)
		{
			// Opens a port only when IsNull reports ExceptionsLogPort as null, and keeps a port
			// that is already open. The path is PathDevice, LogPathSeparator, PathDirectory and
			// ExceptionsLogFileName joined by StringAppend.
			if (((object) env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.ExceptionsLogPort).crossCons(
					(Flowable) Compound.nil), null, globals).getHead() == (object) Globals.FALSE))
			{
				((Flowable) Globals.TRUE).forceAllSolutions();
			}
			else
			{
				env.setVariable(SymbolCatalog.ExceptionsLogPort, env.lookupVariable(SymbolCatalog.CreateFilePort).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(
					env.lookupVariable(SymbolCatalog.PathDevice).crossCons(((Sexp) VisualBasicNameTable.LogPathSeparator).crossCons(
						env.lookupVariable(SymbolCatalog.PathDirectory).crossCons(((Sexp) VisualBasicNameTable.ExceptionsLogFileName).crossCons(
							(Flowable) Compound.nil)))), null, globals).crossCons((Flowable) Compound.nil), null, globals)).forceAllSolutions();
			}
			// Adds IncrementStep to ExceptionCounter through PlusOp; every line written below uses
			// the new value.
			env.setVariable(SymbolCatalog.ExceptionCounter, env.lookupVariable(SymbolCatalog.PlusOp).apply(env.lookupVariable(SymbolCatalog.ExceptionCounter).crossCons(
				((Sexp) VisualBasicNameTable.IncrementStep).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();

			// Format argument lists of the form (nil text) are built on first use and cached in
			// static fields of VisualBasicNameTable, where every instance shares them.
			if (((object) VisualBasicNameTable.SeparatorLineArgs == null))
			{
				VisualBasicNameTable.SeparatorLineArgs = new Compound((Sexp) Compound.nil, 
					new Compound((Sexp) VisualBasicNameTable.SeparatorLineText, (Compound) Compound.nil));
			}
			// The file report is written in this order: separator, exception number, the message
			// between MessagePrefix and MessageSuffix, stack trace header, raw stack trace text,
			// footer.
			env.lookupVariable(SymbolCatalog.AppendPort).apply(env.lookupVariable(SymbolCatalog.ExceptionsLogPort).crossCons(
				env.lookupVariable(SymbolCatalog.Format).apply(VisualBasicNameTable.SeparatorLineArgs, null, globals).crossCons(
					(Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.AppendPort).apply(env.lookupVariable(SymbolCatalog.ExceptionsLogPort).crossCons(
				env.lookupVariable(SymbolCatalog.Format).apply(((Sexp) Compound.nil).crossCons(((Sexp) VisualBasicNameTable.ExceptionNumberFormat).crossCons(
					env.lookupVariable(SymbolCatalog.ExceptionCounter).crossCons((Flowable) Compound.nil))), null, globals).crossCons(
					(Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.AppendPort).apply(env.lookupVariable(SymbolCatalog.ExceptionsLogPort).crossCons(
				env.lookupVariable(SymbolCatalog.Format).apply(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(
					((Sexp) VisualBasicNameTable.MessagePrefix).crossCons(env.lookupVariable(SymbolCatalog.ExceptionMessage).crossCons(
						((Sexp) VisualBasicNameTable.MessageSuffix).crossCons((Flowable) Compound.nil))), null, globals).crossCons(
					(Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();

			if (((object) VisualBasicNameTable.StackTraceHeaderArgs == null))
			{
				VisualBasicNameTable.StackTraceHeaderArgs = new Compound((Sexp) Compound.nil, 
					new Compound((Sexp) VisualBasicNameTable.StackTraceHeaderText, (Compound) Compound.nil));
			}
			env.lookupVariable(SymbolCatalog.AppendPort).apply(env.lookupVariable(SymbolCatalog.ExceptionsLogPort).crossCons(
				env.lookupVariable(SymbolCatalog.Format).apply(VisualBasicNameTable.StackTraceHeaderArgs, null, globals).crossCons(
					(Flowable) Compound.nil)), null, globals).forceAllSolutions();
			// The stack trace text is appended as it is, without going through Format.
			env.lookupVariable(SymbolCatalog.AppendPort).apply(env.lookupVariable(SymbolCatalog.ExceptionsLogPort).crossCons(
				env.lookupVariable(SymbolCatalog.StackTraceText).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();

			if (((object) VisualBasicNameTable.ReportFooterArgs == null))
			{
				VisualBasicNameTable.ReportFooterArgs = new Compound((Sexp) Compound.nil, 
					new Compound((Sexp) VisualBasicNameTable.ReportFooterText, (Compound) Compound.nil));
			}
			env.lookupVariable(SymbolCatalog.AppendPort).apply(env.lookupVariable(SymbolCatalog.ExceptionsLogPort).crossCons(
				env.lookupVariable(SymbolCatalog.Format).apply(VisualBasicNameTable.ReportFooterArgs, null, globals).crossCons(
					(Flowable) Compound.nil)), null, globals).forceAllSolutions();

			// Repeats the same six lines through LogMessage at VbLogLevelError. The cached lists
			// used here were filled earlier in this same call, so they are not null.
			env.lookupVariable(SymbolCatalog.LogMessage).apply(env.lookupVariable(SymbolCatalog.Format).apply(VisualBasicNameTable.SeparatorLineArgs, null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.LogMessage).apply(env.lookupVariable(SymbolCatalog.Format).apply(((Sexp) Compound.nil).crossCons(
					((Sexp) VisualBasicNameTable.ExceptionNumberFormat).crossCons(env.lookupVariable(SymbolCatalog.ExceptionCounter).crossCons(
						(Flowable) Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.LogMessage).apply(env.lookupVariable(SymbolCatalog.Format).apply(((Sexp) Compound.nil).crossCons(
					env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp) VisualBasicNameTable.MessagePrefix).crossCons(
						env.lookupVariable(SymbolCatalog.ExceptionMessage).crossCons(((Sexp) VisualBasicNameTable.MessageSuffix).crossCons(
							(Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.LogMessage).apply(env.lookupVariable(SymbolCatalog.Format).apply(VisualBasicNameTable.StackTraceHeaderArgs, null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.LogMessage).apply(env.lookupVariable(SymbolCatalog.StackTraceText).crossCons(
				env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.LogMessage).apply(env.lookupVariable(SymbolCatalog.Format).apply(VisualBasicNameTable.ReportFooterArgs, null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();

			// Closing the port and resetting ExceptionsLogPort to nil makes the null check at the
			// top open a port again on the next report. The method returns what setVariable
			// returns.
			env.lookupVariable(SymbolCatalog.ClosePort).apply(env.lookupVariable(SymbolCatalog.ExceptionsLogPort).crossCons(
				(Flowable) Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(SymbolCatalog.ExceptionsLogPort, (Flowable) Compound.nil);
		}

		/// <summary>
		/// Argument check for closure 0. It returns theEmptyStream when there are no arguments or
		/// more than one; a single argument is bound to TheSegment.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame formals = PairFrame.nil;
			if (((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				formals = formals.addBinding(new Binding(SymbolCatalog.TheSegment, 
					(Flowable) exp.car));
				return formals;
			}
		}

		/// <summary>
		/// Closure 0 body. It copies TheSegment into a newly defined TempResult, then runs it
		/// through SimplifyNopStatements, SimplifyNestedSeqStatements and SimplifyNopStatements
		/// again, storing each result back, and returns the final TempResult.
		/// </summary>
		public Flowable EvaluateDefinition(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.TempResult, 
				env.lookupVariable(SymbolCatalog.TheSegment))).forceAllSolutions();
			env.setVariable(SymbolCatalog.TempResult,
				env.lookupVariable(SymbolCatalog.SimplifyNopStatements).apply(env.lookupVariable(SymbolCatalog.TempResult).crossCons(
					(Flowable) Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.TempResult,
				env.lookupVariable(SymbolCatalog.SimplifyNestedSeqStatements).apply(env.lookupVariable(SymbolCatalog.TempResult).crossCons(
					(Flowable) Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.TempResult,
				env.lookupVariable(SymbolCatalog.SimplifyNopStatements).apply(env.lookupVariable(SymbolCatalog.TempResult).crossCons(
					(Flowable) Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.TempResult);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Chooses the behaviour in apply; ids 0 to 5 are handled, and getcopy carries the id over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only env is passed to the base.
		/// </summary>
		public LogicClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		#endregion

		#region Apply

		/// <summary>
		/// Dispatches on closureid. Each case first checks the arguments, either binding them into
		/// a frame or, for ids 2, 3 and 5, requiring an empty list. The body runs only on a match,
		/// in env adjoined with that frame. An id outside 0 to 5 leaves rv and filtered_args null,
		/// so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rv = (Flowable) null;
			Flowable filtered_args = (Flowable) null;
			switch (closureid)
			{
				case 4:
				filtered_args = BindPairArguments(args, env, globals);
				if ((filtered_args != KStream.theEmptyStream))
				{
					rv = ReturnNil(env.adjoin((Frame) (object) filtered_args.getHead()), globals);
				}
				
				break;
				case 3:
				if (((object) args == (object) Compound.nil))
				{
					filtered_args = PairFrame.nil;
					rv = ApplyStateUpdate(env.adjoin((Frame) (object) filtered_args.getHead()), globals);
				}
				else
				{
					filtered_args = KStream.theEmptyStream;
				}
				
				break;
				case 2:
				if (((object) args == (object) Compound.nil))
				{
					filtered_args = PairFrame.nil;
					rv = EvaluateOr(env.adjoin((Frame) (object) filtered_args.getHead()), globals);
				}
				else
				{
					filtered_args = KStream.theEmptyStream;
				}
				
				break;
				case 5:
				if (((object) args == (object) Compound.nil))
				{
					filtered_args = PairFrame.nil;
					rv = EvaluateNegation(env.adjoin((Frame) (object) filtered_args.getHead()), globals);
				}
				else
				{
					filtered_args = KStream.theEmptyStream;
				}
				
				break;
				case 1:
				filtered_args = BindTwoArguments(args, env, globals);
				if ((filtered_args != KStream.theEmptyStream))
				{
					rv = EvaluateAssert(env.adjoin((Frame) (object) filtered_args.getHead()), globals);
				}
				
				break;
				case 0:
				filtered_args = BindSingleArgument(args, env, globals);
				if ((filtered_args != KStream.theEmptyStream))
				{
					rv = EvaluateDefinition(env.adjoin((Frame) (object) filtered_args.getHead()), globals);
				}
				
				break;
			}
			
			// On an argument mismatch, a CallXOperator exp returns the empty stream, a symbol exp
			// is returned as it is, and any other exp raises OutOfTheLanguageException.
			if ((filtered_args == KStream.theEmptyStream))
			{
				if (((object) exp == (object) SymbolCatalog.CallXOperator))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
					
				}
				
			}
			
			return rv;
		}

		/// <summary>
		/// Copies the closure onto another environment and keeps closureid. Passing null globals
		/// has no effect, since the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LogicClosure2(closureid, env, (Globals) null);
		}

		#endregion
	}

	#endregion
}
