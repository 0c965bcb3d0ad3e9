/*
 * Rewrites one matched expression into a new one built only by calling closures taken from the
 * environment. apply binds the incoming arguments to z139 before respond tests two shapes in turn.
 * The first is a two-part z145 form. The second is a z157 form whose first argument is a two-part
 * z145 form, followed by exactly one more element. Matchers hand back either a frame of bindings
 * or KStream.theEmptyStream. In the second shape, matchMember's frames reach bindTarget through
 * flatmap and call(0, ...).
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// a VbActivationTreeAtom
	/// </summary>
	[Serializable]
	public class Vb_Printer_ScaleHeight : ClosureAtom
	{
		/// <summary>
		/// constructor for VbActivationTreeAtom
		/// </summary>
		public Vb_Printer_ScaleHeight(Environment env)
			:base(env)
		{
		}


		/// <summary>
		/// no-state respond method for VbActivationTreeAtom
		/// </summary>
		public override Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// respond looks up z139 in the environment returned by mmpat, so this match must come
			// first.
			env = Kablok.Runtime.matcher.MUtils.mmpat(parserVars.z139, args, this.env);
			return respond(env, globals);
		}


		/// <summary>
		/// matching method for VbActivationTreeAtom
		/// </summary>
		public Flowable respond(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(parserVars.z139).getHead();
			Flowable yield = null;
			Frame hyps = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The access test runs first on the empty PairFrame.nil, so any two-part z145 form is
			// handled here and never reaches matchInstanceCall.
			if ((yield = (matchAccess(exp, hyps, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin(yield.getHead() as Frame);
				// parserCache.m440 lazily caches a compound of z1439 with an empty tail, so it is
				// allocated once and then shared.
				Kablok.Runtime.parser.sexpressions.compounds.Compound ruleCall = parserCache.m440;
				if (ruleCall == null)
				{
					ruleCall = new Kablok.Runtime.parser.sexpressions.compounds.Compound(parserCache.z1439, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					parserCache.m440 = ruleCall;
				}
				// The argument list for m46 is built with crossCons ending in Compound.nil. It
				// holds z147's result for no arguments, then m48's result for the rule call.
				return env.lookupVariable(parserVars.m46).apply(env.lookupVariable(parserVars.z147).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons
					(env.lookupVariable(parserVars.m48).apply(ruleCall, null, globals).crossCons
					(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}//end case
			else if ((yield = (matchInstanceCall(exp, hyps, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin(yield.getHead() as Frame);
				Kablok.Runtime.parser.sexpressions.compounds.Compound ruleCall = parserCache.m440;
				if (ruleCall == null)
				{
					ruleCall = new Kablok.Runtime.parser.sexpressions.compounds.Compound(parserCache.z1439, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					parserCache.m440 = ruleCall;
				}
				// The outer call is m58 with two arguments: the same m46 result as the access
				// branch, and z159 applied to z189's result plus the m54 binding.
				return env.lookupVariable(parserVars.m58).apply
					(env.lookupVariable(parserVars.m46).apply
					(env.lookupVariable(parserVars.z147).apply
					(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
					null, globals).crossCons
					(env.lookupVariable(parserVars.m48).apply(ruleCall, null, globals)
					.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons
					(env.lookupVariable(parserVars.z159)
					.apply(env.lookupVariable(parserVars.z189).apply
					(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons
					(env.lookupVariable(parserVars.m54)
					.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					, null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// No shape matched, so the empty compound is returned.
				yield = PairFrame.nil;
				return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

		/// <summary>
		/// matching method for VbActivationTreeAtom
		/// </summary>
		public Flowable matchInstanceCall(Sexp instCall, Frame cframe, Environment env, Globals globals)
		{
			if ((instCall = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(instCall, parserVars.z157)) != null)
			{
				// The cdr of the checked z157 compound is its argument list.
				return matchInstanceCallArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)instCall).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// matching method for VbActivationTreeAtom
		/// </summary>
		public Flowable matchInstanceCallArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list has no member to match, so the result is the empty stream.
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Flowable members = matchMember(exp.car, cframe, env, globals);
				// These three slots carry the remainder, env and globals to call, because flatmap
				// invokes the function with only the frame.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Each member frame is extended by bindTarget, and frames that fail are dropped
				// from the flattened result.
				return members.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
			}//end case
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// matching method for VbActivationTreeAtom
		/// </summary>
		public Flowable matchAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// matchAccess and matchMember check the same functor, z145, and the same two-part
			// shape.
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, parserVars.z145)) != null)
			{
				return matchAccessParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// matching method for VbActivationTreeAtom
		/// </summary>
		public Flowable matchAccessParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(parserVars.m12, exp.car as Flowable));
				exp = exp.cdr as Kablok.Runtime.parser.sexpressions.compounds.Compound;
				cframe = cframe.addBinding(new Binding(parserVars.m42, exp.car as Flowable));
				exp = exp.cdr as Kablok.Runtime.parser.sexpressions.compounds.Compound;
				return cframe;
			}//end case
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// matching method for VbActivationTreeAtom
		/// </summary>
		public Flowable matchMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, parserVars.z145)) != null)
			{
				return matchMemberParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// matching method for VbActivationTreeAtom
		/// </summary>
		public Flowable matchMemberParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For parts (a b), this binds m12 = a and m42 = b. Any other length fails, and the
			// frame is returned directly.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(parserVars.m12, exp.car as Flowable));
				exp = exp.cdr as Kablok.Runtime.parser.sexpressions.compounds.Compound;
				cframe = cframe.addBinding(new Binding(parserVars.m42, exp.car as Flowable));
				exp = exp.cdr as Kablok.Runtime.parser.sexpressions.compounds.Compound;
				return cframe;
			}//end case
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// matching method for VbActivationTreeAtom
		/// </summary>
		public Flowable bindTarget(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of one element passes. For arguments (M T) with M = z145(a b), the
			// result binds m12 = a, m42 = b and m54 = T; (M) and (M T U) yield the empty stream.
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(parserVars.m54, exp.car as Flowable));
				return cframe;
			}//end case
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		#region Not primary respond loop

		/// <summary>
		/// respond loop for Atoms without state (i.e., old Atoms)
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable resultFlows = null;
			switch (label)
			{
				// Label 0 is the only one used; other labels return null.
				case 0:
					// The casts follow the slot order set in matchInstanceCallArguments, and arg
					// is the frame from matchMember.
					resultFlows = bindTarget((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], arg as Frame, state[1] as Environment, state[2] as Globals);
					break;
			}//end switch
			return resultFlows;
		}//end function

		#endregion

	}//end class
}//end namespace
