/*
 * Matches one incoming expression against two shapes and builds replacement expressions from
 * functions looked up in the environment. apply binds the argument to the Expression pattern and
 * passes the result to SolveClause. SolveClause first tries a two-part DotRef read and otherwise
 * the AndAssignOperator write shape. The write shape is parsed by a chain of Scan methods joined
 * by flatmap continuations that return through call with labels 0, 1 and 2, each adding bindings
 * to one frame. For a write, SolveBody defines derived names in the environment and branches on
 * IsDesignMode through ifmethod labels 41 and 42; if neither shape matches, the result is
 * Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	[Serializable]
	public class SSDataWidgets_B_SSDBCombo_ForeColor : ClosureAtom
	{
		/// <summary>
		/// Keeps the defining environment in the base closure; apply matches against it as env.
		/// </summary>
		public SSDataWidgets_B_SSDBCombo_ForeColor(Environment env) : 
				base(env)
		{
		}
		/// <summary>
		/// Matches args against the Expression pattern in the closure's own environment, then
		/// solves in the environment that the match produces.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment savedenv;
			savedenv = MUtils.mmpat(
			SymbolAtoms.Expression, args, env);
			{
				return SolveClause(savedenv, globals);
			}
			
		}
		public Flowable SolveClause(Environment env,Globals globals)
		{
			Sexp tmpValue;
			// Only the head of the bound value is examined, so further elements of the matched
			// argument list play no part here.
			tmpValue = env.lookupVariable(
			SymbolAtoms.Expression).getHead();
			Flowable continuation;
			Frame failurecontext;
			failurecontext = PairFrame.nil;
			bool tmpIf;
			// Read shape: the expression must be a DotRef with exactly two parts, bound as XSymbol
			// and YSymbol; the empty stream means no match.
			tmpIf = ((continuation = ScanAssertion(tmpValue, failurecontext, env, globals)) != KStream.theEmptyStream);
			if (tmpIf)
			{
				// Only the first solution frame is taken and adjoined, which makes the XSymbol
				// binding visible to the lookups below.
				env = env.adjoin((Frame) continuation.getHead());
				Flowable continuation1 = env.lookupVariable(
				SymbolAtoms.DotSymbol);
				// The result is DotSymbol applied to ArrowRes of X and IdSymbol of the cached
				// color property list, e.g. DotRef(a, p) becomes DotSymbol(ArrowRes(a),
				// IdSymbol(color atom)).
				Flowable continuation2 = env.lookupVariable(
				SymbolAtoms.ArrowRes).apply(
				env.lookupVariable(
				SymbolAtoms.XSymbol).crossCons(
				Compound.nil), null, globals);
				Flowable continuation3 = env.lookupVariable(
				SymbolAtoms.IdSymbol);
				Compound colorArgs;
				// The one-element argument list is built on first use and stored in CompoundCache
				// so later calls reuse that Compound; ExecuteGoal and ifmethod follow the same
				// lazy pattern.
				if (CompoundCache.ColorPropertyArgs != null)
					colorArgs = CompoundCache.ColorPropertyArgs;
				else
				{
					colorArgs = new Compound(CompoundCache.ColorPropertyAtom, Compound.nil);
					CompoundCache.ColorPropertyArgs = colorArgs;
				}
				
				return continuation1.apply(
				continuation2.crossCons(
				continuation3.apply(colorArgs, null, globals).crossCons(
				Compound.nil)), null, globals);
			}
			else
			{
				// Write shape, tried only after the read shape fails; a match binds ThisKeyword,
				// ComponentSymbol, PropertySymbol, ValueSymbol and TheAssignment in one frame.
				if ((continuation = ExpandGoals(tmpValue, failurecontext, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) continuation.getHead());
					return SolveBody(env, globals);
				}
				
				// Neither shape matched, so the empty compound is the result.
				return Compound.nil;
			}
			
		}
		/// <summary>
		/// Defines two derived names before branching: ComponentRef is DotRef applied to the
		/// matched this and component parts, and FinalComponentName is the AstToString text of
		/// ArrowRes of the component. forceAllSolutions evaluates each definition at once, so both
		/// exist in env before ifmethod reads them.
		/// </summary>
		public Flowable SolveBody(Environment env,Globals globals)
		{
			((Sexp) env.defineVariable(
			SymbolAtoms.ComponentRef, env.lookupVariable(
			SymbolAtoms.DotRef).apply(
			env.lookupVariable(
			SymbolAtoms.ThisKeyword).crossCons(
			env.lookupVariable(
			SymbolAtoms.ComponentSymbol).crossCons(
			Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(
			SymbolAtoms.FinalComponentName, env.lookupVariable(
			SymbolAtoms.AstToString).apply(
			env.lookupVariable(
			SymbolAtoms.ArrowRes).apply(
			env.lookupVariable(
			SymbolAtoms.ComponentSymbol).crossCons(
			Compound.nil), null, globals).crossCons(
			Compound.nil), null, globals))).forceAllSolutions();
			// The two labels are the ones ifmethod handles: 42 runs ExecuteGoal and 41 builds a
			// single assignment. Which branch runs depends on the IsDesignMode value as
			// ifinternalfunction evaluates it.
			return env.lookupVariable(
			SymbolAtoms.IsDesignMode).flatmap(new ifinternalfunction(42, 41, this, env, globals));
		}
		/// <summary>
		/// Builds a two-statement sequence and hands it to the AddPreStats executor over
		/// StatementsControl. The first statement assigns FromOleColor of the matched value to the
		/// color property of the AppearanceName member under ArrowRes of this. The second assigns
		/// IdSymbol(AppearanceName) to the statement member of the component member under
		/// ComponentRef.
		/// </summary>
		public Flowable ExecuteGoal(Environment env,Globals globals)
		{
			((Sexp) env.defineVariable(
			SymbolAtoms.AppearanceName, env.lookupVariable(
			SymbolAtoms.StringAppend).apply(
			env.lookupVariable(
			SymbolAtoms.FinalComponentName).crossCons(
			((Sexp) CompoundCache.AppearanceSuffix).crossCons(
			Compound.nil)), null, globals))).forceAllSolutions();
			Flowable continuation;
			// Looked up before the statements are built; at the end it receives the SeqSymbol
			// result as its single argument.
			continuation = MUtils.the_sexecuting(
			SymbolAtoms.AddPreStats, env.lookupVariable(
			SymbolAtoms.StatementsControl));
			Flowable continuation1 = env.lookupVariable(
			SymbolAtoms.SeqSymbol);
			Flowable continuation2 = env.lookupVariable(
			SymbolAtoms.AssignOperator);
			Flowable continuation3 = env.lookupVariable(
			SymbolAtoms.DotSymbol);
			Flowable continuation4 = env.lookupVariable(
			SymbolAtoms.DotSymbol).apply(
			env.lookupVariable(
			SymbolAtoms.ArrowRes).apply(
			env.lookupVariable(
			SymbolAtoms.ThisKeyword).crossCons(
			Compound.nil), null, globals).crossCons(
			env.lookupVariable(
			SymbolAtoms.IdSymbol).apply(
			env.lookupVariable(
			SymbolAtoms.AppearanceName).crossCons(
			Compound.nil), null, globals).crossCons(
			Compound.nil)), null, globals);
			Flowable continuation5 = env.lookupVariable(
			SymbolAtoms.IdSymbol);
			Compound colorArgs;
			if (CompoundCache.ColorPropertyArgs != null)
				colorArgs = CompoundCache.ColorPropertyArgs;
			else
			{
				colorArgs = new Compound(CompoundCache.ColorPropertyAtom, Compound.nil);
				CompoundCache.ColorPropertyArgs = colorArgs;
			}
			
			// First statement: AssignOperator(DotSymbol(continuation4, IdSymbol(color atom)),
			// FromOleColor(value)).
			Flowable continuation6 = continuation2.apply(
			continuation3.apply(
			continuation4.crossCons(
			continuation5.apply(colorArgs, null, globals).crossCons(
			Compound.nil)), null, globals).crossCons(
			env.lookupVariable(
			SymbolAtoms.FromOleColor).apply(
			env.lookupVariable(
			SymbolAtoms.ValueSymbol).crossCons(
			Compound.nil), null, globals).crossCons(
			Compound.nil)), null, globals);
			Flowable continuation7 = env.lookupVariable(
			SymbolAtoms.AssignOperator);
			Flowable continuation8 = env.lookupVariable(
			SymbolAtoms.DotSymbol);
			Flowable continuation9 = env.lookupVariable(
			SymbolAtoms.DotSymbol);
			Flowable continuation10 = env.lookupVariable(
			SymbolAtoms.ArrowRes).apply(
			env.lookupVariable(
			SymbolAtoms.ComponentRef).crossCons(
			Compound.nil), null, globals);
			Flowable continuation11 = env.lookupVariable(
			SymbolAtoms.IdSymbol);
			Compound memberArgs;
			if (CompoundCache.ComponentMemberArgs != null)
				memberArgs = CompoundCache.ComponentMemberArgs;
			else
			{
				memberArgs = new Compound(CompoundCache.ComponentMemberAtom, Compound.nil);
				CompoundCache.ComponentMemberArgs = memberArgs;
			}
			
			// Target object for the second statement: DotSymbol(ArrowRes(ComponentRef),
			// IdSymbol(component member atom)).
			Flowable continuation12 = continuation9.apply(
			continuation10.crossCons(
			continuation11.apply(memberArgs, null, globals).crossCons(
			Compound.nil)), null, globals);
			Flowable continuation13 = env.lookupVariable(
			SymbolAtoms.IdSymbol);
			Compound statementArgs;
			if (CompoundCache.StatementMemberArgs != null)
				statementArgs = CompoundCache.StatementMemberArgs;
			else
			{
				statementArgs = new Compound(CompoundCache.StatementMemberAtom, Compound.nil);
				CompoundCache.StatementMemberArgs = statementArgs;
			}
			
			// Nesting from the inside out: the second assignment, then SeqSymbol over both
			// assignments in order, then the executor over that one sequence.
			return continuation.apply(
			continuation1.apply(
			continuation6.crossCons(
			continuation7.apply(
			continuation8.apply(
			continuation12.crossCons(
			continuation13.apply(statementArgs, null, globals).crossCons(
			Compound.nil)), null, globals).crossCons(
			env.lookupVariable(
			SymbolAtoms.IdSymbol).apply(
			env.lookupVariable(
			SymbolAtoms.AppearanceName).crossCons(
			Compound.nil), null, globals).crossCons(
			Compound.nil)), null, globals).crossCons(
			Compound.nil)), null, globals).crossCons(
			Compound.nil), null, globals);
		}
		/// <summary>
		/// Once the whole write shape has scanned, label 2 binds TheAssignment to exp, the
		/// expression as passed in, since ScanExpression reassigns only its own parameter.
		/// </summary>
		public Flowable ExpandGoals(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				return ScanExpression(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp, env, globals}));
			}
			
		}
		/// <summary>
		/// Last step of the write-shape chain, reached through call label 2 with the frame built so
		/// far; it cannot fail.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Binding(
				SymbolAtoms.TheAssignment, (Flowable) exp));
				return cframe;
			}
			
		}
		/// <summary>
		/// The outermost functor must be AndAssignOperator; its argument list goes on to ScanTail.
		/// </summary>
		public Flowable ScanExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
			SymbolAtoms.AndAssignOperator))!=null)
			{
				{
					return ScanTail(((Compound) exp).cdr, cframe, env, globals);
				}
				
			}
			else
			{
				{
					return KStream.theEmptyStream;
				}
				
			}
			
		}
		/// <summary>
		/// The first argument must be the DotRef target. The rest of the list is saved in the
		/// continuation and checked by BindLoneArgument through call label 1, and an empty list
		/// fails.
		/// </summary>
		public Flowable ScanTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				{
					return ScanFunctorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
				}
				
			}
			else
			{
				{
					return KStream.theEmptyStream;
				}
				
			}
			
		}
		/// <summary>
		/// Accepts only a list of exactly one element, bound as ValueSymbol: (v) succeeds, while ()
		/// or (v w) yields the empty stream, which drops the whole match.
		/// </summary>
		public Flowable BindLoneArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil||!(exp.cdr==Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(
				SymbolAtoms.ValueSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// The assignment target must itself be a DotRef; its arguments go on to ScanArguments.
		/// </summary>
		public Flowable ScanFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
			SymbolAtoms.DotRef))!=null)
			{
				{
					return ScanArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				
			}
			else
			{
				{
					return KStream.theEmptyStream;
				}
				
			}
			
		}
		/// <summary>
		/// The first DotRef argument must be the inner pair; the remaining arguments are saved for
		/// BindLoneTerm through call label 0.
		/// </summary>
		public Flowable ScanArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				{
					return ScanPairs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
				}
				
			}
			else
			{
				{
					return KStream.theEmptyStream;
				}
				
			}
			
		}
		/// <summary>
		/// Same one-element rule as BindLoneArgument but binding PropertySymbol: a target
		/// DotRef(DotRef(t, c), p) passes, while one with a further trailing argument fails.
		/// </summary>
		public Flowable BindLoneTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil||!(exp.cdr==Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(
				SymbolAtoms.PropertySymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Requires the inner DotRef, whose two parts become ThisKeyword and ComponentSymbol.
		/// </summary>
		public Flowable ScanPairs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
			SymbolAtoms.DotRef))!=null)
			{
				{
					return BindPair(((Compound) exp).cdr, cframe, env, globals);
				}
				
			}
			else
			{
				{
					return KStream.theEmptyStream;
				}
				
			}
			
		}
		/// <summary>
		/// Exact length two: for (t c) it binds ThisKeyword to t and ComponentSymbol to c, while
		/// (t) or (t c d) gives the empty stream.
		/// </summary>
		public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
				SymbolAtoms.ThisKeyword, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
				SymbolAtoms.ComponentSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Read-shape check that SolveClause tries first; only a DotRef head passes.
		/// </summary>
		public Flowable ScanAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
			SymbolAtoms.DotRef))!=null)
			{
				{
					return BindAssertionPair(((Compound) exp).cdr, cframe, env, globals);
				}
				
			}
			else
			{
				{
					return KStream.theEmptyStream;
				}
				
			}
			
		}
		/// <summary>
		/// Same two-element rule as BindPair but binding XSymbol and YSymbol; SolveClause adjoins
		/// this frame and reads XSymbol from it.
		/// </summary>
		public Flowable BindAssertionPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
				SymbolAtoms.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
				SymbolAtoms.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Resumes a scan continuation: arg is the frame from the previous step, and state holds
		/// the leftover list or expression, the environment and globals in the order the
		/// GenericInternalFunction calls packed them. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object [] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2:
					result = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				case 1:
					result = BindLoneArgument((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
				case 0:
					result = BindLoneTerm((Compound) state[0], (Frame) arg, (Environment) state[1],(Globals) state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Branch targets for the IsDesignMode test in SolveBody; an unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				// Single assignment directly onto the component:
				// AssignOperator(DotSymbol(ArrowRes(ComponentRef), IdSymbol(color atom)),
				// FromOleColor(value)), with no AppearanceName and no statement sequence.
				case 41:
					Flowable continuation;
					Flowable continuation1;
					Flowable continuation2;
					Flowable continuation3;
					Compound continuation4;
					continuation = env.lookupVariable(
					SymbolAtoms.AssignOperator);
					continuation1 = env.lookupVariable(
					SymbolAtoms.DotSymbol);
					continuation2 = env.lookupVariable(
					SymbolAtoms.ArrowRes).apply(
					env.lookupVariable(
					SymbolAtoms.ComponentRef).crossCons(
					Compound.nil), null, globals);
					continuation3 = env.lookupVariable(
					SymbolAtoms.IdSymbol);
					Compound tmpValue;
					if ((tmpValue = CompoundCache.ColorPropertyArgs)!=null)
						continuation4 = tmpValue;
					else
					{
						continuation4 = new Compound(CompoundCache.ColorPropertyAtom, Compound.nil);
						CompoundCache.ColorPropertyArgs = continuation4;
					}
					
					result = continuation.apply(
					continuation1.apply(
					continuation2.crossCons(
					continuation3.apply(continuation4, null, globals).crossCons(
					Compound.nil)), null, globals).crossCons(
					env.lookupVariable(
					SymbolAtoms.FromOleColor).apply(
					env.lookupVariable(
					SymbolAtoms.ValueSymbol).crossCons(
					Compound.nil), null, globals).crossCons(
					Compound.nil)), null, globals);
					break;
				case 42:
					result = ExecuteGoal(env, globals);
					break;
			}
			return result;
		}
	}
}
