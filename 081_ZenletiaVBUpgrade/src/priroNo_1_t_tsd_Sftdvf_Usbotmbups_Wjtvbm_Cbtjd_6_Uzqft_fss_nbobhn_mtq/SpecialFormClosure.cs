/*
 * Defines one closure type whose integer id picks one of six behaviours. Each behaviour is a
 * matcher and a body. The matcher binds the argument list to named symbols in a new frame. The
 * body runs in the captured environment extended by that frame. Ids 0 and 2 take their arguments
 * and return a closure of id 1 or 3 that keeps those bindings and waits for one more argument. Id
 * 4 returns a call that carries a fresh id 5 closure, and every body reaches its helper functions
 * by env lookups, so those symbols must already be bound in the captured environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	[Serializable()]
	public class SpecialFormClosure:ClosureAtom
	{
		/// <summary>
		/// Chooses the case in apply. Only 0 to 5 are handled; the constructor sets it and getcopy
		/// carries it over.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// Accepts only a list of exactly three items and binds them in order to Exp, PropertyName
		/// and EwiDescriptor. For (a b c) that gives Exp=a, PropertyName=b, EwiDescriptor=c. Any
		/// other length returns theEmptyStream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Each step drops the consumed head, so the next car is the next argument.
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropertyName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EwiDescriptor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 4. It calls LogNotNeededStubless with (EwiDescriptor, PropertyName) and
		/// applies the result to (Exp). It then calls StubAddMethod with the three items (Exp, that
		/// result, a new id 5 closure). The id 5 closure captures env, which already holds this
		/// call's bindings, so it later sees the same PropertyName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListBuild(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StubAddMethod).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.LogNotNeededStubless).apply(env.lookupVariable(SymbolCatalog.EwiDescriptor).crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons((Compound) Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(Compound.nil), null, globals).crossCons(new SpecialFormClosure(5, env, globals).crossCons(Compound.nil))),null, globals);
		}

		/// <summary>
		/// Matches a list of exactly one item and binds it to ReturnValue. The guard rejects the
		/// empty list and any list with a second item by returning theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ReturnValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 5. Builds a call expression from marker functions looked up in env and wraps
		/// it in a sequence. A return of ReturnValue is added only when that value is not null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequence = env.lookupVariable(SymbolCatalog.SeqMarker);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(SymbolCatalog.CallMarker);
			// The same DotMarker symbol is looked up three times, once for each level of the
			// dotted path built below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerDot = env.lookupVariable(SymbolCatalog.DotMarker);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable middleDot = env.lookupVariable(SymbolCatalog.DotMarker);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(SymbolCatalog.DotMarker);
			// Each ReservedAtoms list is created on first use and stored in its static field, so
			// later calls reuse it instead of allocating again.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstId = env.lookupVariable(SymbolCatalog.IdMarker).apply(ReservedAtoms.m144158!=null?ReservedAtoms.m144158:ReservedAtoms.m144158=new Compound(ReservedAtoms.z1144157, Compound.nil),null, globals);
			// Nests the dot calls. The inner one joins firstId with a second id, the middle one
			// joins that path with a third id, and the outer one in the next step adds a fourth
			// id.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerPath = innerDot.apply(firstId.crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(ReservedAtoms.m144160!=null?ReservedAtoms.m144160:ReservedAtoms.m144160=new Compound(ReservedAtoms.z1144159, Compound.nil),null, globals).crossCons(Compound.nil)),null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable middlePath = middleDot.apply(innerPath.crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(ReservedAtoms.m144162!=null?ReservedAtoms.m144162:ReservedAtoms.m144162=new Compound(ReservedAtoms.z1144161, Compound.nil),null, globals).crossCons(Compound.nil)),null, globals);
			// Applies the call marker to two items: the outer dotted path, and a ParamMarker
			// result over a string built from a reserved atom, PropertyName and another reserved
			// atom.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable invocation = call.apply(outerDot.apply(middlePath.crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(ReservedAtoms.m144164!=null?ReservedAtoms.m144164:ReservedAtoms.m144164=new Compound(ReservedAtoms.z1144163, Compound.nil),null, globals).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(ReservedAtoms.m144166.crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(ReservedAtoms.z1144055.crossCons(Compound.nil))),null, globals).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals);
			// Inverts the null test. A non-FALSE head from IsNullPredicate gives FALSE and
			// anything else gives TRUE, so a null ReturnValue means no return is added.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasReturnValue = env.lookupVariable(SymbolCatalog.IsNullPredicate).apply(env.lookupVariable(SymbolCatalog.ReturnValue).crossCons(Compound.nil),null, globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// When hasReturnValue is FALSE the sequence gets the one-item list (invocation).
			// Otherwise it gets (invocation, ReturnMarker applied to ReturnValue).
			return sequence.apply(invocation.crossCons((hasReturnValue.getHead()== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Compound.nil:env.lookupVariable(SymbolCatalog.ReturnMarker).apply(env.lookupVariable(SymbolCatalog.ReturnValue).crossCons(Compound.nil),null, globals).crossCons(Compound.nil))),null, globals);
		}

		/// <summary>
		/// Matches exactly two items, binding the first to ObjectType and the second to
		/// PropertyName. For (T p) that gives ObjectType=T and PropertyName=p; any other length
		/// returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropertyName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 2. Returns an id 3 closure over env, which carries ObjectType and
		/// PropertyName for the later ForceThenEvaluate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateDeferredForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return new SpecialFormClosure(3, env, globals);
		}

		/// <summary>
		/// Uses the same one-item check as MatchSingleArgument but binds the item to Exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSymbol(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 3. It calls RsSetObjectType with ObjectType and forces all its solutions
		/// first, so that call runs before the logging step in EvaluateAndForce.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceThenEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(Compound.nil),null, globals).forceAllSolutions();
			return EvaluateAndForce(env, globals);
		}

		/// <summary>
		/// Takes the LogWasNotUpgraded result for (PropertyName, Exp) first. It then calls
		/// RsSetObjectType with a cached reserved one-item list, forces it, and returns the log
		/// result. Swapping these steps would change the order in which the two calls run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0 = env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(env.lookupVariable(SymbolCatalog.Exp).crossCons(Compound.nil)),null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_1 = env.lookupVariable(SymbolCatalog.RsSetObjectType);
			temp_1.apply(ReservedAtoms.m144140!=null?ReservedAtoms.m144140:ReservedAtoms.m144140=new Compound(ReservedAtoms.z1143735, Compound.nil),null, globals).forceAllSolutions();
			return temp_0;
		}

		/// <summary>
		/// Uses the same one-item check, binding the item to PropertyName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSymbol(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropertyName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 0. Returns an id 1 closure over env, so the PropertyName bound here is
		/// visible when that closure later receives Exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateFirstClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return new SpecialFormClosure(1, env, globals);
		}

		/// <summary>
		/// Uses the same one-item check, binding the item to Exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSymbol(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 1. Makes the same log call as the first step of EvaluateAndForce, with no
		/// RsSetObjectType call around it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(env.lookupVariable(SymbolCatalog.Exp).crossCons(Compound.nil)),null, globals);
		}

		/// <summary>
		/// globals is accepted but not stored. Only env is passed to the base, and apply later
		/// reads it back as env.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args. On a match it runs the body in env extended by
		/// the head of the matcher's result. exp is used only by the fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = null;
			switch (closureid)
			{
				// Example: id 0 applied to (p) binds PropertyName=p and returns an id 1 closure.
				// Applying that closure to (e) binds Exp=e and logs (p e).
				case 5: 
					
					env2 = MatchSingleArgument(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						temp_retval = EvaluateNegation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				
				case 3: 
					
					env2 = MatchHeadSymbol(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						temp_retval = ForceThenEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				
				case 1: 
					
					env2 = MatchFirstSymbol(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						temp_retval = EvaluateCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				
				case 4: 
					
					env2 = MatchThreeArguments(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						temp_retval = EvaluateListBuild(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				
				case 2: 
					
					env2 = MatchTwoArguments(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						temp_retval = CreateDeferredForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
				
				case 0: 
					
					env2 = MatchSecondSymbol(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						temp_retval = CreateFirstClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					break;
			}
			// Fallback for when the matcher rejected args. If closureid is outside 0 to 5, env2
			// stays null, so this branch is skipped and null is returned.
			if (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// CallXOperator is compared by reference and gives theEmptyStream. Any other
				// symbol is returned unchanged, and any other exp raises
				// OutOfTheLanguageException.
				if (exp == SymbolCatalog.CallXOperator)
				{
					temp_retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					temp_retval = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return temp_retval;
		}

		/// <summary>
		/// Binds the same id to a new environment. null is passed for globals, and the constructor
		/// shown does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}
	}
}
