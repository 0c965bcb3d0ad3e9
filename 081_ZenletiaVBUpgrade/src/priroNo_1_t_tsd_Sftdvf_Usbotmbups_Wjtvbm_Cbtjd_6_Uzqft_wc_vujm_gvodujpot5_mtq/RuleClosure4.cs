/*
 * Implements a family of rule closures for the Kablok runtime, where the closureid given at
 * construction picks which of four bodies apply runs. Each body first matches its argument list
 * into a Frame, with the empty stream meaning no match. It then adjoins that frame to the
 * closure's environment and runs define/set steps whose values come from procedures looked up in
 * that environment. Id 0 builds an id-1 closure and passes it on, id 1 matches a two-operand query
 * and evaluates the rule body, and ids 2 and 3 bind one argument and update a variable. Deferred
 * work, such as interleaved pattern alternatives and per-frame continuations, re-enters the object
 * through call with an integer label and a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid; getcopy rebuilds it over another
	/// environment and keeps the same id.
	/// </summary>
	[Serializable()]
	public class RuleClosure4 : ClosureAtom
	{
		#region Closure On Cross Cons
		/// <summary>
		/// Succeeds only when exp holds exactly one element, returning a new frame that binds
		/// m51530 to it; an empty list or two or more elements yield the empty stream, which apply
		/// treats as no match.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame env_frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				env_frame = env_frame.addBinding(new Binding(SymbolCatalog.m51530, ((Flowable)(exp).car)));
				return env_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Replaces z151529 with z151265 applied to (m51530, current z151529), so each call
		/// combines its argument with the variable's previous value; the set result is returned.
		/// </summary>
		public Flowable AssignFirstResult(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.z151529, env.lookupVariable(SymbolCatalog.z151265).apply(env.lookupVariable(SymbolCatalog.m51530).crossCons(env.lookupVariable(SymbolCatalog.z151529).crossCons(((Flowable)Compound.nil))), null, globals));
		}
		#endregion
		#region Closure On Cross Cons
		/// <summary>
		/// Same one-element match as BindFirstArgument, binding m51252 instead.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame env_frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				env_frame = env_frame.addBinding(new Binding(SymbolCatalog.m51252, ((Flowable)(exp).car)));
				return env_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines m49674 by a three-way choice on the bound argument: the argument itself if
		/// z151283 of it is FALSE, else m51224 of it if m50516 of it is FALSE, otherwise
		/// Keywords.z151509. If CheckSatisfied then finds a nullary pattern in m49674, it is
		/// overwritten with z151509; the definition is forced first because CheckSatisfied reads
		/// that variable.
		/// </summary>
		public Flowable AssignConditionResult(Environment env, Globals globals)
		{
			((env.defineVariable(SymbolCatalog.m49674, ((env.lookupVariable(SymbolCatalog.z151283).apply(env.lookupVariable(SymbolCatalog.m51252).crossCons(((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.m51252) : ((env.lookupVariable(SymbolCatalog.m50516).apply(env.lookupVariable(SymbolCatalog.m51252).crossCons(((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.m51224).apply(env.lookupVariable(SymbolCatalog.m51252).crossCons(((Flowable)Compound.nil)), null, globals) : ((Flowable)Keywords.z151509))))) as Flowable).forceAllSolutions();
			(((this.CheckSatisfied(env, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.m49674, ((Flowable)Keywords.z151509)))).forceAllSolutions();
			// Returns the variable after both steps rather than the value of either statement.
			return env.lookupVariable(SymbolCatalog.m49674);
		}
		#endregion
		#region Closure Tel Call
		/// <summary>
		/// Gives TRUE when the head of m49674 matches any of the three zero-operand functor
		/// patterns tried by InterleaveSolutions, else FALSE; only the emptiness of the solution
		/// stream is tested and the frames are dropped.
		/// </summary>
		public Flowable CheckSatisfied(Environment env, Globals globals)
		{
			var x = (env.lookupVariable(SymbolCatalog.m49674)).getHead();
			Flowable result = null;
			Frame env_frame = PairFrame.nil;
			if (!((result = this.InterleaveSolutions(x, env_frame, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			result = env_frame = PairFrame.nil;
			return Globals.FALSE;
		}
		#endregion
		#region Patterns Tel Call
		/// <summary>
		/// Tries the m50062 pattern now and defers the rest through promise label 4, which in call
		/// tries z150059 and defers label 3 for z150079; interleave merges the three solution
		/// streams. oldframe_cframe keeps the starting frame so each deferred branch matches
		/// against it.
		/// </summary>
		public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oldframe_cframe = cframe;
			Flowable answ = null;
			answ = ((Flowable)(ProcessThirdBranch(exp, cframe, env, globals)));
			GenericPromise p_69 = new GenericPromise(this, 4, exp, oldframe_cframe, env, globals);
			return answ.interleave(p_69);
		}
		#endregion
		#region Patterns Tel Call
		/// <summary>
		/// Label 3 continuation, the last alternative: the z150079 pattern.
		/// </summary>
		public Flowable ContinueSearch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable)(ProcessFirstBranch(exp, cframe, env, globals)));
		}
		#endregion
		#region Patterns Tel Call
		/// <summary>
		/// Label 4 continuation: the z150059 pattern, which call interleaves with label 3.
		/// </summary>
		public Flowable RetryAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable)(ProcessSecondBranch(exp, cframe, env, globals)));
		}
		#endregion
		/// <summary>
		/// Matches exp against functor z150079; on a match its operand list must be empty, so only
		/// the bare form succeeds, returning cframe unchanged.
		/// </summary>
		public Flowable ProcessFirstBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.z150079))) != null)
			{
				return ((Flowable)(ProcessFirstBranchTail((((Compound)exp)).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessFirstBranchTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// <summary>
		/// Same shape as ProcessFirstBranch, for functor z150059.
		/// </summary>
		public Flowable ProcessSecondBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.z150059))) != null)
			{
				return ((Flowable)(ProcessSecondBranchTail((((Compound)exp)).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessSecondBranchTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// <summary>
		/// Same shape as ProcessFirstBranch, for functor m50062.
		/// </summary>
		public Flowable ProcessThirdBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.m50062))) != null)
			{
				return ((Flowable)(ProcessThirdBranchTail((((Compound)exp)).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessThirdBranchTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		#region Closure On Cross Snoc
		/// <summary>
		/// Entry for closure id 0. Defines m51476 as Keywords.z151477, then calls z151503 with the
		/// list (m51504). If that call yields anything but FALSE, the result is TRUE and nothing
		/// else runs. Otherwise m51478 is called with m51476 and the value of z149681 applied to a
		/// fresh id-1 closure over this env and the result of calling m51502 with no arguments.
		/// </summary>
		public Flowable EvaluateAssertion(Environment env, Globals globals)
		{
			((env.defineVariable(SymbolCatalog.m51476, ((Flowable)Keywords.z151477))) as Flowable).forceAllSolutions();
			Flowable check = env.lookupVariable(SymbolCatalog.z151503);
			// The argument list is built once and cached in Keywords.z151505 for later calls.
			if (Keywords.z151505 == null)
			{
				Keywords.z151505 = new Compound(((Sexp)Keywords.m51504), Compound.nil);
			}
			// negated inverts the check: FALSE when its head is non-FALSE, TRUE when it is FALSE.
			Flowable negated = (check.apply(Keywords.z151505, null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			return (negated.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(SymbolCatalog.m51478).apply(env.lookupVariable(SymbolCatalog.m51476).crossCons(env.lookupVariable(SymbolCatalog.z149681).apply(((Flowable)new RuleClosure4(1, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.m51502).apply(Compound.nil, null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
		}
		#endregion
		#region Patterns Tel Call
		/// <summary>
		/// Accepts exactly one argument and matches it as a query from an empty frame, so the
		/// returned frame holds only the two operand bindings.
		/// </summary>
		public Flowable ProcessQuery(Compound exp, Environment env, Globals globals)
		{
			Frame env_frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ((Flowable)(ProcessQueryHead((exp).car, env_frame, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		#endregion
		/// <summary>
		/// The argument must carry functor m50148; its operands go on to BindTwoOperands.
		/// </summary>
		public Flowable ProcessQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.m50148))) != null)
			{
				return ((Flowable)(BindTwoOperands((((Compound)exp)).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two operands. The first is bound to m50480 and the second to m51486, so
		/// operands (a b) give m50480=a and m51486=b. Any other count is no match. The trailing exp
		/// = exp.cdr only advances the local list.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50480, ((Flowable)(exp).car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m51486, ((Flowable)(exp).car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule body for id 1, run where m50480 and m51486 are bound. m51480 is found with z150407
		/// under key z151481, and if z150187 of it is not FALSE it is looked up again under m51482.
		/// </summary>
		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			((env.defineVariable(SymbolCatalog.m51480, env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.m50480).crossCons(env.lookupVariable(SymbolCatalog.z151481).crossCons(((Flowable)Compound.nil))), null, globals))) as Flowable).forceAllSolutions();
			(((env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m51480).crossCons(((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.m51480, env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.m50480).crossCons(env.lookupVariable(SymbolCatalog.m51482).crossCons(((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
			// negatedLookup is TRUE exactly when z150187 of the final m51480 is FALSE. Only then
			// is z151483 computed, by applying m51480 to m51484 of m50480; otherwise z151483 is
			// TRUE.
			Flowable negatedLookup = (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m51480).crossCons(((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			((env.defineVariable(SymbolCatalog.z151483, ((negatedLookup.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(SymbolCatalog.m51480).apply(env.lookupVariable(SymbolCatalog.m51484).apply(env.lookupVariable(SymbolCatalog.m50480).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil)), null, globals)))) as Flowable).forceAllSolutions();
			((env.defineVariable(SymbolCatalog.z151485, env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m50480).crossCons(((Sexp)Keywords.z151017).crossCons(env.lookupVariable(SymbolCatalog.m51486).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z151487).crossCons(((Flowable)Compound.nil))), null, globals))) as Flowable).forceAllSolutions();
			// z151485 is z150407 applied to (z150441(m50480, z151017, m51486), z151487).
			// negatedExpr mirrors negatedLookup for it, and only when z150187 of z151485 is FALSE
			// is m51488 built by BuildSubstitution; otherwise m51488 is TRUE.
			Flowable negatedExpr = (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.z151485).crossCons(((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			((env.defineVariable(SymbolCatalog.m51488, ((negatedExpr.getHead() == Globals.FALSE) ? Globals.TRUE : this.BuildSubstitution(env, globals)))) as Flowable).forceAllSolutions();
			// z150187 of z151483 flows through label 1, which on FALSE moves on to z150187 of
			// m51488 through label 0, so the head is FALSE only when both tests are FALSE. In that
			// case m50148 is applied to both values, each first passed through the procedure
			// MUtils.the_sexecuting returns for z151495 and z151019; otherwise
			// Keywords.SuccessFrame is returned.
			return ((env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.z151483).crossCons(((Flowable)Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, env, globals)).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.m50148).apply(MUtils.the_sexecuting(SymbolCatalog.z151495, env.lookupVariable(SymbolCatalog.z151019)).apply(env.lookupVariable(SymbolCatalog.z151483).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.z151495, env.lookupVariable(SymbolCatalog.z151019)).apply(env.lookupVariable(SymbolCatalog.m51488).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil))), null, globals) : ((Flowable)Keywords.SuccessFrame));
		}
		/// <summary>
		/// Label 1 continuation. A symbolic value cannot be decided here and raises
		/// UnknownErrorException. A non-FALSE value is returned as is, while FALSE moves on to
		/// z150187 of m51488, whose values pass through label 0.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			bool cont_106 = !arg.symbolicP();
			if (!cont_106)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			cont_106 = !(arg == Globals.FALSE);
			if (!cont_106)
			{
				Flowable flow_temp_3352 = env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m51488).crossCons(((Flowable)Compound.nil)), null, globals);
				return flow_temp_3352.flatmap(new GenericInternalFunction(this, 0, env, globals));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 0 continuation, ending the chain begun by ReduceCondition: it repeats the symbolic
		/// check, then returns the value unchanged, FALSE included.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			bool cont_112 = !arg.symbolicP();
			if (!cont_112)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			cont_112 = !(arg == Globals.FALSE);
			if (!cont_112)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Computes target as the head of z151485 applied to newhierarchy(takefirst(SuccessFrame),
		/// z149749(m51486)). A target with functor z149927 and two operands yields its second
		/// operand; any other target is returned whole through the m49676 binding.
		/// </summary>
		public Flowable BuildSubstitution(Environment env, Globals globals)
		{
			Flowable expr = env.lookupVariable(SymbolCatalog.z151485);
			Flowable newhierarchy = env.lookupVariable(SymbolCatalog.m49768);
			Flowable takefirst = env.lookupVariable(SymbolCatalog.z149749);
			// The one-element list (SuccessFrame) is built once and cached in Keywords.z151491.
			if (Keywords.z151491 == null)
			{
				Keywords.z151491 = new Compound(((Sexp)Keywords.SuccessFrame), Compound.nil);
			}
			Sexp target = expr.apply(newhierarchy.apply(takefirst.apply(Keywords.z151491, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.m51486).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals).getHead();
			Flowable result = null;
			Frame env_frame = PairFrame.nil;
			if (!((result = this.ProcessResultHead(target, env_frame, env, globals)) == KStream.theEmptyStream))
			{
				// The matched frame is adjoined so that m50510 can be read back through
				// lookupVariable.
				env = env.adjoin(((Frame)(result.getHead())));
				return ((Flowable)(env.lookupVariable(SymbolCatalog.m50510)));
			}
			if (!((result = this.AddResultBinding(target, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)(result.getHead())));
				return ((Flowable)(env.lookupVariable(SymbolCatalog.m49676)));
			}
			else
			{
				// Reached only if neither pattern produced a frame; the error carries
				// Keywords.m49734.
				throw new OutOfTheLanguageException(((Sexp)(Keywords.m49734)));
			}
		}
		/// <summary>
		/// Fallback pattern: binds m49676 to the whole expression with no test.
		/// </summary>
		public Flowable AddResultBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, ((Flowable)(expr))));
			return ((Flowable)cframe);
		}
		public Flowable ProcessResultHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.z149927))) != null)
			{
				return ((Flowable)(ProcessResultTail((((Compound)exp)).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two operands and skips the first, so (p q) binds m50510 to q.
		/// </summary>
		public Flowable ProcessResultTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50510, ((Flowable)(exp).car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes deferred work by label, with state holding the values captured when the promise
		/// or internal function was created. Labels 3 and 4 expect (exp, frame, env, globals),
		/// labels 0 and 1 expect (env, globals), and label 2 expects only globals and uses the
		/// closure's own env. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 4:
					// Defers the last pattern behind this one, so the alternatives run in the
					// order m50062, z150059, z150079.
					result = this.RetryAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, state[0], state[1], state[2], state[3]));
					break;
				case 3:
					result = this.ContinueSearch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					// arg is a stream of match frames; only its head frame is adjoined to the
					// closure's stored environment.
					Environment adjoined = env.adjoin(((Frame)(arg.getHead())));
					result = this.EvaluateRuleBody(adjoined, (Globals)state[0]);
					break;
				case 1:
					result = this.ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					result = this.ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the entry point apply runs: 0 takes no arguments, 1 a single two-operand query,
		/// and 2 and 3 a single value.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept; bodies get globals through apply and call.
		/// </summary>
		public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid, adjoining a successful match frame to the closure environment
		/// before the body runs. On no match, exp decides the outcome: EndMarker gives the empty
		/// stream, a SymbolAtom is returned as is, and anything else raises
		/// OutOfTheLanguageException. An id outside 0 to 3 leaves match and result null, so null is
		/// returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable match = null;
			switch (closureid)
			{
				case 1:
					match = this.ProcessQuery(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						// Unless exp is EndMarker, only the first match frame is used; with
						// EndMarker, each frame of the match stream runs through label 2 by
						// flatmap.
						if (exp != SymbolCatalog.EndMarker)
						{
							result = this.EvaluateRuleBody(env.adjoin(((Frame)(match.getHead()))), globals);
						}
						else
						{
							result = match.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				case 3:
					match = this.BindFirstArgument(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = this.AssignFirstResult(env.adjoin(((Frame)(match.getHead()))), globals);
					}
					break;
				case 2:
					match = this.BindSecondArgument(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = this.AssignConditionResult(env.adjoin(((Frame)(match.getHead()))), globals);
					}
					break;
				// No-argument entry: any argument counts as a non-match.
				case 0:
					if (args == Compound.nil)
					{
						match = PairFrame.nil;
						result = this.EvaluateAssertion(env.adjoin(((Frame)(match.getHead()))), globals);
					}
					else
					{
						match = KStream.theEmptyStream;
					}
					break;
			}
			if (match == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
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
		/// Copies keep closureid but close over the given environment; globals are passed as null
		/// because the constructor does not keep them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure4(closureid, env, null);
		}
	}
}
