/*
 * Runs one of four pattern-match-then-rewrite clauses, chosen by closureid, over S-expression
 * forms that describe VB sub declarations and argument segments. Each clause first splits its
 * arguments into a Frame of bindings using the Bind and Match helpers, which return
 * KStream.theEmptyStream when the shape does not match. It then adjoins that frame to the closure
 * environment and builds its result by looking up procedures in that environment and applying
 * them. Clauses 3 and 0 rewrite a declaration's Body and return a sender/event-args segment with
 * the rebuilt declaration; clause 2 turns a two-entry argument segment into two integer
 * definitions; clause 1 builds ColArgs and passes it on. Under CallXOperator, clauses 3 and 0 send
 * each frame through call, and the static InternalFunction.addjoinresult carries the adjoined
 * environment between those two steps.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// A closure over an environment, where closureid selects which clause apply runs and getcopy
	/// keeps that choice when rebinding.
	/// </summary>
	[Serializable()]
	public class ParameterProcedure : ClosureAtom
	{
		/// <summary>
		/// Selects the clause in apply: 3 and 0 take a sub declaration, 2 takes two arguments, and
		/// 1 takes one argument.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null for it.
		/// </summary>
		public ParameterProcedure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Accepts only a list of exactly one element: an empty list, or a list with a second
		/// element, gives the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable ProcessFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			return (ProcessFunctorArguments(exp.car, cframe, env, globals));
		}
		
		/// <summary>
		/// The expression must be a VbSubDeclKeyword functor form; the helper returns it, or null
		/// when it is some other form, and only its fields after the functor are bound.
		/// </summary>
		public Flowable ProcessFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return (BindSevenFields(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// The fields are positional: for (VbSubDecl m t n a i b h), Modifiers=m, Type=t,
		/// MethodName=n, Args=a, Imps=i, Body=b and HandlesName=h. A field count other than seven
		/// gives the empty stream. ExecuteQueryRule reads these names back in the same order when
		/// it rebuilds the declaration.
		/// </summary>
		public Flowable BindSevenFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 7)
			{
				// addBinding's return value is kept in cframe, so each step extends the frame
				// built by the one before it.
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable) exp.car)));
				exp = exp.cdr;
				return (cframe);
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Needs an environment in which the seven declaration fields are bound, which is why apply
		/// and call adjoin the match frame first.
		/// </summary>
		public Flowable ExecuteQueryRule(Environment env, Globals globals)
		{
			
			// Replaces Body with a Seq whose arguments are the result of the data-error parameter
			// correction (applied to EventArgsName and Args) with the old Body appended last.
			// forceAllSolutions makes this update happen before the next line reads Body.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventDataErrorParameterCorrection).apply(((Sexp) CachedCompounds.EventArgsName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend(env.lookupVariable(SymbolTable2.Body).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// Returns a Seq holding the event-parameter change applied to two things: a segment of
			// two VbArg entries (sender and event args, each with FALSE and a constructor call),
			// and a VbSubDecl rebuilt from the seven bindings, including the Body just updated.
			return (env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) CachedCompounds.EventSenderName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) CachedCompounds.EventArgsName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Needs exactly two elements, bound as EventParamName and Args in that order; any other
		/// length gives the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.EventParamName, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car)));
				exp = exp.cdr;
				return (cframe);
			}
			return (KStream.theEmptyStream);
		}
		
		public Flowable SolveGoal(Environment env, Globals globals)
		{
			return (SolveFirstClause(env, globals));
		}
		
		/// <summary>
		/// Matches the head of the Args value against a segment of exactly two VbArg entries. On a
		/// match, the first resulting frame is adjoined and the integer definitions are built;
		/// otherwise an empty Segment is returned.
		/// </summary>
		public Flowable SolveFirstClause(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolTable2.Args).getHead();
			
			Flowable binds = null;
			
			Frame cframe = PairFrame.nil;
			// MatchSegmentPattern gives the empty stream when Args is not a SegmentAtom, when the
			// segment is empty, or when its entries do not match.
			if ((binds = MatchSegmentPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) binds.getHead());
				return (SolveRemainingClauses(env, globals));
			}
			
			// This is the fallback path: no new bindings are added, and Segment is applied to an
			// empty list.
			binds = PairFrame.nil;
			env = env.adjoin((Frame) binds.getHead());
			return (env.lookupVariable(SymbolTable2.Segment).apply(Compound.nil, (Flowable) null, globals));
		}
		
		/// <summary>
		/// Needs Param1 and Param2, which the segment match binds.
		/// </summary>
		public Flowable SolveRemainingClauses(Environment env, Globals globals)
		{
			// The one-element compound holding DataErrorName is built on first use and then reused
			// from the shared CachedCompounds slot.
			if (CachedCompounds.EventCompoundSlot04 == null)
			{
				CachedCompounds.EventCompoundSlot04 = new Compound(CachedCompounds.DataErrorName, Compound.nil);
			}
			// Logs the behaviour note through LogDifferentBehaviorEwi; forceAllSolutions makes it
			// run now and not lazily.
			env.lookupVariable(SymbolTable2.LogDifferentBehaviorEwi).apply(CachedCompounds.EventCompoundSlot04, (Flowable) null, globals).forceAllSolutions();
			// Builds Segment(Def(Param1, Integer(), ZeroValue), Def(Param2, Integer(),
			// ZeroValue)), which declares each of the two matched parameters as an integer with
			// the cached zero value.
			return (env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.Param1).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(((Sexp) CachedCompounds.ZeroValue).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.Param2).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(((Sexp) CachedCompounds.ZeroValue).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
		}
		
		public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return (MatchSegmentElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Matches the first entry with MatchExpression, then hands each resulting frame to call
		/// label 1 together with the remaining entries. That step requires exactly one more entry,
		/// so a segment such as (VbArg a), or one with three VbArg entries, produces no frame.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				Flowable f = MatchExpression(exp.car, cframe, env, globals);
				
				return (f.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals)));
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Called from call label 1 with the remaining segment entries and the frame that already
		/// holds F1, Type1 and Param1.
		/// </summary>
		public Flowable MatchFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			return (MatchTripleExpression(exp.car, cframe, env, globals));
		}
		
		public Flowable MatchTripleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return (BindThreeArguments(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Adds F2, Type2 and Param2 to the frame carried over from the first entry, so the final
		/// frame holds the fields of both entries.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.F2, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Type2, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Param2, (Flowable) exp.car)));
				exp = exp.cdr;
				return (cframe);
			}
			return (KStream.theEmptyStream);
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return (BindThreeValues(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Binds the first segment entry's three VbArg fields as F1, Type1 and Param1; a field
		/// count other than three gives the empty stream.
		/// </summary>
		public Flowable BindThreeValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.F1, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Type1, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Param1, (Flowable) exp.car)));
				exp = exp.cdr;
				return (cframe);
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// A one-element argument list binds its element as Exp. An empty list, or one with more
		/// than one element, gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			
			cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car)));
			return (cframe);
		}
		
		public Flowable DefineAndSolve(Environment env, Globals globals)
		{
			// Builds the compound holding CellEventArgsTypeName on first use and then reuses it
			// from the shared slot.
			if (CachedCompounds.EventCompoundSlot38 == null)
			{
				CachedCompounds.EventCompoundSlot38 = new Compound(CachedCompounds.CellEventArgsTypeName, Compound.nil);
			}
			((Sexp) env.defineVariable(SymbolTable2.ColArgs, env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot38, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			// Passes the bound Exp and the new ColArgs to ChangeCallEventParams, and its result is
			// the clause's result.
			return (env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// The entry check for clause 0, which has the same shape rules as ProcessFirstArgument.
		/// </summary>
		public Flowable ProcessSevenParameters(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			return (ProcessSevenFunctor(exp.car, cframe, env, globals));
		}
		
		public Flowable ProcessSevenFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return (BindSevenParameters(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Binds the same seven positional fields, in the same order, as BindSevenFields;
		/// ExecuteAltQueryRule depends on these names.
		/// </summary>
		public Flowable BindSevenParameters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 7)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable) exp.car)));
				exp = exp.cdr;
				return (cframe);
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Has the same shape as ExecuteQueryRule, except that Body is prefixed with the
		/// cell-value-pushed correction in place of the data-error one.
		/// </summary>
		public Flowable ExecuteAltQueryRule(Environment env, Globals globals)
		{
			
			// Body is overwritten first, so the declaration rebuilt on the next line carries the
			// corrected body.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventCellValuePushedParameterCorrection).apply(((Sexp) CachedCompounds.EventArgsName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend(env.lookupVariable(SymbolTable2.Body).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			return (env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) CachedCompounds.EventSenderName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) CachedCompounds.EventArgsName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals));
		}
		
		/// <summary>
		/// The continuation for GenericInternalFunction. The label chooses the step, and state
		/// holds the values given when it was constructed: globals alone for labels 2 and 0, and
		/// the rest of the segment, env and globals for label 1.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				
				case 2: 
					// Adjoins the frame to this closure's own env field, not to a state value; the
					// result passes through the static addjoinresult before it is used.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return ExecuteQueryRule(InternalFunction.addjoinresult, (Globals) state[0]);
					
				case 1: 
					// The continuation of the two-entry segment match, which checks the second
					// entry against the frame from the first.
					return MatchFirstPattern((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return ExecuteAltQueryRule(InternalFunction.addjoinresult, (Globals) state[0]);
				
				default: 
					return (null);
				
			}
		}
		
		/// <summary>
		/// Runs the clause selected by closureid. When exp is CallXOperator, clauses 3 and 0
		/// flatmap over every matching frame; otherwise only the first frame is used. Clauses 2 and
		/// 1 always use the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable flow = null;
			
			Flowable binds = null;
			
			switch (closureid)
			{
				
				case 3: 
					binds = ProcessFirstArgument(args, env, globals);
					if (binds != KStream.theEmptyStream)
					{
						if (exp != ((Sexp) SymbolTable2.CallXOperator))
						{
							flow = ExecuteQueryRule(env.adjoin((Frame) binds.getHead()), globals);
						}
						else
						{
							flow = binds.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				
				
				case 2: 
					binds = BindTwoArguments(args, env, globals);
					if (binds != KStream.theEmptyStream)
					{
						flow = SolveGoal(env.adjoin((Frame) binds.getHead()), globals);
					}
					break;
				
				
				case 1: 
					binds = BindSingleArgument(args, env, globals);
					if (binds != KStream.theEmptyStream)
					{
						flow = DefineAndSolve(env.adjoin((Frame) binds.getHead()), globals);
					}
					break;
				
				
				case 0: 
					binds = ProcessSevenParameters(args, env, globals);
					if (binds != KStream.theEmptyStream)
					{
						if (exp != ((Sexp) SymbolTable2.CallXOperator))
						{
							flow = ExecuteAltQueryRule(env.adjoin((Frame) binds.getHead()), globals);
						}
						else
						{
							flow = binds.flatmap(new GenericInternalFunction(this, 0, globals));
						}
					}
					break;
				
			}
			
			// When the match fails, the result depends on exp: CallXOperator gives the empty
			// stream, a SymbolAtom is returned as it is, and any other value throws
			// OutOfTheLanguageException.
			if (binds == KStream.theEmptyStream)
			{
				if (exp == ((Sexp) SymbolTable2.CallXOperator))
				{
					flow = ((Flowable) KStream.theEmptyStream);
				}
				else
				{
					if (exp is SymbolAtom)
					{
						flow = ((Flowable) exp);
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return (flow);
		}
		
		/// <summary>
		/// Keeps closureid and swaps in the new environment; null is safe to pass for globals
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (new ParameterProcedure(closureid, env, null));
		}
	}
}
