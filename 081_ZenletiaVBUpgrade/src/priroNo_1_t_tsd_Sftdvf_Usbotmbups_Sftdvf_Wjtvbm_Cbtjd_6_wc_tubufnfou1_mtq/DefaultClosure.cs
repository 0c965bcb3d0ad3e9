/*
 * Defines pattern constructors that match statement lists into binding frames, and the closures
 * they register as methods. Each constructor defines itself in its environment under a type
 * symbol. Its execbody binds its closures only while the environment reports not initialized. Its
 * match returns a Frame on success or KStream.theEmptyStream on failure. Each closure's apply
 * picks a body by closureid, runs it only for an empty argument list, and otherwise falls back on
 * exp.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
	/// <summary>
	/// Matches only the empty list. It is registered under RescueVbStatement with ExitFunction as
	/// its functor.
	/// </summary>
	[Serializable()]
	public class NilTypeConstructor:
		TypeConstructor
	{
		/// <summary>
		/// Construction already defines the new instance under RescueVbStatement in env, so after
		/// this call the same object is bound under two names: that symbol and functor.
		/// </summary>
		public static Flowable Register(
			SymbolAtom functor,
			Environment env,
			Globals globals) {
			return env.defineVariable(functor, new NilTypeConstructor(env, globals));
		}
		/// <summary>
		/// The IsInitialized guard keeps repeated runs from rebinding SetReturnType and ResTo.
		/// ReturnType sits outside the guard, so it is reset to nil on every run.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(VbSyntaxSymbols.SetReturnType, new BindClosure(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new BindClosure(1, env, globals));
			}
			env.defineVariable(VbSyntaxSymbols.ReturnType, Compound.nil);
		}
		/// <summary>
		/// Success is PairFrame.nil, a frame with no bindings. For example, Compound.nil yields
		/// PairFrame.nil, while any one-element list yields theEmptyStream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (exp == Compound.nil) {
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Constructing has a side effect on e: it stores this instance under RescueVbStatement,
		/// replacing whatever was bound there before.
		/// </summary>
		public NilTypeConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.ExitFunction)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueVbStatement;
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
	}
	[Serializable()]
	public class DefaultClosure:
		ClosureAtom
	{
		/// <summary>
		/// Applies the ExitDoArrow value to an empty argument list with a null exp, and returns its
		/// result unchanged.
		/// </summary>
		public Flowable ResolveBody(Environment env, Globals globals) {
			return env.lookupVariable(VbSyntaxSymbols.ExitDoArrow).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Chooses the body in apply. Only 0 has a case here, so any other id leaves both result
		/// and res null and apply returns null.
		/// </summary>
		public int closureid = 0;
		public DefaultClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// A call with no arguments runs ResolveBody in env adjoined with the head of
		/// PairFrame.nil. Any argument makes result the empty stream, which sends control to the
		/// fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable result = null;
			switch (closureid) {
				case 0:
					if (args == Compound.nil) {
						
			result = PairFrame.nil;
			res = ResolveBody(env.adjoin((Frame)result.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
			}
			if (result == KStream.theEmptyStream) {
				// Fallback on a failed match: CallXOperator turns into the empty stream, any other
				// symbol is returned as the result, and anything else raises
				// OutOfTheLanguageException.
				if (exp == VbSyntaxSymbols.CallXOperator) {
					res = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// The copy keeps closureid but captures the new environment. Passing null for globals is
		/// harmless because the constructor stores only env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new DefaultClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Same shape as NilTypeConstructor, but with ExitDo as the functor. Its only method is ResTo,
	/// bound to DefaultClosure id 0, and it sets no ReturnType.
	/// </summary>
	[Serializable()]
	public class ConstantTypeConstructor:
		TypeConstructor
	{
		public static Flowable Register(
			SymbolAtom functor,
			Environment env,
			Globals globals) {
			return env.defineVariable(functor, new ConstantTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(VbSyntaxSymbols.ResTo, new DefaultClosure(0, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (exp == Compound.nil) {
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public ConstantTypeConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.ExitDo)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueVbStatement;
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
	}
	[Serializable()]
	public class ConstantClosure2:
		ClosureAtom
	{
		/// <summary>
		/// Same as DefaultClosure except that the body applies ExitForArrow instead of ExitDoArrow.
		/// </summary>
		public Flowable ResolveBody(Environment env, Globals globals) {
			return env.lookupVariable(VbSyntaxSymbols.ExitForArrow).apply(Compound.nil, null, globals);
		}
		public int closureid = 0;
		public ConstantClosure2(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable result = null;
			switch (closureid) {
				case 0:
					if (args == Compound.nil) {
						
			result = PairFrame.nil;
			res = ResolveBody(env.adjoin((Frame)result.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
			}
			if (result == KStream.theEmptyStream) {
				if (exp == VbSyntaxSymbols.CallXOperator) {
					res = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// Keeps closureid and rebinds to the given environment; globals is dropped.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ConstantClosure2(closureid, env, null);
		}
	}
	/// <summary>
	/// Matches only the empty list under functor ExitFor, binding ResTo to ConstantClosure2 id 0.
	/// </summary>
	[Serializable()]
	public class AlternateTypeConstructor:
		TypeConstructor
	{
		public static Flowable Register(
			SymbolAtom functor,
			Environment env,
			Globals globals) {
			return env.defineVariable(functor, new AlternateTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(VbSyntaxSymbols.ResTo, new ConstantClosure2(0, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (exp == Compound.nil) {
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public AlternateTypeConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.ExitFor)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueVbStatement;
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
	}
	[Serializable()]
	public class TripleCombineClosure:
		ClosureAtom
	{
		/// <summary>
		/// Looks up the Assign, End and Step bindings that PairSegmentTypeConstructor.match creates
		/// and passes them to ForControlArrow. Assign and End go in through crossCons as single
		/// items. Step goes in through crossAppend, which fits Step being bound to a SegmentAtom
		/// covering the rest of the list.
		/// </summary>
		public Flowable CombineItems(Environment env, Globals globals) {
			return env.lookupVariable(VbSyntaxSymbols.ForControlArrow).apply((((env.lookupVariable(VbSyntaxSymbols.Assign).crossCons(env.lookupVariable(VbSyntaxSymbols.End).crossCons(env.lookupVariable(VbSyntaxSymbols.Step).crossAppend(Compound.nil)))))), null, globals);
		}
		public int closureid = 0;
		public TripleCombineClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable result = null;
			switch (closureid) {
				case 0:
					if (args == Compound.nil) {
						
			result = PairFrame.nil;
			res = CombineItems(env.adjoin((Frame)result.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
			}
			if (result == KStream.theEmptyStream) {
				if (exp == VbSyntaxSymbols.CallXOperator) {
					res = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		public override ClosureAtom getcopy(Environment env) {
			return new TripleCombineClosure(closureid, env, null);
		}
	}
	[Serializable()]
	public class PairSegmentTypeConstructor:
		TypeConstructor
	{
		public static Flowable Register(
			SymbolAtom functor,
			Environment env,
			Globals globals) {
			return env.defineVariable(functor, new PairSegmentTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				// ResTo is bound once, to TripleCombineClosure id 0, whose body rebuilds the
				// matched pieces.
				env.defineMethod(VbSyntaxSymbols.ResTo, new TripleCombineClosure(0, env, globals));
			}
		}
		/// <summary>
		/// Needs at least two elements: the first must have type AssignmentStatement and the second
		/// type Expression. For example, (a e s1 s2) binds Assign=a, End=e and Step to the segment
		/// s1 s2, while (a e) binds Step to an empty segment. A single element, or a failed type
		/// check, yields theEmptyStream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (exp != Compound.nil) {
			if (AMHelper.isType(VbSyntaxSymbols.AssignmentStatement, exp.car, env, globals)) {
			result = result.addBinding(new Binding(VbSyntaxSymbols.Assign, exp.car));
			} else {
			return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
			if (AMHelper.isType(VbSyntaxSymbols.Expression, exp.car, env, globals)) {
			result = result.addBinding(new Binding(VbSyntaxSymbols.End, exp.car));
			} else {
			return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp, exp, result, env, globals);
		}
		/// <summary>
		/// Binds every remaining element, including none, to Step as one SegmentAtom, so this step
		/// never fails and returns the finished frame.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.Step, new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Unlike the other constructors here, this one is registered under ForControl rather than
		/// RescueVbStatement.
		/// </summary>
		public PairSegmentTypeConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.ForControlMarker)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.ForControl;
			e.defineVariable(VbSyntaxSymbols.ForControl, this);
		}
	}
	[Serializable()]
	public class DualCaseClosure:
		ClosureAtom
	{
		public Flowable BuildCombination(Environment env, Globals globals) {
			// Passes Element and Group as single items and appends Statements, the segment bound
			// by PairSegmentPatternConstructor.match, to ForEachArrow.
			return env.lookupVariable(VbSyntaxSymbols.ForEachArrow).apply((((env.lookupVariable(VbSyntaxSymbols.Element).crossCons(env.lookupVariable(VbSyntaxSymbols.Group).crossCons(env.lookupVariable(VbSyntaxSymbols.Statements).crossAppend(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Returns ForEachAtom regardless of the environment; it is the body behind id 0.
		/// </summary>
		public Flowable GetDefaultResult(Environment env, Globals globals) {
			return VisualBasicKeywordAtoms.ForEachAtom;
		}
		public int closureid = 0;
		public DualCaseClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable result = null;
			switch (closureid) {
				// Id 1 runs BuildCombination and id 0 runs GetDefaultResult. Both require an empty
				// argument list, and both share the same fallback.
				case 1:
					if (args == Compound.nil) {
						
			result = PairFrame.nil;
			res = BuildCombination(env.adjoin((Frame)result.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil) {
						
			result = PairFrame.nil;
			res = GetDefaultResult(env.adjoin((Frame)result.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
			}
			if (result == KStream.theEmptyStream) {
				if (exp == VbSyntaxSymbols.CallXOperator) {
					res = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		public override ClosureAtom getcopy(Environment env) {
			return new DualCaseClosure(closureid, env, null);
		}
	}
	[Serializable()]
	public class PairSegmentPatternConstructor:
		TypeConstructor
	{
		public static Flowable Register(
			SymbolAtom functor,
			Environment env,
			Globals globals) {
			return env.defineVariable(functor, new PairSegmentPatternConstructor(env, globals));
		}
		/// <summary>
		/// LPrint gets id 0, which yields ForEachAtom, and ResTo gets id 1, which rebuilds the
		/// matched parts through ForEachArrow.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(VbSyntaxSymbols.LPrint, new DualCaseClosure(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new DualCaseClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Unlike the ForControl match, the first two elements are bound without any type check.
		/// For example, (x g) binds Element=x, Group=g and Statements to an empty segment, while a
		/// one-element list fails.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (exp != Compound.nil) {
			result = result.addBinding(new Binding(VbSyntaxSymbols.Element, exp.car));
			exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
			result = result.addBinding(new Binding(VbSyntaxSymbols.Group, exp.car));
			exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp, exp, result, env, globals);
		}
		/// <summary>
		/// Takes all remaining elements as Statements, so once two elements have matched the whole
		/// match succeeds.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.Statements, new SegmentAtom(exp,Compound.nil)));
		}
		public PairSegmentPatternConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.ForEach)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueVbStatement;
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
	}
	[Serializable()]
	public class SingleCaseClosure:
		ClosureAtom
	{
		/// <summary>
		/// Builds a two-item list from Element and TypeName with plain crossCons, so neither value
		/// is spliced in, and applies ForElemArrow to it.
		/// </summary>
		public Flowable BuildPairCombination(Environment env, Globals globals) {
			return env.lookupVariable(VbSyntaxSymbols.ForElemArrow).apply((((env.lookupVariable(VbSyntaxSymbols.Element).crossCons(env.lookupVariable(VbSyntaxSymbols.TypeName).crossCons(Compound.nil))))), null, globals);
		}
		public Flowable GetDefaultResult(Environment env, Globals globals) {
			return VisualBasicKeywordAtoms.ForEachAtom;
		}
		public int closureid = 0;
		public SingleCaseClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The dispatch mirrors DualCaseClosure: id 1 runs BuildPairCombination and id 0 returns
		/// ForEachAtom. An empty argument list is required, and other ids return null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable result = null;
			switch (closureid) {
				case 1:
					if (args == Compound.nil) {
						
			result = PairFrame.nil;
			res = BuildPairCombination(env.adjoin((Frame)result.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil) {
						
			result = PairFrame.nil;
			res = GetDefaultResult(env.adjoin((Frame)result.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
			}
			if (result == KStream.theEmptyStream) {
				if (exp == VbSyntaxSymbols.CallXOperator) {
					res = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// The copy keeps closureid and the new environment; globals is not carried over.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SingleCaseClosure(closureid, env, null);
		}
	}
}
