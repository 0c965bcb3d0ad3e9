/*
 * Defines eight closure atoms that the Kablok evaluator can call with exactly one argument. In
 * each class, bindArguments checks that the argument list has a single element and binds it to
 * xxxx.m4370 in a fresh PairFrame. apply then adjoins that frame to the environment captured at
 * construction and evaluates a fixed chain of calls. In seven classes the chain applies
 * xxxx.z14371 to the result of xxxx.z14243 on a cached one-element list, then applies what comes
 * back to the bound argument; those classes differ only in the cache field and the constant it
 * holds. The Pics class builds a longer chain, and any argument count other than one makes apply
 * throw a System.Exception.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	#region dlls.prc.cs.VisualBasic._Response.Pics
	/// <summary>
	/// Unlike the other classes here, this closure caches no list; it rebuilds the argument for
	/// xxxx.z14243 on every call.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_Pics: ClosureAtom
	{

		/// <summary>
		/// Passes env to the ClosureAtom base; apply reads it back as this.env and extends it on
		/// each call.
		/// </summary>
		public ASPTypeLibrary_Response_Pics(Environment env) // numargs 1
				: base(env)
		{}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 apply(Compound args, Flowable exp, Globals globals) // numargs 1
		{
			// Stays null until binding succeeds, so bindArguments receives null here.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			Flowable env_astn;
			// Binding has to come first, because it both checks the argument count and produces
			// the frame the body reads.
			env_astn = this.bindArguments(args, env, globals);
			// bindArguments signals a wrong argument count by returning the shared empty stream,
			// compared here by reference; an empty list or a two-element list (a b) both end up
			// throwing.
			if (env_astn == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");

			// Adjoins the bound frame to the captured environment into the local env, so that
			// xxxx.m4370 can be looked up from it below.
			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_astn.getHead()));

			// Evaluated inside out. xxxx.z14405 is applied to Compound.nil (no arguments), its
			// result is wrapped in a one-element list and passed to xxxx.z14243, and xxxxx.z15067
			// is consed in front of that result, giving a two-element list. That list goes to
			// xxxx.z14243 again, and the result, crossAppended with Compound.nil, is the argument
			// to xxxx.z14477. Whatever xxxx.z14477 returns is then applied to a one-element list
			// holding the bound argument, and every apply passes null for exp.
			return env.lookupVariable(xxxx.z14477).apply(env.lookupVariable(xxxx.z14243).apply((xxxxx.z15067).crossCons(env.lookupVariable(xxxx.z14243).apply(env.lookupVariable(xxxx.z14405).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
			}
		/// <summary>
		/// Returns a one-binding PairFrame for a list of exactly one element, otherwise
		/// KStream.theEmptyStream; the element itself is never evaluated here.
		/// </summary>
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) // numargs 1
		{
			Frame env_astn = PairFrame.nil;


			// For (v) the cdr is nil and binding proceeds; for (v w) the cdr is not nil, and for
			// an empty list the first test fails, so both return the empty stream.
			if((exp == Compound.nil || exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			// The element is cast to Flowable and bound under xxxx.m4370, the name apply looks up
			// to pass the caller's value on.
			env_astn = ((PairFrame) env_astn).addBinding(new 
				Binding(xxxx.m4370, ((Flowable) exp.car)));

			return env_astn;
		}
	}
	#endregion dlls.prc.cs.VisualBasic._Response.Pics

	#region dlls.prc.cs.VisualBasic._Response.Buffer
	/// <summary>
	/// Follows the same single-argument pattern as the Pics closure, but its body goes through
	/// xxxx.z14371 and a list cached in xxxxx.m5072.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_Buffer: ClosureAtom
	{

		public ASPTypeLibrary_Response_Buffer(Environment env) // numargs 1
				: base(env)
		{}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 apply(Compound args, Flowable exp, Globals globals) // numargs 1
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			Flowable env_astn;
			env_astn = this.bindArguments(args, env, globals);
			if (env_astn == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");

			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_astn.getHead()));
			// On the first call, the one-element list holding xxxxx.z15071 is built and stored in
			// xxxxx.m5072, and later calls reuse the stored list. The list is passed to
			// xxxx.z14371's argument, xxxx.z14243, whose result is crossAppended with Compound.nil
			// and handed to xxxx.z14371. The value that call returns is applied to a one-element
			// list holding the bound argument.
			return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply(xxxxx.m5072 != null ? xxxxx.m5072 : xxxxx.m5072 = new Compound(xxxxx.z15071, Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
			}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) // numargs 1
		{
			Frame env_astn = PairFrame.nil;


			// Applies the same count check as every class here, so the caller's list must hold
			// exactly one element.
			if((exp == Compound.nil || exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			env_astn = ((PairFrame) env_astn).addBinding(new 
				Binding(xxxx.m4370, ((Flowable) exp.car)));

			return env_astn;
		}
	}
	#endregion dlls.prc.cs.VisualBasic._Response.Buffer

	#region dlls.prc.cs.VisualBasic._Response.CacheControl
	/// <summary>
	/// Differs from the Buffer closure only in its cache field xxxxx.z15077 and the constant
	/// xxxxx.m5076 stored there.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_CacheControl: ClosureAtom
	{

		public ASPTypeLibrary_Response_CacheControl(Environment env) // numargs 1
				: base(env)
		{}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 apply(Compound args, Flowable exp, Globals globals) // numargs 1
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			Flowable env_astn;
			env_astn = this.bindArguments(args, env, globals);
			if (env_astn == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");

			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_astn.getHead()));
			// xxxxx.z15077 is tested for null before it is filled, so its list is built once and
			// then reused by later calls.
			return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply(xxxxx.z15077 != null ? xxxxx.z15077 : xxxxx.z15077 = new Compound(xxxxx.m5076, Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
			}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) // numargs 1
		{
			Frame env_astn = PairFrame.nil;


			if((exp == Compound.nil || exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			env_astn = ((PairFrame) env_astn).addBinding(new 
				Binding(xxxx.m4370, ((Flowable) exp.car)));

			return env_astn;
		}
	}
	#endregion dlls.prc.cs.VisualBasic._Response.CacheControl

	#region dlls.prc.cs.VisualBasic._Response.Charset
	/// <summary>
	/// Same pattern again, with the cache field xxxxx.m5082 holding a list of xxxxx.z15081.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_Charset: ClosureAtom
	{

		public ASPTypeLibrary_Response_Charset(Environment env) // numargs 1
				: base(env)
		{}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 apply(Compound args, Flowable exp, Globals globals) // numargs 1
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			Flowable env_astn;
			env_astn = this.bindArguments(args, env, globals);
			if (env_astn == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");

			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_astn.getHead()));
			// The outer apply receives the caller's value inside a fresh one-element list, so that
			// value arrives as the only element of the argument list.
			return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply(xxxxx.m5082 != null ? xxxxx.m5082 : xxxxx.m5082 = new Compound(xxxxx.z15081, Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
			}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) // numargs 1
		{
			Frame env_astn = PairFrame.nil;


			if((exp == Compound.nil || exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			env_astn = ((PairFrame) env_astn).addBinding(new 
				Binding(xxxx.m4370, ((Flowable) exp.car)));

			return env_astn;
		}
	}
	#endregion dlls.prc.cs.VisualBasic._Response.Charset

	#region dlls.prc.cs.VisualBasic._Response.ContentType
	/// <summary>
	/// Same pattern, with the cache field xxxxx.z15087 holding a list of xxxxx.m5086.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_ContentType: ClosureAtom
	{

		public ASPTypeLibrary_Response_ContentType(Environment env) // numargs 1
				: base(env)
		{}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 apply(Compound args, Flowable exp, Globals globals) // numargs 1
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			Flowable env_astn;
			env_astn = this.bindArguments(args, env, globals);
			if (env_astn == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");

			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_astn.getHead()));
			// If args held two values, bindArguments would already have returned the empty stream
			// and this chain would never run.
			return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply(xxxxx.z15087 != null ? xxxxx.z15087 : xxxxx.z15087 = new Compound(xxxxx.m5086, Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
			}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) // numargs 1
		{
			Frame env_astn = PairFrame.nil;


			if((exp == Compound.nil || exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			// Each call builds a new frame starting from PairFrame.nil, so no binding carries over
			// between calls.
			env_astn = ((PairFrame) env_astn).addBinding(new 
				Binding(xxxx.m4370, ((Flowable) exp.car)));

			return env_astn;
		}
	}
	#endregion dlls.prc.cs.VisualBasic._Response.ContentType

	#region dlls.prc.cs.VisualBasic._Response.Expires
	/// <summary>
	/// Same pattern, with the cache field xxxxx.m4538 holding a list of xxxxx.z14537.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_Expires: ClosureAtom
	{

		public ASPTypeLibrary_Response_Expires(Environment env) // numargs 1
				: base(env)
		{}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 apply(Compound args, Flowable exp, Globals globals) // numargs 1
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			Flowable env_astn;
			env_astn = this.bindArguments(args, env, globals);
			if (env_astn == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");

			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_astn.getHead()));
			// The left-to-right evaluation in C# means xxxx.z14371 is looked up before its
			// argument chain is built, and the bound argument is looked up last.
			return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply(xxxxx.m4538 != null ? xxxxx.m4538 : xxxxx.m4538 = new Compound(xxxxx.z14537, Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
			}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) // numargs 1
		{
			Frame env_astn = PairFrame.nil;


			if((exp == Compound.nil || exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			// The binding name is the same xxxx.m4370 in every class, and the body of each class
			// looks up that name.
			env_astn = ((PairFrame) env_astn).addBinding(new 
				Binding(xxxx.m4370, ((Flowable) exp.car)));

			return env_astn;
		}
	}
	#endregion dlls.prc.cs.VisualBasic._Response.Expires

	#region dlls.prc.cs.VisualBasic._Response.ExpiresAbsolute
	/// <summary>
	/// Same pattern, with the cache field xxxxx.z15095 holding a list of xxxxx.m5094.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_ExpiresAbsolute: ClosureAtom
	{

		public ASPTypeLibrary_Response_ExpiresAbsolute(Environment env) // numargs 1
				: base(env)
		{}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 apply(Compound args, Flowable exp, Globals globals) // numargs 1
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			Flowable env_astn;
			env_astn = this.bindArguments(args, env, globals);
			if (env_astn == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");

			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_astn.getHead()));
			// Only xxxxx.z15095 and xxxxx.m5094 distinguish this body from the Buffer one.
			return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply(xxxxx.z15095 != null ? xxxxx.z15095 : xxxxx.z15095 = new Compound(xxxxx.m5094, Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
			}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) // numargs 1
		{
			Frame env_astn = PairFrame.nil;


			if((exp == Compound.nil || exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			env_astn = ((PairFrame) env_astn).addBinding(new 
				Binding(xxxx.m4370, ((Flowable) exp.car)));

			return env_astn;
		}
	}
	#endregion dlls.prc.cs.VisualBasic._Response.ExpiresAbsolute

	#region dlls.prc.cs.VisualBasic._Response.Status
	/// <summary>
	/// Same pattern, with the cache field xxxxx.m5100 holding a list of xxxxx.z15099.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Response_Status: ClosureAtom
	{

		public ASPTypeLibrary_Response_Status(Environment env) // numargs 1
				: base(env)
		{}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 apply(Compound args, Flowable exp, Globals globals) // numargs 1
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			Flowable env_astn;
			env_astn = this.bindArguments(args, env, globals);
			if (env_astn == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");

			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_astn.getHead()));
			// As in the other cached classes, the list in xxxxx.m5100 is created on the first call
			// and reused after that.
			return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply(xxxxx.m5100 != null ? xxxxx.m5100 : xxxxx.m5100 = new Compound(xxxxx.z15099, Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
			}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) // numargs 1
		{
			Frame env_astn = PairFrame.nil;


			if((exp == Compound.nil || exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			env_astn = ((PairFrame) env_astn).addBinding(new 
				Binding(xxxx.m4370, ((Flowable) exp.car)));

			// The frame is returned as a Flowable, and apply reads it back through getHead before
			// adjoining it.
			return env_astn;
		}
	}
	#endregion dlls.prc.cs.VisualBasic._Response.Status
}
