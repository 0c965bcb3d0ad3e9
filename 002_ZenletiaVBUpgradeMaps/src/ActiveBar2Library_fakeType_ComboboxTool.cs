/*
 * Two closures that a Lisp-style evaluator can apply, each taking exactly one argument that it
 * binds in a new frame on top of the environment the closure captured. The first looks up
 * `extend`, `epair` and `:constructor` in that environment and returns the result of calling
 * `extend` with two `epair` results built from constants in `BarTypeMaps`. The second appends the
 * item's rescue instance name to `*current-activebar-tool-names*` through `segment` and then
 * returns the result of calling `:seq` with no arguments. An argument list of any other length
 * makes `apply` throw.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.DevExpressBars4;
using LispConstants = Zenletia.VBUpgrade.Maps.DevExpressBars4.BarTypeMaps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class ActiveBar2Library_fakeType_ComboboxTool : ClosureAtom
	{
		public ActiveBar2Library_fakeType_ComboboxTool (Environment env) : base (env) {}
		
		/// <summary>Adjoin a new frame of bindings linking formals to actuals,</summary>
		/// <summary>and then evaluate the procedure-body in the resulting extended environment.</summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			Flowable params0 = BindFirstArgument(args, env, globals);
			if (params0 == KStream.theEmptyStream) 
			{
				throw new Exception("Map out the language");
			}
			// The new frame sits on top of the captured `this.env`, so the lookups below that are
			// not bound by the frame fall through to the enclosing bindings.
			env = this.env.adjoin((Frame) params0.getHead());
			Flowable extend = env.lookupVariable(LispSymbols.Extend);
			Flowable intrinsicEPair = env.lookupVariable(LispSymbols.EPair);
			// The constant list (ActiveXToIntrinsicKey BarEditItemTypeName) is built on first use
			// and then kept in a static slot shared by all instances.
			if (LispConstants.CompoundSlot002 == null)
			{
				LispConstants.CompoundSlot002 = new Compound(LispConstants.ActiveXToIntrinsicKey, new Compound(LispConstants.BarEditItemTypeName, (Compound) Compound.nil));
			}
			Flowable intrinsicPair = intrinsicEPair.apply(LispConstants.CompoundSlot002, (Flowable) null, globals);
			Flowable typeEPair = env.lookupVariable(LispSymbols.EPair);
			StringAtom typeMapsKey = LispConstants.TypeMapsKey;
			Flowable constructor = env.lookupVariable(LispSymbols.ConstructorKeyword);
			if (LispConstants.CompoundSlot001 == null)
			{
				LispConstants.CompoundSlot001 = new Compound(LispConstants.BarEditItemTypeName, (Compound) Compound.nil);
			}
			// The nested calls build the argument for `extend` from inside out: `:constructor`
			// applied to (BarEditItemTypeName), then `epair` applied to typeMapsKey and that
			// result, then a two-element list holding intrinsicPair and that `epair` result.
			return extend.apply(intrinsicPair.crossCons(typeEPair.apply(typeMapsKey.crossCons(constructor.apply(LispConstants.CompoundSlot001, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		
		/// <summary>Names in declaration order</summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) 
		{
			/*params*/
			Frame args = PairFrame.nil;
			// Only a one-element list passes: for (x), cdr is nil and x is bound. Both nil and (x
			// y) return the empty stream, which `apply` turns into an exception.
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				args = args.addBinding(new Binding(LispSymbols.Type, (Flowable) exp.car));
				return args;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

	[Serializable]
	public class ActiveBar2Library_fakeType_ComboboxTool___DesignInstance__ : ClosureAtom
	{
		public ActiveBar2Library_fakeType_ComboboxTool___DesignInstance__ (Environment env) : base (env) {}
		
		/// <summary>Adjoin a new frame of bindings linking formals to actuals,</summary>
		/// <summary>and then evaluate the procedure-body in the resulting extended environment.</summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			Flowable params0 = BindFirstArgument(args, env, globals);
			if (params0 == KStream.theEmptyStream) 
			{
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) params0.getHead());
			// The stored tool-name list plus a one-element list holding the rescue name of `item`
			// is passed as the argument list to `segment`, and the result replaces the stored
			// variable.
			env.setVariable(LispSymbols.CurrentToolNames, env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.CurrentToolNames).crossAppend(env.lookupVariable(LispSymbols.GetRescueInstanceName).apply(env.lookupVariable(LispSymbols.Item).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
			// The state change above happens first, and then the result of calling `:seq` with no
			// arguments becomes the return value.
			return env.lookupVariable(LispSymbols.SeqKeyword).apply((Compound) Compound.nil, (Flowable) null, globals);
		}
		
		
		/// <summary>Names in declaration order</summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) 
		{
			/*params*/
			Frame args = PairFrame.nil;
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				args = args.addBinding(new Binding(LispSymbols.Item, (Flowable) exp.car));
				return args;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}
}
