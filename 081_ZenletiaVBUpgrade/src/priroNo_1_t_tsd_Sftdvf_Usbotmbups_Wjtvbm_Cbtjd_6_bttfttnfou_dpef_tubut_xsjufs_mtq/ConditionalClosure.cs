/*
 * Implements three rule bodies in one closure class, chosen by closureid. One body reads item
 * fields and writes them as a single separator-joined line. The other two each pick a column value
 * from the issue id in the environment. Those two test the issue id against several constants as a
 * short-circuit chain. Each test's result is flatmapped into a GenericInternalFunction whose label
 * routes back through call to the next Reduce step, so the first non-false test ends the chain.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{
	/// <summary>
	/// Closure whose apply runs InitializeEnvironment, EvaluateCase or EvaluateCond for closureid
	/// 2, 1 or 0. Its call method resumes the Reduce steps by label.
	/// </summary>
	[Serializable]
    public class ConditionalClosure : ClosureAtom
	{
		/// <summary>
		/// Calls each item getter with no arguments, stores each result under the matching Item
		/// variable, then writes one line built from those variables.
		/// </summary>
		public Flowable InitializeEnvironment(Environment env, Globals globals)
		{
			// forceAllSolutions drains the stream returned by setVariable, so each assignment
			// takes effect before the next getter runs and before the line is built.
			env.setVariable(KablokSymbols.Itemfeature, (env.lookupVariable(KablokSymbols.GetFeature)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itempath, (env.lookupVariable(KablokSymbols.GetPath)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemlibraryname, (env.lookupVariable(KablokSymbols.GetLibraryName)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemversion, (env.lookupVariable(KablokSymbols.GetVersion)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemguid, (env.lookupVariable(KablokSymbols.GetGuid)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemseverity, (env.lookupVariable(KablokSymbols.GetSeverity)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemdescription, (env.lookupVariable(KablokSymbols.GetDescription)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemparameters, (env.lookupVariable(KablokSymbols.GetParameters)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemscope, (env.lookupVariable(KablokSymbols.GetScope)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemusage, (env.lookupVariable(KablokSymbols.GetUsage)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemtargetfunction, (env.lookupVariable(KablokSymbols.GetTargetFunction)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemsyntaxcontext, (env.lookupVariable(KablokSymbols.GetSyntaxContext)).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemstatname, (env.lookupVariable(KablokSymbols.GetStatName)).apply(Compound.nil, null, globals)).forceAllSolutions();
			// The line is built in a different order from the assignments: severity, feature,
			// description, parameters, scope, usage, target function, syntax context, stat name,
			// path, library name, version, guid. That is 13 values with 12 Columnseparator values
			// between them, joined by StringAppend and passed as Writeline's only argument.
			return (env.lookupVariable(KablokSymbols.Writeline)).apply((env.lookupVariable(KablokSymbols.StringAppend)).apply((env.lookupVariable(KablokSymbols.Itemseverity)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemfeature)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemdescription)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemparameters)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemscope)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemusage)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemtargetfunction)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemsyntaxcontext)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemstatname)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itempath)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemlibraryname)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemversion)).crossCons((env.lookupVariable(KablokSymbols.Columnseparator)).crossCons((env.lookupVariable(KablokSymbols.Itemguid)).crossCons((Flowable)Compound.nil))))))))))))))))))))))))), null ,globals).crossCons((Flowable)Compound.nil),null,globals);
		}

		/// <summary>
		/// Yields Itemstatname when the issue id matches one of three constants or is null, and
		/// otherwise yields MessageLabels.EmptyText.
		/// </summary>
		public Flowable EvaluateCase(Environment env, Globals globals)
		{
			// First test of the chain. Label 4 sends its result to ReduceAndStep, which moves on
			// to the next test only when this one is false.
			Flowable isListed = ((env.lookupVariable(KablokSymbols.EqualP)).apply((env.lookupVariable(KablokSymbols.Issueewiid)).crossCons((env.lookupVariable(KablokSymbols.LogmNotNewRulesArrays)).crossCons((Flowable)Compound.nil)),null,globals));
			// Clauses are tried in order, and a head other than Globals.FALSE counts as true. The
			// last clause tests Globals.TRUE and acts as the else branch.
			return ((!((isListed.flatmap((new GenericInternalFunction(this, 4, new object[] { env, globals }) as InternalFunction))).getHead() == Globals.FALSE))? env.lookupVariable(KablokSymbols.Itemstatname): (!(((env.lookupVariable(KablokSymbols.NullP)).apply((env.lookupVariable(KablokSymbols.Issueewiid)).crossCons((Flowable)Compound.nil),null,globals)).getHead() == Globals.FALSE))? env.lookupVariable(KablokSymbols.Itemstatname): (!(Globals.TRUE.getHead() == Globals.FALSE))? (Flowable)MessageLabels.EmptyText: Globals.FALSE);
		}

		/// <summary>
		/// Label 4 step. A false result means "no match yet", so it tests the issue id against
		/// LogmCollectionIndexLowerbChanged and continues with label 3. Any other constant is
		/// returned at once, which ends the chain.
		/// </summary>
		public Flowable ReduceAndStep(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic result cannot be judged true or false, so the chain stops with an error
			// instead of guessing.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				Flowable next = ((env.lookupVariable(KablokSymbols.EqualP)).apply((env.lookupVariable(KablokSymbols.Issueewiid)).crossCons((env.lookupVariable(KablokSymbols.LogmCollectionIndexLowerbChanged)).crossCons((Flowable)Compound.nil)),null,globals));
				return ((Flowable)next.flatmap((new GenericInternalFunction(this, 3, new object[] { env, globals }) as InternalFunction)));
			}
			
			return arg;
		}

		/// <summary>
		/// Label 3 step: same as ReduceAndStep, but the next test is against
		/// IssueParamarrayargumentdeclarationandusage, continuing with label 2.
		/// </summary>
		public Flowable ReduceAndTail(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				Flowable next = ((env.lookupVariable(KablokSymbols.EqualP)).apply((env.lookupVariable(KablokSymbols.Issueewiid)).crossCons((env.lookupVariable(KablokSymbols.IssueParamarrayargumentdeclarationandusage)).crossCons((Flowable)Compound.nil)),null,globals));
				return ((Flowable)next.flatmap((new GenericInternalFunction(this, 2, new object[] { env, globals }) as InternalFunction)));
			}
			
			return arg;
		}

		/// <summary>
		/// Last step of the EvaluateCase chain: there is nothing left to test, so a false result
		/// stays false and any other constant passes through.
		/// </summary>
		public Flowable ReduceAndFinal(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return arg;
		}

		/// <summary>
		/// Yields a usage label for LogmDefaultProperty issues. For two other issue ids it yields
		/// Itemsyntaxcontext, and for the rest it yields MessageLabels.EmptyText.
		/// </summary>
		public Flowable EvaluateCond(Environment env, Globals globals)
		{
			// LogmDefaultProperty is checked first and returns straight away, so the chain below
			// runs only for other issue ids.
			if (!(((env.lookupVariable(KablokSymbols.EqualP)).apply((env.lookupVariable(KablokSymbols.Issueewiid)).crossCons((env.lookupVariable(KablokSymbols.LogmDefaultProperty)).crossCons((Flowable)Compound.nil)),null,globals)).getHead() == Globals.FALSE))
			{
				return EvaluateClauses(env,globals);
			}

			// This chain has two tests: LogmNotNewRulesArrays here, then
			// IssueParamarrayargumentdeclarationandusage inside ReduceOrStep (label 1).
			Flowable isListed = ((env.lookupVariable(KablokSymbols.EqualP)).apply((env.lookupVariable(KablokSymbols.Issueewiid)).crossCons((env.lookupVariable(KablokSymbols.LogmNotNewRulesArrays)).crossCons((Flowable)Compound.nil)),null,globals));
			return ((!((isListed.flatmap((new GenericInternalFunction(this, 1, new object[] { env, globals }) as InternalFunction))).getHead() == Globals.FALSE))? env.lookupVariable(KablokSymbols.Itemsyntaxcontext): (!(Globals.TRUE.getHead() == Globals.FALSE))? (Flowable)MessageLabels.EmptyText: Globals.FALSE);
		}

		/// <summary>
		/// Maps the head of Issuelatebindingcontextdescription to a usage label. For example, a
		/// head equal to MessageLabels.RhsCategory fails the Lhs test, matches the Rhs test and
		/// returns AssignRhsUsage.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp category = env.lookupVariable(KablokSymbols.Issuelatebindingcontextdescription).getHead();
			// Each Match method returns the empty stream on a mismatch. Comparing by reference
			// against KStream.theEmptyStream therefore detects a match.
			if (!(MatchElseClause(category,PairFrame.nil,env,globals) == KStream.theEmptyStream))
			{
				return MessageLabels.AssignLhsUsage;
			}
			if (!(MatchFirstClause(category,PairFrame.nil,env,globals) == KStream.theEmptyStream))
			{
				return MessageLabels.AssignRhsUsage;
			}
			if (!(MatchSecondClause(category,PairFrame.nil,env,globals) == KStream.theEmptyStream))
			{
				return MessageLabels.ParameterPassUsage;
			}
			if (!(MatchArrowClause(category,PairFrame.nil,env,globals) == KStream.theEmptyStream))
			{
				return MessageLabels.InvocationUsage;
			}
			if (!(MatchLastClause(category,PairFrame.nil,env,globals) == KStream.theEmptyStream))
			{
				return MessageLabels.OtherExpressionsCategory;
			}
			// A category matching none of the five yields the same label as AnotherCategory.
			return MessageLabels.OtherExpressionsCategory;
		}

		/// <summary>
		/// Returns the given frame when expr equals MessageLabels.AnotherCategory under equalp, and
		/// the empty stream otherwise. The four Match methods below follow the same pattern with
		/// their own category.
		/// </summary>
		public Flowable MatchLastClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return ((!(expr.equalp(MessageLabels.AnotherCategory)))? KStream.theEmptyStream: cframe);
		}

		public Flowable MatchArrowClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return ((!(expr.equalp(MessageLabels.CallCategory)))? KStream.theEmptyStream: cframe);
		}

		public Flowable MatchSecondClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return ((!(expr.equalp(MessageLabels.ArgCategory)))? KStream.theEmptyStream: cframe);
		}

		public Flowable MatchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return ((!(expr.equalp(MessageLabels.RhsCategory)))? KStream.theEmptyStream: cframe);
		}

		public Flowable MatchElseClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return ((!(expr.equalp(MessageLabels.LhsCategory)))? KStream.theEmptyStream: cframe);
		}

		/// <summary>
		/// Label 1 step of EvaluateCond's chain: a false result leads to the second test,
		/// continuing with label 0.
		/// </summary>
		public Flowable ReduceOrStep(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				Flowable next = ((env.lookupVariable(KablokSymbols.EqualP)).apply((env.lookupVariable(KablokSymbols.Issueewiid)).crossCons((env.lookupVariable(KablokSymbols.IssueParamarrayargumentdeclarationandusage)).crossCons((Flowable)Compound.nil)),null,globals));
				return ((Flowable)next.flatmap((new GenericInternalFunction(this, 0, new object[] { env, globals }) as InternalFunction)));
			}
			
			return arg;
		}

		/// <summary>
		/// Label 0 ends EvaluateCond's chain: false stays false and any other constant passes
		/// through.
		/// </summary>
		public Flowable ReduceOrFinal(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return arg;
		}

		/// <summary>
		/// Declared with new, so it hides any same-named member of ClosureAtom. apply and getcopy
		/// read this field.
		/// </summary>
		public new int closureid= 0;

		/// <summary>
		/// The globals argument is not stored. The Globals used in evaluation come from the apply
		/// call instead.
		/// </summary>
		public ConditionalClosure(int cid, Environment env, Globals globals) :  base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Resumes a chain step created by GenericInternalFunction. The state array holds the
		/// Environment and Globals, in that order, as built in the three body methods. Labels 4 to
		/// 2 belong to EvaluateCase's chain and 1 to 0 to EvaluateCond's chain.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 4:
					res = ReduceAndStep(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3:
					res = ReduceAndTail(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2:
					res = ReduceAndFinal(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1:
					res = ReduceOrStep(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					res = ReduceOrFinal(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			// A label outside 0 to 4 leaves res as null.
			return res ;
		}

		/// <summary>
		/// Runs the body selected by closureid. Each body takes no arguments, so it runs only when
		/// args is nil.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable res = null;
			Flowable nenv = null;
			switch (closureid)
			{
				case 2:
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						// The body runs in the closure's captured environment extended with the
						// frame taken from PairFrame.nil. Variables it sets therefore land in that
						// new frame.
						res = InitializeEnvironment(env.adjoin((Frame)(object)nenv.getHead()),globals);
					}
					else
					{
						// Marks an argument mismatch. The block after the switch then decides what
						// to return.
						nenv = KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						res = EvaluateCase(env.adjoin((Frame)(object)nenv.getHead()),globals);
					}
					else
					{
						nenv = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						nenv = PairFrame.nil;
						res = EvaluateCond(env.adjoin((Frame)(object)nenv.getHead()),globals);
					}
					else
					{
						nenv = KStream.theEmptyStream;
					}
					break;
			}
			// On a mismatch, the Callxoperator marker turns the failure into an empty stream (no
			// result). A symbol expression is returned as it is, and any other expression raises
			// OutOfTheLanguageException.
			if ((nenv == KStream.theEmptyStream))
			{
				if ((exp == KablokSymbols.Callxoperator))
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Copies keep the same closureid, so a copy runs the same body against the given
		/// environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalClosure(closureid,env,null);
		}
	}
}
