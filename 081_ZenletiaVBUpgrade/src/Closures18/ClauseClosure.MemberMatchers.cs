/*
 * Matches parsed s-expression trees against fixed shapes (identifier callees, empty parameter
 * lists, dot pairs, calls, member calls and assignments) and records the matched parts as bindings
 * in a Frame. Each matcher takes the expression, the current frame, the environment and the
 * globals, and returns a Flowable of result frames. KStream.theEmptyStream means no match, and a
 * frame returned directly stands for one successful match. Functor checks go through
 * WfeHelper.wfeFunctorCheckExpression, after which the cdr of the compound holds the operands.
 * Multi-part lists are matched head first, and the tail is handed on through flatmap with a
 * GenericInternalFunction that carries an integer index plus the tail, env and globals. Where two
 * shapes may both apply, the first matcher's stream is interleaved with a GenericPromise built on
 * the frame as it was on entry.
 */
using System;
using Object = System.Object;

namespace Zenletia.VBUpgrade.Closures18
{
	
	public partial class ClauseClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Matches a non-empty argument list whose head is an identifier callee. The head goes
		/// through MatchIdCallee, and for each frame it yields, flatmap applies the function object
		/// with index 7 to the tail exp.cdr together with env and globals. The tail is therefore
		/// matched only against frames where the head already succeeded. For a list (h t1 t2), h is
		/// matched first and (t1 t2) is passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list cannot supply a callee, so nil yields no matches rather than the
			// unchanged frame.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return 
					MatchIdCallee(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same head-then-tail scheme as MatchIdArguments, but the head must be an empty
		/// parameter list accepted by MatchIdParamList, and the tail is handed to the function
		/// object with index 6. A nil list gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdParamListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return 
					MatchIdParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts any list, nil included, and captures all of it as one segment, so this tail
		/// matcher never returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdStatementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindIdStatementSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds MappingSymbols.StatementOpt to a SegmentAtom built from exp and nil, so the whole
		/// remaining list becomes a single value in the frame. The frame returned by addBinding is
		/// stored back in cframe and returned as the only match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdStatementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = 
				cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.StatementOpt, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Succeeds only for a compound with functor MappingSymbols.AmpParamList and no operands;
		/// anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The helper's result replaces exp. A non-null value is then treated as a Compound
			// whose cdr is the operand list after the functor.
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)))
			{
				return 
					MatchIdNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only nil passes, and it returns the frame untouched with no new binding. One or more
		/// operands make the parameter list non-empty, so the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a compound with functor MappingSymbols.AmpId and hands its operands to
		/// BindIdName, which requires exactly one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdCallee(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)))
			{
				return 
					BindIdName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds MappingSymbols.SymbolX to the single operand. For operands (foo) it binds SymbolX
		/// to foo, while () or (foo bar) is sent to the empty stream by the test below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The two tests together mean exactly one element: nil has none, and a non-nil cdr
			// means two or more.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, exp.car));
			}
		}
		
		/// <summary>
		/// Performs the same shape check as MatchIdCallee, also against MappingSymbols.AmpId, but
		/// sends the operands to BindIdOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)))
			{
				return 
					BindIdOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps the same exactly-one-operand rule as BindIdName and binds MappingSymbols.SymbolX
		/// to that operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, exp.car));
			}
		}
		
		/// <summary>
		/// Tries the dot shape through MatchDot and combines its results with a second alternative.
		/// interleave merges the two streams, and the GenericPromise with index 5 holds exp, the
		/// entry frame, env and globals for that alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept aside before matching so the alternative is given the frame as it was on entry.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame referenceOfcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = 
					MatchDot(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new Object[]{exp, referenceOfcframe, env, globals}));
		}
		
		/// <summary>
		/// Delegates directly to MatchMemberCall, so the two accept the same expressions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchMemberCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a compound with functor MappingSymbols.AmpCall and passes its operand list to
		/// MatchMemberCallArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)))
			{
				return 
					MatchMemberCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches member-call operands head first. The first operand must be a dot pair accepted
		/// by MatchMemberDotCallee, and for each frame that yields, the function object with index
		/// 4 receives the remaining operands with env and globals. An empty operand list has no
		/// callee, so it fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return 
					MatchMemberDotCallee(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches head then tail over a list whose head must be an empty parameter list per
		/// MatchMemberParamList; the tail goes to the function object with index 3. A nil list
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberParamListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return 
					MatchMemberParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Captures the whole list, nil included, as one segment, so this tail matcher never
		/// returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberStatementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindMemberStatementSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds MappingSymbols.StatementOpt to a SegmentAtom over exp ending in nil and returns
		/// the updated frame as the single match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMemberStatementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = 
				cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.StatementOpt, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only a MappingSymbols.AmpParamList compound with no operands, a condition
		/// checked by MatchMemberNoArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)))
			{
				return 
					MatchMemberNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// nil returns the frame unchanged as one match, while any operand makes the list non-empty
		/// and gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a compound with functor MappingSymbols.AmpDot and sends its operands to
		/// BindMemberDotOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberDotCallee(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)))
			{
				return 
					BindMemberDotOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two operands. For operands (obj name) it binds MappingSymbols.SymbolA to
		/// obj and MappingSymbols.SymbolB to name; one or three operands give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMemberDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Each addBinding result is assigned back to cframe, so the SymbolB binding is
				// added to the frame that already holds SymbolA, and the final frame carries both.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, exp.car));
				// Moves to the second element before reading it as the B operand.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a compound with functor MappingSymbols.AmpDot and hands the operands to
		/// BindDotOperands; MatchMemberTarget uses it as its first alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)))
			{
				return 
					BindDotOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps the same two-operand rule as BindMemberDotOperands. For (x y) it binds SymbolA to
		/// x and SymbolB to y, and any other length gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The binding order A then B follows the list order, and the second addBinding
				// extends the frame produced by the first.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a compound with functor MappingSymbols.AmpEquals and sends its operand list to
		/// MatchAssignmentArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals)) != null)))
			{
				return 
					MatchAssignmentArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first operand as the target through MatchAssignmentTarget. Each resulting
		/// frame is passed, with the remaining operands, env and globals, to the function object
		/// with index 2. For operands (t v), t is the target and (v) is the tail; nil fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return 
					MatchAssignmentTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds MappingSymbols.Value to the sole element of the list. For (v) it binds Value to v,
		/// while () or (v w) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Value, exp.car));
			}
		}
		
		/// <summary>
		/// Offers two alternatives for the target: BindCheckedArguments on exp, interleaved with
		/// the GenericPromise of index 1 built from exp and the entry frame. A target that fits
		/// both shapes can therefore produce frames from each.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved before the first alternative runs so the promise gets the frame as it was on
			// entry.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame referenceOfcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = 
					BindCheckedArguments(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[]{exp, referenceOfcframe, env, globals}));
		}
		
		/// <summary>
		/// Delegates directly to MatchCall, so both accept the same expressions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a compound with functor MappingSymbols.AmpCall and passes its operands to
		/// MatchCallArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)))
			{
				return 
					MatchCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be a dot pair accepted by MatchDotCallee. For each frame it
		/// yields, the function object with index 0 gets the remaining operands, env and globals. A
		/// nil list gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return 
					MatchDotCallee(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a list of exactly one element and requires that element to be an empty parameter
		/// list via MatchParamList. For (p) it matches p, while () and (p q) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return 
					MatchParamList(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches a MappingSymbols.AmpParamList compound and requires its operand list to be empty
		/// through MatchNoArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)))
			{
				return 
					MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// nil returns the frame as a single match without new bindings, while any operand fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a compound with functor MappingSymbols.AmpDot and passes its operand list to
		/// BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotCallee(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)))
			{
				return 
					BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
