/*
 * Defines a type-constructor object and stores it in an environment under a caller-chosen functor
 * and also under VbExpression. When its body runs, it installs four SpecialFormClosure methods
 * (ids 0 to 3) on an environment that is not yet initialized, then always resets TheType. match
 * accepts only two-element expressions and binds them to Type and Expression.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VBCompound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
namespace Zenletia.VBUpgrade.Rules
{
	[Serializable]
	public class EnvironmentTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// A single call creates two bindings to the same object: functor here, and VbExpression
		/// inside the constructor.
		/// </summary>
		public static Flowable Define(SymbolAtom functor,  Environment env,  Globals globals)
		{
Flowable result = env.defineVariable(functor, new EnvironmentTypeConstructor(env, globals));
			
			return result;
		}
		
		public EnvironmentTypeConstructor(Environment e, Globals g) : base(CommonSymbols.AmpExplicitCoerce)
		{
			this.env = e;
			this.globals = g;
			this.type = CommonSymbols.VbExpression;
			e.defineVariable(CommonSymbols.VbExpression, this);
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The methods are installed only while env reports it is not initialized, but TheType
			// is reset on every call.
			if ( !env.IsInitialized())
			{
				// Each id selects a branch in SpecialFormClosure.apply: 0 reads TheType, 1 assigns
				// it, 2 formats Expression, and 3 composes a call from Expression and Type.
				env.defineMethod(CommonSymbols.GetType, new SpecialFormClosure(0, env, globals));
				env.defineMethod(CommonSymbols.SetType, new SpecialFormClosure(1, env, globals));
				env.defineMethod(CommonSymbols.GetStr, new SpecialFormClosure(2, env, globals));
				env.defineMethod(CommonSymbols.ToRes, new SpecialFormClosure(3, env, globals));
			}
			env.defineVariable(CommonSymbols.TheType, AtomConstants.m68434);
		}
		
		public override Flowable match(VBCompound exp,  Environment env,  Globals globals)
		{
			Flowable result = null;
			Frame newframe = PairFrame.nil;
			// For (a b), Type binds to a and Expression binds to b; any other length returns the
			// empty stream, which means no match.
			if (exp.Length() == 2)
			{
				newframe = newframe.addBinding(new Binding(CommonSymbols.Type, (Flowable)exp.car));
				exp = exp.cdr;
				newframe = newframe.addBinding(new Binding(CommonSymbols.Expression, (Flowable)exp.car));
				exp = exp.cdr;
				result = newframe;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return result;
		}
	}
}
