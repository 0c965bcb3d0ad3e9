/*
 * Provides closure atoms that the Kablok evaluator can call, each accepting exactly one argument.
 * Every apply first hands its argument list to its own BindArguments, which returns either a
 * one-binding Frame or the KStream.theEmptyStream marker. On the marker apply throws; otherwise it
 * adjoins the frame to the environment captured at construction. The result is then computed by
 * looking up further closures by name in that extended environment and applying them to argument
 * lists built with crossCons and crossAppend. Some of these lists are Compound values held in
 * static fields on xxxxx, built on the first call and reused by later ones.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	/// <summary>
	/// A one-argument closure whose argument is bound under xxxx.m4370. Its result comes from
	/// applying z14477 to a value built around xxxxx.m4964, then applying what that returns to the
	/// argument. The URLEncode and URLPathEncode classes below repeat this shape and differ only in
	/// that leading field.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Server_Transfer : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment given here is kept by ClosureAtom as this.env, and it is the base that
		/// apply extends with the argument frame on every call.
		/// </summary>
		public  ASPTypeLibrary_Server_Transfer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		/// <summary>
		/// Works in three stages: bind the single argument, extend the captured environment with
		/// it, then evaluate a two-step application. Every nested call passes null for exp and
		/// forwards the caller's globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null until the adjoin below, so BindArguments receives null here; the frame it
			// builds is made from args alone.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bc = BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

			// Compares by reference against the shared empty-stream instance, which BindArguments
			// returns whenever the argument count is not one. A call with zero or two arguments
			// therefore ends in the exception below, before any environment is built.
			if (bc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The head of the bound value is cast to Frame, so BindArguments must return something
			// whose head is a Frame. Adjoining it makes the argument visible to every lookup that
			// follows: for a call with (x), lookupVariable(xxxx.m4370) yields x.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bc.getHead());
			// Read inside out: z14405 is applied to no arguments and its result r0 is wrapped as
			// (r0) for z14243. That result r is wrapped again and xxxxx.m4964 is prepended, giving
			// (m4964, r) for a second z14243 call. The outcome goes through crossAppend with nil
			// and becomes the argument list of z14477, and whatever z14477 returns is applied to
			// the one-element list holding the value bound under m4370.
			return env.lookupVariable(xxxx.z14477).apply(env.lookupVariable(xxxx.z14243).apply((xxxxx.m4964
			                                  .crossCons(env.lookupVariable(xxxx.z14243).apply(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).
			                             crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
			                 apply(env.lookupVariable(xxxx.m4370).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Accepts only an argument list of length one. For (a) it returns a frame grown from
		/// PairFrame.nil with xxxx.m4370 bound to a. For () or (a b) it returns
		/// KStream.theEmptyStream, which apply treats as an arity failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame. The value addBinding returns is the one kept and
			// returned, so the binding travels with the result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The negated disjunction reduces to: exp is not nil and exp.cdr is nil. Both tests
			// use reference identity against the Compound.nil instance.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// exp.car is cast to Flowable, so an argument that is not a Flowable throws
				// InvalidCastException here rather than yielding the empty-stream result.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4370, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			// Returning the empty-stream instance rather than an empty frame is what lets apply
			// tell an arity mismatch apart from a successful bind.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Same one-argument closure shape as ASPTypeLibrary_Server_Transfer, with xxxxx.m4968 as the
	/// leading list element in place of m4964.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Server_URLEncode : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  ASPTypeLibrary_Server_URLEncode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bc = BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

			// Same arity gate as the classes around it: any count other than one throws here.
			if (bc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bc.getHead());
			// Only the leading element differs from Transfer. The outer z14243 call receives
			// (m4968, r), where r is z14243 applied to the one-element list holding z14405's
			// no-argument result.
			return env.lookupVariable(xxxx.z14477).apply(env.lookupVariable(xxxx.z14243).apply((xxxxx.m4968
			                                  .crossCons(env.lookupVariable(xxxx.z14243).apply(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).
			                             crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
			                 apply(env.lookupVariable(xxxx.m4370).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a one-element list; () and (a b) both fall through to the empty-stream
			// return.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4370, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Again the Transfer shape, here keyed on xxxxx.m4972.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Server_URLPathEncode : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  ASPTypeLibrary_Server_URLPathEncode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bc = BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

			if (bc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bc.getHead());
			// A two-stage application: z14477 yields a value from the list built around (m4972,
			// r), and that value then receives the bound m4370 argument as its sole argument.
			return env.lookupVariable(xxxx.z14477).apply(env.lookupVariable(xxxx.z14243).apply((xxxxx.m4972
			                                  .crossCons(env.lookupVariable(xxxx.z14243).apply(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).
			                             crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
			                 apply(env.lookupVariable(xxxx.m4370).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same single-argument test; exp.cdr is read only when exp is not nil, because ||
			// stops early.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4370, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// A one-argument closure that, unlike the three before it, starts from z14371 and from a
	/// fixed, cached one-element list instead of a list built from z14405.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Server_ScriptTimeOut : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  ASPTypeLibrary_Server_ScriptTimeOut(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bc = BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

			if (bc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bc.getHead());
			// xxxxx.z14977 is filled on first use with the list (m4976), and later calls pass that
			// same Compound instance to z14243. The result goes through crossAppend with nil and
			// is passed to z14371; what z14371 returns is applied to the one-element list of the
			// bound m4370 value.
			return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply((xxxxx.z14977 ?? (xxxxx.z14977 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m4976, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
			                 apply(env.lookupVariable(xxxx.m4370).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument passes; anything else makes apply throw before any lookup.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4370, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The only class here whose argument is bound under xxxx.z14247 rather than m4370, and whose
	/// result comes from a single application of m4248 rather than a two-step one.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  ASPTypeLibrary_Response(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bc = BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

			if (bc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bc.getHead());
			// m4248 receives a four-element list in which each element is z14249 applied to a
			// two-element list. Those lists are, in order: the cached (m4250, z14251), the cached
			// (m178, z14981), (z14255, v1) with v1 from m4256 applied to the cached (z14257), and
			// (z1181, v2) with v2 from m4378 applied to the cached (z14981). The cached lists sit
			// in m4252, m4982, m4258 and z14983 and are created on first evaluation. The bound
			// z14247 value appears in no argument list here; it is present only in the environment
			// these lookups run in.
			return env.lookupVariable(xxxx.m4248).apply(env.lookupVariable(xxxx.z14249).apply((xxxxx.m4252 ?? (xxxxx.m4252 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m4250, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z14251, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
			                 crossCons(env.lookupVariable(xxxx.z14249).apply((xxxxx.m4982 ?? (xxxxx.m4982 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m178, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z14981, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
			                             crossCons(env.lookupVariable(xxxx.z14249).apply((xxxxx.z14255)
			                                                    .crossCons(env.lookupVariable(xxxx.m4256).apply(xxxxx.m4258 ?? (xxxxx.m4258 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z14257, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
			                                       .crossCons(env.lookupVariable(xxxx.z14249).apply((xxxxx.z1181)
			                                                               .crossCons(env.lookupVariable(xxxx.m4378).apply(xxxxx.z14983 ?? (xxxxx.z14983 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z14981, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).
			                                                  crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Binds under z14247; the lookups in apply use m4248, z14249, m4256 and m4378,
				// none of which is this name.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14247, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// A Transfer-shaped closure keyed on xxxxx.z14987, whose inner list carries two z14405 results
	/// instead of one.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_Add : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  ASPTypeLibrary_Response_Add(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bc = BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

			if (bc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bc.getHead());
			// z14405 is applied twice with no arguments, giving (r1, r2) for the inner z14243
			// call. C# evaluates the receiver before the argument, so r1 comes from the first
			// call. The inner result r is prefixed with z14987, so the outer z14243 sees (z14987,
			// r). The rest matches Transfer: crossAppend with nil, z14477, then application to the
			// bound m4370 value.
			return env.lookupVariable(xxxx.z14477).apply(env.lookupVariable(xxxx.z14243).apply((xxxxx.z14987
			                                  .crossCons(env.lookupVariable(xxxx.z14243).apply(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).
			                             crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
			                 apply(env.lookupVariable(xxxx.m4370).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same single-argument test as the other classes; only a list whose cdr is nil gets a
			// frame.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4370, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Identical in shape to ASPTypeLibrary_Response_Add, with xxxxx.z14991 as the leading element.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_AddHeader : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  ASPTypeLibrary_Response_AddHeader(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bc = BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);

			if (bc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bc.getHead());
			// Builds (z14991, r), where r is z14243 applied to (r1, r2) and r1 and r2 come from
			// two separate no-argument z14405 calls. From there it proceeds as in the Add class.
			return env.lookupVariable(xxxx.z14477).apply(env.lookupVariable(xxxx.z14243).apply((xxxxx.z14991
			                                  .crossCons(env.lookupVariable(xxxx.z14243).apply(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z14405).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).
			                             crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
			                 apply(env.lookupVariable(xxxx.m4370).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument passes; otherwise apply throws before any lookup runs.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4370, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
