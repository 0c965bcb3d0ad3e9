/*
 * Rewrites an s-expression tree in two ways: an assignment to an id equal to KeyAsciiName, whose
 * value is negative or not a number, becomes a sequence of a SpecialLogEwiEvents form and the same
 * assignment; separately, a call's parameter values are moved into a new event-args variable. One
 * class serves nine closures picked by closureid. apply matches the arguments into a frame,
 * adjoins it to the captured environment and runs the body, while call resumes lazy match steps
 * chained by numeric labels. Closure 3 binds rules 4, 5, 6 and 8 to one symbol and applies it to
 * Body; closure 6 walks elements through closure 7, and closure 4 rebuilds changed compounds.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
	/// <summary>
	/// Closure atom whose behaviour depends only on closureid and the environment it was built on;
	/// getcopy rebinds the same id to another environment.
	/// </summary>
	[Serializable]
	public class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument matcher for closure 3. It needs exactly five arguments and binds them, in
		/// order, to KeyAsciiName, TypeName, Component, Event and Body in a fresh frame. Any other
		/// count returns theEmptyStream, which apply treats as no match. On success the frame
		/// itself is returned as the Flowable, and apply reads it back with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyAsciiArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each step binds exp.car and then moves exp to its cdr; the length check guarantees
			// that all five cars exist.
			if (exp.Length() == 5)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.KeyAsciiName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Component, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Event, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 3, run in the environment extended with the five bindings. It delegates
		/// to DefineReplaceRules so that the rules it creates capture KeyAsciiName, TypeName,
		/// Component and Event.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceKeyAsciiBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DefineReplaceRules(env, globals);
		}
		/// <summary>
		/// Defines EvalNewStruct as closure 4. It then binds SchReplaceTempFunction four times:
		/// first to the symbol itself, then to closures 5, 6 and 8. All of these capture this env,
		/// so they see closure 3's bindings. forceAllSolutions runs each definition immediately, so
		/// every one exists before the final apply. How repeated definitions of one symbol combine
		/// is decided by Environment.defineVariable; here they are made in the order default,
		/// structure, assignment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineReplaceRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EvalNewStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure(4, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SchReplaceTempFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.SchReplaceTempFunction)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SchReplaceTempFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure(5, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SchReplaceTempFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure(6, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SchReplaceTempFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure(8, env, globals))).forceAllSolutions();
			// Applies SchReplaceTempFunction to the one-element list holding Body, with null as
			// exp; whatever that call yields is the result of closure 3.
			return env.lookupVariable(Symbols.SchReplaceTempFunction).apply(env.lookupVariable(Symbols.Body).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		/// <summary>
		/// Argument matcher for closure 8. It matches its single argument as an assignment,
		/// starting from an empty frame. The result can hold several frames, one for each way the
		/// nested guards succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test reads "exp is not nil and exp.cdr is nil", meaning exactly one
			// element; zero arguments, or two or more, give theEmptyStream.
			if (!(((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return MatchAssignExpression(exp.car, frame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields the expression when its functor is AssignSymbol, and a
		/// null result means no match. The cdr, which holds the assignment's operands, goes on to
		/// MatchAssignParts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignSymbol)) != null)
			{
				return MatchAssignParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches an assignment's operand list in three chained stages. First, the first operand
		/// must be an id reference (MatchKeyAsciiRef). Second, label 6 keeps only frames whose Name
		/// equals KeyAsciiName. Third, label 10 matches the remaining operands as the single
		/// assigned value. Because each stage is a flatmap, it runs once per frame the previous
		/// stage produced, and lazily.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetMatches = null;
				DispatchClosure self = this;
				targetMatches = MatchKeyAsciiRef(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface callObj = self;
				// Label 6 in call runs EvalNameGuard. state carries env and globals because the
				// GenericInternalFunction only passes the frame as its argument.
				int label = 6;
				object[] state = new object [] {env, globals};
				// The state for label 10 holds exp.cdr, the operands after the target, so
				// MatchAssignValue sees only the value part. For an assignment with a target and
				// one value, label 10 receives the one-element list holding that value.
				return targetMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callObj, label, state)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining operand, binds it as N, and filters the frame through the
		/// number guard. An assignment with extra operands yields no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// BindN always succeeds, so CheckNumberGuard receives a frame here, never the
				// empty stream.
				return CheckNumberGuard(BindN(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates the number guard in env extended with the candidate frame and returns that
		/// frame only when the guard holds. An empty guard, or a singleton FALSE, rejects the
		/// frame. A multi-valued guard is resolved lazily through label 9, which yields the frame
		/// once for each non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNumberGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty match passes straight through as empty, so the guard is never evaluated
			// without N bound.
			if (((object)matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard = null;
				// matchresult is the frame produced by BindN, which is why it can be cast and
				// adjoined directly.
				guard = EvalNumberGuard(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult)), globals);
				if (((object)guard != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// A singleton result is compared by identity with Globals.FALSE, so the stream
					// object here is the result atom itself.
					if (guard.isSingletonStream())
					{
						if (((object)guard != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							guard = matchresult;
						}
						else
						{
							guard = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						guard = guard.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {matchresult}));
					}
				}
				else
				{
					guard = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return guard;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Computes notNumber as the negation of IsNumber applied to N, looking only at the head of
		/// IsNumber's result. It then hands notNumber to label 8 (CheckNotNumberOrNegative), which
		/// turns it into the final guard value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNumberGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNumber = null;
			// Any head other than FALSE counts as "is a number", so notNumber becomes FALSE.
			if (((object)env.lookupVariable(Symbols.IsNumber).apply(env.lookupVariable(Symbols.N).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				notNumber = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				notNumber = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// The flatmap runs label 8 once for each value in notNumber, which is always a single
			// truth atom here.
			return notNumber.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {env, globals}));
		}
		/// <summary>
		/// Adds N, the assigned value expression, to the frame built so far; this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindN(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.N, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Final guard for the assigned value. A TRUE notNumber (the value is not a number) passes
		/// as is. A FALSE one (the value is a number) is replaced by LessThanOperator applied to (N
		/// 0), checked through label 7. Worked cases: N = 65 gives notNumber FALSE, and 65 &lt; 0
		/// is FALSE, so the rule does not fire. N = -1 gives TRUE, so it fires. A non-numeric
		/// expression gives notNumber TRUE, so it fires.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotNumberOrNegative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A guard value that is still symbolic cannot be decided at this point, so it raises
			// UnknownErrorException.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (((object)arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Builds the argument list (N 0) from the cached zero constant and applies the
				// LessThanOperator binding to it.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lessThanZero = env.lookupVariable(Symbols.LessThanOperator).apply(env.lookupVariable(Symbols.N).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroInt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				return lessThanZero.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 7 step. A symbolic comparison result raises an exception. Otherwise the value
		/// passes through: any non-FALSE value is returned as is, and FALSE stays FALSE, which
		/// CheckNumberGuard then treats as rejection.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (((object)arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return arg;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Compares the matched id's Name with the KeyAsciiName from closure 3's arguments, using
		/// the IsEqualValue binding. Call label 6 turns the result into keeping or dropping the
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNameGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.KeyAsciiName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point for matching the assignment target; it delegates without change.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyAsciiRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchKeyAsciiRefAndBind(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches exp as an id expression that binds Name. Label 4 then also binds the whole id
		/// expression as TheKeyAsciiNameRef, so AssignBody can reuse the target exactly as written.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyAsciiRefAndBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMatches = null;
			idMatches = MatchIdExpression(exp, cframe, env, globals);
			DispatchClosure self = this;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface callObj = self;
			int label = 4;
			// exp here is the caller's argument, not the value MatchIdExpression reassigns in its
			// own local, so TheKeyAsciiNameRef keeps the target in its unreduced form.
			object[] state = new object [] {exp, env, globals};
			return idMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callObj, label, state));
		}
		/// <summary>
		/// Label 4 step: adds the target expression to the frame under TheKeyAsciiNameRef; it never
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeyAsciiNameRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheKeyAsciiNameRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Accepts only a compound whose functor is IdSymbol, then passes its operand list to
		/// BindName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return BindName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The id must have exactly one operand, which is bound as Name. An id with no operand, or
		/// with two or more, yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the replacement for a matched assignment as SeqSymbol applied to two elements.
		/// The first is SpecialLogEwiEvents applied to (LogmAssignmentNotSupported, TypeName,
		/// Component, Event, 2). The second is AssignSymbol applied to (TheKeyAsciiNameRef, N). The
		/// target and value are reused unchanged, so the assignment is kept and the
		/// SpecialLogEwiEvents form comes before it. TypeName, Component and Event come from
		/// closure 3's frame, which the captured environment still holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.SpecialLogEwiEvents).apply(env.lookupVariable(Symbols.LogmAssignmentNotSupported).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.Component).crossCons(env.lookupVariable(Symbols.Event).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.TwoInt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.AssignSymbol).apply(env.lookupVariable(Symbols.TheKeyAsciiNameRef).crossCons(env.lookupVariable(Symbols.N).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 6. It takes one argument, which must be a compound, and
		/// binds Functor, Rest and OriginalStructure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructureArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return MatchStructure(exp.car, frame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs MatchCompound on exp. Label 2 then adds OriginalStructure, the argument exactly as
		/// passed, to each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable compoundMatches = null;
			compoundMatches = MatchCompound(exp, cframe, env, globals);
			DispatchClosure self = this;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface callObj = self;
			int label = 2;
			object[] state = new object [] {exp, env, globals};
			return compoundMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callObj, label, state));
		}
		/// <summary>
		/// Label 2 step: binds OriginalStructure so that ReplaceStructureBody can hand back the
		/// input unchanged when no element changed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalStructure, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression yields the compound to take apart; a null result, for anything that
		/// is not one, gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the compound's first element as Functor and passes the remaining elements on; the
		/// empty list gives no match. For a compound (f a b), Functor is f and the rest is (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom running from exp to the end of the list, with Compound.nil
		/// as its end. An empty rest still matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Rewrites each element of Rest by mapping closure 7 over it with MapSegment, and collects
		/// the results as NewElements. IsChanged is defined as FALSE first, so that closure 7,
		/// created on this env, has a binding here to update with setVariable when an element
		/// changes. If no element changed, the input structure itself is returned. Otherwise
		/// EvalNewStruct (closure 4) rebuilds it from OriginalStructure, Functor and NewElements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceStructureBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsChanged, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewElements, env.lookupVariable(Symbols.MapSegment).apply(new DispatchClosure(7, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Only the head of IsChanged is tested. It was set by the MapSegment pass just above,
			// which forceAllSolutions has already run to completion, so the flag is final here.
			return ((object)env.lookupVariable(Symbols.IsChanged).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.OriginalStructure) : env.lookupVariable(Symbols.EvalNewStruct).apply(env.lookupVariable(Symbols.OriginalStructure).crossCons(env.lookupVariable(Symbols.Functor).crossCons(env.lookupVariable(Symbols.NewElements).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		}
		/// <summary>
		/// Argument matcher for closure 7: binds its single argument as X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the whole rule set SchReplaceTempFunction to element X, giving Res. When IsEqual
		/// reports that X and Res differ, it sets IsChanged to TRUE. IsChanged is found through the
		/// environment this closure was created on, so the flag lands in the enclosing
		/// ReplaceStructureBody call. Applying the full rule set here is what lets closure 6 reach
		/// the elements of nested compounds. Res is returned whether or not it changed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceElementBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Res, env.lookupVariable(Symbols.SchReplaceTempFunction).apply(env.lookupVariable(Symbols.X).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable differs;
			// differs is the negation of IsEqual's head: any non-FALSE head means equal, and so
			// differs is FALSE.
			if ((object)env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.X).crossCons(env.lookupVariable(Symbols.Res).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				differs = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				differs = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			((object)differs.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.IsChanged, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
			// The statement above evaluates Globals.TRUE, with no effect, when nothing differs,
			// and runs setVariable only when something does; Res is returned in either case.
			return env.lookupVariable(Symbols.Res);
		}
		/// <summary>
		/// Argument matcher for closure 5: any single argument matches and is bound as X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 5: returns X as bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(Symbols.X));
		}
		/// <summary>
		/// Argument matcher for closure 4. It needs exactly three arguments, bound in order as
		/// OldStruct, Functor and NewElements, which is the order ReplaceStructureBody passes them
		/// in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEvalNewStructArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldStruct, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewElements, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds NewStruct by applying a functor to NewElements, spliced in as its arguments by
		/// crossAppend. When IsNull of env.optimize() is FALSE, Functor and that optimized
		/// environment are first passed to the Eval binding, and the result is what gets applied.
		/// Otherwise Functor is applied directly. A second step may reset NewStruct from OldStruct
		/// and the new value; the final NewStruct is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNewStructBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewStruct, (object)env.lookupVariable(Symbols.IsNull).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).apply(env.lookupVariable(Symbols.NewElements).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.NewElements).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isNull = env.lookupVariable(Symbols.IsNull);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nullArgs;
			// nullArgs is the one-element list holding the empty list. It is created on first use
			// and stored in CachedConstants.CompoundSlot033, so later calls reuse the same
			// instance.
			if ((object)CachedConstants.CompoundSlot033 != null)
			{
				nullArgs = CachedConstants.CompoundSlot033;
			}
			else
			{
				nullArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot033 = nullArgs;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNull;
			// notNull is TRUE only when IsNull applied to the empty list returns a FALSE head.
			// Only then does the following statement call setVariable on NewStruct; otherwise it
			// evaluates Globals.TRUE and changes nothing.
			if ((object)isNull.apply(nullArgs, null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				notNull = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				notNull = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			((object)notNull.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.NewStruct, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).apply(env.lookupVariable(Symbols.OldStruct).crossCons(env.lookupVariable(Symbols.NewStruct).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Reads NewStruct back after both steps, so the value set by setVariable, if any, is
			// the one returned.
			return (env.lookupVariable(Symbols.NewStruct));
		}
		/// <summary>
		/// Argument matcher for closure 0: exactly two arguments, bound as EventArgsType and
		/// ParamNames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgsTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeValue = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable namesValue = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Binding typeBinding = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Binding namesBinding = null;
				typeValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car);
				exp = exp.cdr;
				typeBinding = new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventArgsType, typeValue);
				frame = frame.addBinding(typeBinding);
				namesValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car);
				exp = exp.cdr;
				namesBinding = new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamNames, namesValue);
				frame = frame.addBinding(namesBinding);
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns a new closure 1 created on the extended env, so it keeps EventArgsType and
		/// ParamNames for every later call it handles. Closure 0 therefore takes the type and names
		/// first and the call later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EventArgsTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (new DispatchClosure(1, env, globals));
		}
		/// <summary>
		/// Argument matcher for closure 1: binds its single argument, the call expression, as Call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Call, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines NewEventArgsList first, because building it also defines EventArgName and
		/// applies the AddPreStats handler. Only then is ChangeCallEventParams applied to (Call,
		/// NewEventArgsList).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewEventArgsList, BuildEventArgsList(env, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Call).crossCons(env.lookupVariable(Symbols.NewEventArgsList).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Takes the head of Call and tries to match it as a compound whose functor is CallSymbol
		/// or FuncallSymbol. On a match, the first frame (FunctionRef, ParamsValues) is adjoined,
		/// and BuildEventArgsStatements defines the variable and returns an id for it. Without a
		/// match, it returns a NewSymbol form that constructs EventArgsType with an empty
		/// ParamSymbol list, so the call still gets an event-args argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEventArgsList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp call = env.lookupVariable(Symbols.Call).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)(match = MatchCallExpression(call, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first matching frame is used, even if the match stream holds more.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()));
				return BuildEventArgsStatements(env, globals);
			}
			else
			{
				// Adjoins the empty frame so that env has the same shape as on the matched path;
				// no bindings are added.
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()));
				return env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(env.lookupVariable(Symbols.EventArgsType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
		}
		/// <summary>
		/// Defines EventArgName as a fresh name from the GenerateNewName binding, seeded with
		/// EventArgsVarName. It then applies the AddPreStats handler from StatementsControl to a
		/// list of statements and returns IdSymbol applied to EventArgName as the new argument. The
		/// list starts with a DefSymbol form that declares EventArgName with ConstructorSymbol of
		/// EventArgsType and initialises it with a NewSymbol form. After it come the results of
		/// mapping closure 2 over ParamNames and ParamsValues, spliced in by crossAppend.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEventArgsStatements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// target is the same environment as env. The definition must come before the
			// AddPreStats call and the return, since both look up EventArgName.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment target = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom argName = Symbols.EventArgName;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable generator = env.lookupVariable(Symbols.GenerateNewName);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nameArgs;
			// nameArgs is the one-element list holding EventArgsVarName, built once and kept in
			// CachedConstants.CompoundSlot048.
			if ((object)CachedConstants.CompoundSlot048 != null)
			{
				nameArgs = CachedConstants.CompoundSlot048;
			}
			else
			{
				nameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EventArgsVarName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot048 = nameArgs;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)target.defineVariable(argName, generator.apply(nameArgs, null, globals))).forceAllSolutions();
			// forceAllSolutions makes the AddPreStats call run now, before the id is returned.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddPreStats, env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.DefSymbol).apply(env.lookupVariable(Symbols.EventArgName).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(env.lookupVariable(Symbols.EventArgsType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(env.lookupVariable(Symbols.EventArgsType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.MapSegment).apply(new DispatchClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.ParamNames).crossCons(env.lookupVariable(Symbols.ParamsValues).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventArgName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 2: exactly two arguments, bound as ParamName and
		/// ParamValue; any other count gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameValue = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramValue = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Binding nameBinding = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Binding valueBinding = null;
				nameValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car);
				exp = exp.cdr;
				nameBinding = new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamName, nameValue);
				frame = frame.addBinding(nameBinding);
				paramValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car);
				exp = exp.cdr;
				valueBinding = new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamValue, paramValue);
				frame = frame.addBinding(valueBinding);
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds AssignSymbol applied to (DotSymbol applied to (IdSymbol of EventArgName, IdSymbol
		/// of ParamName), ParamValue). EventArgName is found through the environment closure 2 was
		/// created on, where BuildEventArgsStatements defined it just before.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.AssignSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventArgName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.ParamName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.ParamValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Accepts only a compound (a non-null wfeCheckExpression result) and matches its parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first element with MatchCallFunctor. For each resulting frame, label 1 then
		/// binds FunctionRef and ParamsValues from the remaining elements. An empty list gives no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = null;
				DispatchClosure self = this;
				headMatches = MatchCallFunctor(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface callObj = self;
				int label = 1;
				object[] state = new object [] {exp.cdr, env, globals};
				return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callObj, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 1 step: the element after the functor is bound as FunctionRef, and everything
		/// after that as ParamsValues. For elements (functor g 1 2), FunctionRef is g and
		/// ParamsValues spans (1 2). A call with nothing after the functor gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctionRef(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindParamsValues(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ParamsValues to a SegmentAtom over exp up to the end of the list; an empty
		/// remainder still matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamsValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamsValues, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Tests the functor against CallSymbol directly, and against FuncallSymbol through
		/// interleave with a promise for label 0. Both tests start from the same frame, saved in
		/// startFrame. interleave merges the two result streams, and the promise defers the
		/// FuncallSymbol test until the stream asks for it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMatches = null;
			callMatches = CheckCall(exp, cframe, env, globals);
			DispatchClosure self = this;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface callObj = self;
			int label = 0;
			object[] state = new object [] {exp, startFrame, env, globals};
			return callMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(callObj, label, state));
		}
		/// <summary>
		/// Matches FuncallSymbol itself, or a typed expression whose inner expression equals
		/// FuncallSymbol, and returns the frame unchanged; anything else gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.FuncallSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.FuncallSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test as CheckFuncall, for CallSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.CallSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CallSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created above. label picks the step, state holds what the step needs besides arg, and
		/// arg is usually a frame from the previous stream. Labels pair with their creators: 0
		/// MatchCallFunctor, 1 MatchCallParts, 2 MatchStructure, 3 and 11 apply, 4
		/// MatchKeyAsciiRefAndBind, 5 label 6, 6 MatchAssignParts, 7 CheckNotNumberOrNegative, 8
		/// EvalNumberGuard, 9 CheckNumberGuard, 10 MatchAssignParts. A creator's label must equal
		/// the case number here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard;
			switch ( label )
			{
			case 11:
				// Label 11 uses the closure's own env and the first frame in arg. The adjoined
				// environment is stored in the static InternalFunction.addjoinresult before being
				// passed to AssignBody.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				result = AssignBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 10:
				// Label 10: state[0] is the operand list after the assignment target, and arg is
				// the frame that passed the name guard.
				result = MatchAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 9:
				// Label 9 handles one value of a multi-valued number guard: a non-FALSE value
				// yields the saved frame, and FALSE drops it.
				if (!((object)arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 8:
				result = CheckNotNumberOrNegative(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 7:
				result = CheckCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 6:
				guard = null;
				// Label 6 evaluates the name guard with the frame adjoined to the env saved in
				// state. An empty guard drops the frame. A singleton keeps it unless it is FALSE.
				// A multi-valued guard continues through label 5 with the frame saved in state.
				guard = EvalNameGuard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				if ((object)guard == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (guard.isSingletonStream())
				{
					if ((object)guard != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return arg;
					}
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable pending = guard;
					return pending.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {arg}));
				}
				break;
			case 5:
				// Label 5 works like label 9, but for the name guard's values.
				if (!((object)arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 4:
				// Label 4: arg is the frame from MatchIdExpression, and state[0] is the target
				// expression.
				result = BindKeyAsciiNameRef((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 3:
				// Label 3 works like label 11, but runs ReplaceStructureBody.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				result = ReplaceStructureBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 2:
				result = BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1:
				result = BindFunctionRef((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 0:
				// Label 0 does not use arg; the saved exp and starting frame are tested against
				// FuncallSymbol.
				result = CheckFuncall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects which matcher and body apply runs: 0 event-args setup, 1 call, 2 parameter
		/// assignment, 3 rule setup, 4 rebuild, 5 default, 6 structure, 7 element, 8 assignment
		/// rule.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env goes to ClosureAtom.
		/// </summary>
		public DispatchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the closure's matcher. On a match, it runs the body in env extended
		/// with the first matched frame. For closures 8 and 6, when exp is CallXOperator, every
		/// matched frame is instead run lazily through label 11 or 3. On no match, CallXOperator
		/// yields theEmptyStream, a SymbolAtom exp is returned itself, and anything else throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			switch ( closureid )
			{
			case 8:
				match = MatchAssignArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!((object)exp == Symbols.CallXOperator))
					{
						result = AssignBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
					}
					else
					{
						result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {globals}));
					}
				}
				break;
			case 7:
				match = MatchElementArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = ReplaceElementBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
				}
				break;
			case 6:
				match = MatchStructureArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!((object)exp == Symbols.CallXOperator))
					{
						result = ReplaceStructureBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
					}
					else
					{
						result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
					}
				}
				break;
			case 5:
				match = MatchDefaultArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = DefaultBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
				}
				break;
			case 4:
				match = MatchEvalNewStructArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EvalNewStructBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
				}
				break;
			case 2:
				match = MatchParamArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = ParamBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
				}
				break;
			case 1:
				match = MatchCallArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = CallBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
				}
				break;
			case 3:
				match = MatchKeyAsciiArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = ReplaceKeyAsciiBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
				}
				break;
			case 0:
				match = MatchEventArgsTypeArgs(args, env, globals);
				if (!((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EventArgsTypeBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead())), globals);
				}
				break;
			}
			// A failed match is recognised by identity with KStream.theEmptyStream, the value
			// every matcher returns on failure.
			if ((object)match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object)exp == Symbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}


		/// <summary>
		/// Copies the closure onto another environment, keeping closureid; null is passed for
		/// globals, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DispatchClosure(closureid, env, null);
		}
	}
}
