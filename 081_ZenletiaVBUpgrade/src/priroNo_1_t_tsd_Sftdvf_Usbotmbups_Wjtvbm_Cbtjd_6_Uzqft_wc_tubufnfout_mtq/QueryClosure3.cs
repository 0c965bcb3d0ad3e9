/*
 * Implements four argument-matching closures, chosen by closureid. Each one turns the argument
 * list into a binding Frame, or into KStream.theEmptyStream when the arguments do not fit, and
 * then evaluates a body in env extended with that frame. Matchers 3 and 2 can produce several
 * frames; when the closure is invoked with CallXOperator, their bodies run over every frame
 * through GenericInternalFunction objects that call back into call with labels 3 and 2. Labels 1
 * and 0 of call serve ProveThenFlatMap and ProveInterleaved. Bodies look up helper functions such
 * as FixStatement or Format by symbol in the environment and apply them.
 */
using System;
using System.Collections;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

using ArrayList = System.Collections.ArrayList;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	
	[Serializable()]
	public class QueryClosure3:ClosureAtom
	{
		/// <summary>
		/// Picks which matcher and body pair apply runs, and getcopy carries it over; only ids 0 to
		/// 3 are handled, and with any other id apply returns null.
		/// </summary>
		public int closureid = (int) 0;
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals on each invocation
		/// instead.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// A matcher's result is compared by reference with KStream.theEmptyStream to detect a
		/// failed match; otherwise the head of the result is taken as the Frame for the body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable solutions = null;
			Flowable candidate = null;
			switch (closureid)
			{
				
				case 3: 
					candidate = ProveUnaryGoal(args, env, globals);
					if (candidate != KStream.theEmptyStream)
					{
						// Without CallXOperator only the first matching frame is evaluated; with
						// it, every frame is, through flatmap with label 3.
						if ((exp != MigrationSymbols.CallXOperator))
						{
							solutions = this.ExecuteQuery(env.adjoin((Frame) candidate.getHead()), globals);
						}
						else
						{
							solutions = candidate.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				
				case 2: 
					candidate = ProveSingleArgument(args, env, globals);
					if (candidate != KStream.theEmptyStream)
					{
						if ((exp != MigrationSymbols.CallXOperator))
						{
							solutions = FetchFrameValue(env.adjoin((Frame) candidate.getHead()), globals);
						}
						else
						{
							solutions = candidate.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					break;
				
				case 1: 
					// Cases 1 and 0 ignore exp here and always evaluate their body against the
					// first frame only.
					candidate = ParseTypedPair(args, env, globals);
					if (candidate != KStream.theEmptyStream)
					{
						solutions = SolveRelation(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
				
				case 0: 
					candidate = ParseSingleBinding(args, env, globals);
					if (candidate != KStream.theEmptyStream)
					{
						solutions = ResolveRelation(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
				}
			// On a failed match, CallXOperator gets an empty stream, a SymbolAtom exp is returned
			// unchanged as the result, and any other exp raises OutOfTheLanguageException.
			if (candidate == KStream.theEmptyStream)
			{
				if ((exp == MigrationSymbols.CallXOperator))
				{
					solutions = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						solutions = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return solutions;
		}
		
		/// <summary>
		/// Callback target for the GenericInternalFunction and GenericPromise objects created in
		/// this class; state holds the values captured when each was built, in the same order they
		/// were packed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 3: 
					// The extended environment is first stored in the static
					// InternalFunction.addjoinresult, which is shared across all closures, and is
					// then passed to the body.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExecuteQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = FetchFrameValue(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1: 
					result = BindPattern((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					result = ProveIfIsType((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Gives a closure with the same id bound to another environment; null globals is harmless
		/// because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure3(closureid, env, null);
		}
		/// <summary>
		/// Matcher for id 3, which needs exactly two arguments. For (e (cast s t1 t2)), where cast
		/// is CastKeyword and s passes the RStatement check, the frame binds SourceExpression to e,
		/// TargetStat to s and TypesSymbol to a segment of (t1 t2).
		/// </summary>
		public Flowable ProveUnaryGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SourceExpression, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// True only when one element remains after the first, so argument lists of one element
			// or of three or more fail.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ProveWithFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp is not a CastKeyword form; otherwise its cdr holds the
			// cast's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CastKeyword)) != null)
			{
				return ProveTypedArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first cast argument must pass the RStatement type check; everything after it goes to
		/// BindSegment.
		/// </summary>
		public Flowable ProveTypedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				if (AMHelper.isType(MigrationSymbols.RStatement, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(MigrationSymbols.TargetStat, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to the list end, so it can be empty; the extended frame
			// itself is returned as the single match.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.TypesSymbol, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public Flowable ExecuteQuery(Environment env, Globals globals)
		{
			// Applies the FixStatement function to the list (SourceExpression TargetStat) and
			// returns its result.
			return env.lookupVariable(MigrationSymbols.FixStatement).apply(env.lookupVariable(MigrationSymbols.SourceExpression).crossCons(env.lookupVariable(MigrationSymbols.TargetStat).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matcher for id 2: the first argument is skipped without being bound, and exactly one
		/// more must follow.
		/// </summary>
		public Flowable ProveSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ProveThenFlatMap(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveThenFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __temp1 = null;
			__temp1 = ProveInterleaved(exp, cframe, env, globals);
			
			// Each frame coming from the type tests is passed through label 1 (BindPattern), which
			// binds TargetStat to exp.
			return __temp1.flatmap(new GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		
		public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TargetStat, exp));
			return cframe;
		}
		
		/// <summary>
		/// Gives one frame per type test that exp passes, RModuleDeclaration and then RStatement,
		/// so the stream holds zero, one or two frames.
		/// </summary>
		public Flowable ProveInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpCframe = cframe;
			Flowable __temp2 = null;
			__temp2 = ProveIfIsOtherType(exp, cframe, env, globals);
			
			// The RStatement test is not called here; it is packed into a GenericPromise that
			// reaches ProveIfIsType through call with label 0.
			return __temp2.interleave(new GenericPromise(this, 0, new object[]{exp, tmpCframe, env, globals}));
		}
		
		/// <summary>
		/// A type test returns the unchanged frame as a single match, or an empty stream when exp
		/// fails.
		/// </summary>
		public Flowable ProveIfIsType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(MigrationSymbols.RStatement, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		public Flowable ProveIfIsOtherType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(MigrationSymbols.RModuleDeclaration, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Body for id 2: the result is just the second argument, once for each frame that was
		/// evaluated.
		/// </summary>
		public Flowable FetchFrameValue(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.TargetStat);
		}
		
		/// <summary>
		/// Matcher for id 1: exactly two arguments, where the first must pass the VbExpression
		/// check (bound as OriginalExp) and the second the RExpression check (bound as TargetExp).
		/// </summary>
		public Flowable ParseTypedPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				if (AMHelper.isType(MigrationSymbols.VbExpression, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(MigrationSymbols.OriginalExp, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (AMHelper.isType(MigrationSymbols.RExpression, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(MigrationSymbols.TargetExp, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for id 1. It first defines OriginalType by running the symbol table's GetType on
		/// OriginalExp, then NewVarName from GetNewVarName with TempAuxVarName and that type. This
		/// order is needed because each step reads the variable defined before it, and
		/// forceAllSolutions evaluates each one at once.
		/// </summary>
		public Flowable SolveRelation(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(MigrationSymbols.OriginalType, MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.OriginalExp).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(MigrationSymbols.NewVarName, env.lookupVariable(MigrationSymbols.GetNewVarName).apply((Compound) SexpressionAtoms.TempAuxVarName.crossCons(env.lookupVariable(MigrationSymbols.OriginalType).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			// Builds DefList over an empty Segment followed by a Segment holding one Def of
			// NewVarName, with ResResult of OriginalType and TargetExp as its further arguments.
			return env.lookupVariable(MigrationSymbols.DefListKeyword).apply(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(MigrationSymbols.DefKeyword).apply(env.lookupVariable(MigrationSymbols.NewVarName).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.OriginalType).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TargetExp).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matcher for id 0: exactly two arguments, where the first is ignored and the second is
		/// bound to UnexpectedStat without any type check.
		/// </summary>
		public Flowable ParseSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.UnexpectedStat, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for id 0. It formats UnexpectedStat as text into FormatedStr, replaces newline
		/// characters with spaces, and cuts the text to at most IntOneHundredFifty characters. Min
		/// keeps Substring's end inside the text: with a limit of 150, a 200-character text is cut
		/// to 150 and a 40-character one stays 40.
		/// </summary>
		public Flowable ResolveRelation(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(MigrationSymbols.FormatedStr, env.lookupVariable(MigrationSymbols.Format).apply((Compound) Compound.nil.crossCons(SexpressionAtoms.TildeAFormat.crossCons(env.lookupVariable(MigrationSymbols.UnexpectedStat).crossCons((Flowable) Compound.nil))), null, globals))).forceAllSolutions();
			// The one-element newline list is built once and cached in a shared static slot for
			// later calls.
			if (SexpressionAtoms.CompoundSlot19 == null)
			{
				SexpressionAtoms.CompoundSlot19 = new Compound(SexpressionAtoms.NewLineCharacter, (Compound) Compound.nil);
			}
			((Sexp) env.setVariable(MigrationSymbols.FormatedStr, env.lookupVariable(MigrationSymbols.ReplaceChars).apply(env.lookupVariable(MigrationSymbols.FormatedStr).crossCons(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(SexpressionAtoms.CompoundSlot19, null, globals).crossCons(SexpressionAtoms.SpaceCharacter.crossCons((Flowable) Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp) env.setVariable(MigrationSymbols.FormatedStr, env.lookupVariable(MigrationSymbols.Substring).apply(env.lookupVariable(MigrationSymbols.FormatedStr).crossCons(SexpressionAtoms.IntZero.crossCons(env.lookupVariable(MigrationSymbols.Min).apply(SexpressionAtoms.IntOneHundredFifty.crossCons(env.lookupVariable(MigrationSymbols.StringLength).apply(env.lookupVariable(MigrationSymbols.FormatedStr).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals))).forceAllSolutions();
			// Returns a Seq of the LogAndGetEwi result for LogmInvalidStatement with
			// CurrentSubName, followed by BlockRem applied to the shortened text.
			return env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.LogAndGetEwi).apply(env.lookupVariable(MigrationSymbols.LogmInvalidStatement).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.BlockRemKeyword).apply(env.lookupVariable(MigrationSymbols.FormatedStr).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
	}
	
}
