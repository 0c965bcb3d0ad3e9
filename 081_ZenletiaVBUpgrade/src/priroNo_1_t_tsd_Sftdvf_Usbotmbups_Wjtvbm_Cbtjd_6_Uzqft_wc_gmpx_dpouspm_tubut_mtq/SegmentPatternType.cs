/*
 * Two pattern-matching type constructors and a closure class for a list-based rule runtime.
 * SegmentPatternType matches a list in this order: a test expression, then any run of leading
 * items, then a form headed by CaseMarker, then the items that follow it. SingleItemPatternType
 * matches a DefaultMarker form with no arguments, followed by exactly one item. Each match returns
 * a lazy stream of binding frames, and an empty stream means no match. Later steps are reached
 * through call() by integer labels, so each label and state array given to GenericInternalFunction
 * or GenericPromise must line up with the casts in call().
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// Matches a list whose head is the switch functor. The case form can sit at any position, and
	/// each position that works gives its own frame.
	/// </summary>
	[Serializable()]
	public class SegmentPatternType : TypeConstructor
	{
		/// <summary>
		/// Defines the functor as a new instance. The constructor also defines PredefinedStatement
		/// to that same instance.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternType(env, globals));
		}

		/// <summary>
		/// The method closures are defined only while env reports that it is not initialized.
		/// TypeSymbol and TheExpr are reset to nil on every call.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbolAtoms.GetStr, new RelationClosure(0, env, globals));
				env.defineMethod(VbSymbolAtoms.Lprint, new RelationClosure(1, env, globals));
				env.defineMethod(VbSymbolAtoms.ReorganizeInnerExprs, new RelationClosure(2, env, globals));
				// ReorganizeInnerExprs, ProcessStmt and GetExpressionWhenIsTypeCase are each
				// defined twice here, with different closure ids.
				env.defineMethod(VbSymbolAtoms.ReorganizeInnerExprs, new RelationClosure(3, env, globals));
				env.defineMethod(VbSymbolAtoms.ProcessStmt, new StatementClosure(0, env, globals));
				env.defineMethod(VbSymbolAtoms.ProcessStmt, new StatementClosure(1, env, globals));
				env.defineMethod(VbSymbolAtoms.CaseIsTypeAndBoolean, new StatementClosure(2, env, globals));
				env.defineMethod(VbSymbolAtoms.GetExpressionWhenIsTypeCase, new StatementClosure(3, env, globals));
				env.defineMethod(VbSymbolAtoms.GetExpressionWhenIsTypeCase, new RuleClosure9(0, env, globals));
				env.defineMethod(VbSymbolAtoms.ToRes, new RuleClosure9(1, env, globals));
			}
			env.defineVariable(VbSymbolAtoms.TypeSymbol, Compound.nil);
			env.defineVariable(VbSymbolAtoms.TheExpr, Compound.nil);
		}

		/// <summary>
		/// An empty list has no test expression, so it gives no match. Otherwise the head is bound
		/// as TestExpression and the tail is searched for a case form.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.TestExpression, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.MatchPreStats(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Scans forward from exp. The items passed over, from iseg up to the current position,
		/// form the PreStats segment.
		/// </summary>
		public Flowable MatchPreStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before the PreStats binding is kept so that a resumed scan can add
			// its own, newer segment.
			Frame saveFrame = cframe;
			Flowable currentStream = null;
			// The segment starts out empty, because its start and end are the same. setEnd then
			// grows it in place as items are skipped.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.PreStats, segment));
			while (exp != Compound.nil)
			{
				if ((currentStream = MatchCases(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// When a case matches here, its frames are returned first. They are
					// interleaved with a promise (label 2) that continues the scan one item
					// further on. For (a (Case x) b (Case y)), the first frame has PreStats = (a),
					// and the promise later gives PreStats = (a (Case x) b).
					return currentStream.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, saveFrame, env, globals}));
				}
				exp = exp.cdr;
				// Safe to change in place, because no frame has been returned yet while this
				// segment is in use.
				segment.setEnd(exp);
			}
			// exp is nil at this point, so the result is the empty stream.
			return MatchCases(exp, cframe, env, globals);
		}

		public Flowable MatchCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first item must be a case form. Each frame that comes from it goes on to
				// label 1, which binds the remaining items.
				return MatchFirstCase(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRestCases(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRestCases(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestCases(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// RestCases takes every item after the case form, with no condition. A frame returned
			// directly is a single successful result.
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestCases, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Checks the case form first. Label 0 then binds the whole form, with its head included,
		/// as FirstCase in each frame that results.
		/// </summary>
		public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream0 = null;
			stream0 = this.MatchCaseForm(exp, cframe, env, globals);
			return stream0.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}

		public Flowable BindFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.FirstCase, exp));
			return cframe;
		}

		public Flowable MatchCaseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is cast to Compound, and its cdr holds the case arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
			{
				return this.MatchCaseArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSymbol(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// RestSymbol takes all the case arguments, even when there are none.
		/// </summary>
		public Flowable BindRestSymbol(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Runs the step for a label. arg is the frame produced by the stream before it, and state
		/// holds the values captured when the step was created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2: 
					// state[0] is the position where a case matched. Taking its cdr resumes the
					// scan just past that position, with the frame saved before PreStats.
					result = MatchPreStats(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				
				case 1: 
					result = MatchRestCases(((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), (Globals)state[2]);
					break;
				
				case 0: 
					result = BindFirstCase(((Sexp)state[0]), (Frame)(object)arg, ((Environment)state[1]), (Globals)state[2]);
					break;
				
			}
			return result;
		}

		/// <summary>
		/// The functor is SwitchMarker. The type is PredefinedStatement, and this instance is also
		/// stored under PredefinedStatement in e.
		/// </summary>
		public SegmentPatternType(Environment e, Globals g) : base(VbSymbolAtoms.SwitchMarker)
		{
			env = e;
			globals = g;
			type = VbSymbolAtoms.PredefinedStatement;
			e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
		}
	}

	/// <summary>
	/// Zero-argument methods for SingleItemPatternType, with closureid choosing the method: 0
	/// GetStr, 1 Lprint, 2 ToRes.
	/// </summary>
	[Serializable()]
	public class StreamClosure : ClosureAtom
	{
		public Flowable ToResValue(Environment env, Globals globals)
		{
			// Builds ElseOperator applied to (ToResArrow applied to (StatementName)). crossCons
			// with nil wraps each value as a one-item argument list.
			return env.lookupVariable(VbSymbolAtoms.ElseOperator).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		public Flowable LprintValue(Environment env, Globals globals)
		{
			return VisualBasicTokens.DefaultCaseAtom;
		}

		public Flowable GetStrValue(Environment env, Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom;
		}

		public int closureid = 0;

		/// <summary>
		/// globals is not stored. Only env goes to the base class.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// With no arguments, the chosen value is computed in env extended by adjoin with the head
		/// of the empty frame. With any arguments the call falls back on exp. An id outside 0–2
		/// leaves both results null and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result0 = null;
			Flowable result1 = null;
			switch (this.closureid)
			{
				case 2: 
					if (args == Compound.nil)
					{
						result1 = PairFrame.nil;
						result0 = ToResValue(env.adjoin((Frame)(object)result1.getHead()), globals);
					}
					else
					{
						result1 = KStream.theEmptyStream;
					}
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						result1 = PairFrame.nil;
						result0 = this.LprintValue(env.adjoin((Frame)(object)result1.getHead()), globals);
					}
					else
					{
						result1 = KStream.theEmptyStream;
					}
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						result1 = PairFrame.nil;
						result0 = this.GetStrValue(env.adjoin((Frame)(object)result1.getHead()), globals);
					}
					else
					{
						result1 = KStream.theEmptyStream;
					}
					break;
				
			}
			if (result1 == KStream.theEmptyStream)
			{
				// CallXOperator gives an empty stream, and any other symbol is returned unchanged.
				// Anything else raises OutOfTheLanguageException.
				if (exp == VbSymbolAtoms.CallXOperator)
				{
					result0 = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result0 = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result0;
		}

		/// <summary>
		/// The copy keeps its id and is rebound to the new env. Passing null is fine, because the
		/// constructor does not keep globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure(this.closureid, env, null);
		}
	}

	/// <summary>
	/// Matches a list made of a DefaultMarker form with no arguments, followed by one statement
	/// name.
	/// </summary>
	[Serializable()]
	public class SingleItemPatternType : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleItemPatternType(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbolAtoms.GetStr, new StreamClosure(0, env, globals));
				env.defineMethod(VbSymbolAtoms.Lprint, new StreamClosure(1, env, globals));
				env.defineMethod(VbSymbolAtoms.ToRes, new StreamClosure(2, env, globals));
			}
		}

		/// <summary>
		/// The head must be the bare default form. Its frame then goes to label 0 together with the
		/// rest of the list.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchDefaultForm(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindStatementName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This succeeds only when exactly one item remains. A rest of (s) binds s, while () or
			// (a b) give no match.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.StatementName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDefaultForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DefaultMarker)) != null)
			{
				return this.MatchDefaultArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The default form must not have arguments, so (Default x) is rejected.
		/// </summary>
		public Flowable MatchDefaultArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0: 
					result = BindStatementName(((Compound)state[0]), (Frame)(object)arg, ((Environment)state[1]), (Globals)state[2]);
					break;
				
			}
			return result;
		}

		/// <summary>
		/// The functor is CaseMarker. The type is SelectCase, and this instance is also stored
		/// under SelectCase in e.
		/// </summary>
		public SingleItemPatternType(Environment e, Globals g) : base(VbSymbolAtoms.CaseMarker)
		{
			env = e;
			globals = g;
			type = VbSymbolAtoms.SelectCase;
			e.defineVariable(VbSymbolAtoms.SelectCase, this);
		}
	}
}
