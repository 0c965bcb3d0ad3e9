/*
 * Four closures, each taking exactly one argument, which is bound under
 * ControlMappings4.Names.z16275 in a new frame on top of the environment captured at construction.
 * A call with zero or several arguments throws. Three closures then apply z16383 with no arguments
 * and flatmap its result through an ifinternalfunction that carries two labels and the closure
 * itself; their ifmethod builds the Flowable for each of those labels from procedures looked up in
 * the extended environment. The fourth closure returns one nested call directly. Quoted argument
 * lists come from ControlMappings4.CachedCompounds fields, which are built on first use and then
 * reused.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Closure whose label 272 hands m6298 the cached list in m6416; its label 271 shares m6388
	/// with the time closure.
	/// </summary>
	[Serializable()]
	public class MSComctlLib_PanelStyleConstants_sbrScrl : ClosureAtom
	{
		public MSComctlLib_PanelStyleConstants_sbrScrl(Environment env) : base(env)	{}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The frame builder is given a null environment; the extended environment is built
			// only after the arity check passes.
			Environment environment = null;
			Flowable head = BuildScrollFrame(args,environment,globals);
			// The builder signals a wrong argument count by returning the shared empty stream, so
			// it is detected by reference, not by content: for example, () or (a b) ends here.
			if (object.ReferenceEquals(head, KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			// The new frame extends env, the environment captured at construction, not anything
			// supplied by the caller.
			environment = env.adjoin((Frame)head.getHead());
			// The stream from z16383 is flatmapped with this closure, its extended environment and
			// labels 272 and 271, which are the labels ifmethod answers.
			return environment.lookupVariable(ControlMappings4.Names.z16383).apply(Compound.nil,null,globals).flatmap(new ifinternalfunction(272,271,this,environment,globals));
		}


		/// <summary>
		/// A one-element list (a) yields a frame with z16275 bound to a. Nil, or a list whose cdr
		/// is not nil, yields KStream.theEmptyStream instead of a frame.
		/// </summary>
		public Flowable BuildScrollFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == (Compound.nil) || (exp.cdr != (Compound.nil))))
				return (KStream.theEmptyStream);
			frame = frame.addBinding(new Binding(ControlMappings4.Names.z16275, exp.car));
			return frame;
		}

		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			// Labels other than 271 and 272 fall through and return null.
			switch (label)
			{
				case 271:
					// The one-element list holding z16387 is created on the first call and stored
					// in m6388; later calls here and in the time closure reuse that same Compound.
					result = env.lookupVariable(ControlMappings4.Names.m6316).apply(((ControlMappings4.CachedCompounds.m6388)!=null)?ControlMappings4.CachedCompounds.m6388:(ControlMappings4.CachedCompounds.m6388=new Compound(ControlMappings4.CachedCompounds.z16387,Compound.nil)),null,globals);
					break;
				case 272:
					// Applies m6298 to a cached one-element list and wraps the result in a list.
					// It then applies z16389 to that list and applies the returned procedure to a
					// list holding the value bound to z16275.
					result = env.lookupVariable(ControlMappings4.Names.z16389).apply(env.lookupVariable(ControlMappings4.Names.m6298).apply(((ControlMappings4.CachedCompounds.m6416)!=null)?ControlMappings4.CachedCompounds.m6416:(ControlMappings4.CachedCompounds.m6416=new Compound(ControlMappings4.CachedCompounds.z16415,Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).apply(env.lookupVariable(ControlMappings4.Names.z16275).crossCons(Compound.nil),null,globals);
					break;
			}
			return result;
		}

	}

	/// <summary>
	/// Same shape as the scroll closure, using labels 273 and 274; under 274, m6298 receives the
	/// list cached in z16421.
	/// </summary>
	[Serializable()]
	public class MSComctlLib_PanelStyleConstants_sbrTime : ClosureAtom
	{
		public MSComctlLib_PanelStyleConstants_sbrTime(Environment env) : base(env)	{}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable head = BuildTimeFrame(args,environment,globals);
			if (object.ReferenceEquals(head, KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			environment = env.adjoin((Frame)head.getHead());
			return environment.lookupVariable(ControlMappings4.Names.z16383).apply(Compound.nil,null,globals).flatmap(new ifinternalfunction(274,273,this,environment,globals));
		}


		public Flowable BuildTimeFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Same arity rule as the scroll builder: only a list with exactly one element produces
			// a frame.
			if ((exp == (Compound.nil) || (exp.cdr != (Compound.nil))))
				return (KStream.theEmptyStream);
			frame = frame.addBinding(new Binding(ControlMappings4.Names.z16275, exp.car));
			return frame;
		}

		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			// Labels other than 273 and 274 return null.
			switch (label)
			{
				case 273:
					result = env.lookupVariable(ControlMappings4.Names.m6316).apply(((ControlMappings4.CachedCompounds.m6388)!=null)?ControlMappings4.CachedCompounds.m6388:(ControlMappings4.CachedCompounds.m6388=new Compound(ControlMappings4.CachedCompounds.z16387,Compound.nil)),null,globals);
					break;
				case 274:
					result = env.lookupVariable(ControlMappings4.Names.z16389).apply(env.lookupVariable(ControlMappings4.Names.m6298).apply(((ControlMappings4.CachedCompounds.z16421)!=null)?ControlMappings4.CachedCompounds.z16421:(ControlMappings4.CachedCompounds.z16421=new Compound(ControlMappings4.CachedCompounds.m6420,Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).apply(env.lookupVariable(ControlMappings4.Names.z16275).crossCons(Compound.nil),null,globals);
					break;
			}
			return result;
		}

	}

	/// <summary>
	/// Differs from the other two status closures in both cached lists: m6426 is used under label
	/// 275 and m6428 under label 276.
	/// </summary>
	[Serializable()]
	public class MSComctlLib_PanelStyleConstants_sbrText : ClosureAtom
	{
		public MSComctlLib_PanelStyleConstants_sbrText(Environment env) : base(env)	{}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable head = BuildTextFrame(args,environment,globals);
			if (object.ReferenceEquals(head, KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			environment = env.adjoin((Frame)head.getHead());
			return environment.lookupVariable(ControlMappings4.Names.z16383).apply(Compound.nil,null,globals).flatmap(new ifinternalfunction(276,275,this,environment,globals));
		}


		public Flowable BuildTextFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Exactly one argument is required; any other count returns the empty stream, which
			// makes apply throw.
			if ((exp == (Compound.nil) || (exp.cdr != (Compound.nil))))
				return (KStream.theEmptyStream);
			frame = frame.addBinding(new Binding(ControlMappings4.Names.z16275, exp.car));
			return frame;
		}

		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 275:
					result = env.lookupVariable(ControlMappings4.Names.m6316).apply(((ControlMappings4.CachedCompounds.m6426)!=null)?ControlMappings4.CachedCompounds.m6426:(ControlMappings4.CachedCompounds.m6426=new Compound(ControlMappings4.CachedCompounds.z16425,Compound.nil)),null,globals);
					break;
				case 276:
					result = env.lookupVariable(ControlMappings4.Names.z16389).apply(env.lookupVariable(ControlMappings4.Names.m6298).apply(((ControlMappings4.CachedCompounds.m6428)!=null)?ControlMappings4.CachedCompounds.m6428:(ControlMappings4.CachedCompounds.m6428=new Compound(ControlMappings4.CachedCompounds.z16427,Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).apply(env.lookupVariable(ControlMappings4.Names.z16275).crossCons(Compound.nil),null,globals);
					break;
			}
			return result;
		}

	}

	/// <summary>
	/// This closure has no branch, so it defines no ifmethod and builds no ifinternalfunction.
	/// </summary>
	[Serializable()]
	public class MSComctlLib_ToolbarStyleConstants : ClosureAtom
	{
		public MSComctlLib_ToolbarStyleConstants(Environment env) : base(env)	{}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable head = BuildToolbarFrame(args,environment,globals);
			if (object.ReferenceEquals(head, KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			environment = env.adjoin((Frame)head.getHead());
			// m6302 receives a two-element list. The first element is z16303 applied to the cached
			// list (z141 m6432). The second is z16303 applied to a list whose head is m48 and
			// whose tail holds m6306 applied to the cached list (m6432). m48 is used as it stands
			// rather than being built lazily.
			return environment.lookupVariable(ControlMappings4.Names.m6302).apply(environment.lookupVariable(ControlMappings4.Names.z16303).apply(((ControlMappings4.CachedCompounds.z16433)!=null)?ControlMappings4.CachedCompounds.z16433:(ControlMappings4.CachedCompounds.z16433=new Compound(ControlMappings4.CachedCompounds.z141,new Compound(ControlMappings4.CachedCompounds.m6432,Compound.nil))),null,globals).crossCons(environment.lookupVariable(ControlMappings4.Names.z16303).apply(((Sexp)ControlMappings4.CachedCompounds.m48).crossCons(environment.lookupVariable(ControlMappings4.Names.m6306).apply(((ControlMappings4.CachedCompounds.m6434)!=null)?ControlMappings4.CachedCompounds.m6434:(ControlMappings4.CachedCompounds.m6434=new Compound(ControlMappings4.CachedCompounds.m6432,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		}

		public Flowable BuildToolbarFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The one-argument check matches the other builders, so a wrong argument count throws
			// before any lookup runs.
			if ((exp == (Compound.nil) || (exp.cdr != (Compound.nil))))
				return (KStream.theEmptyStream);
			frame = frame.addBinding(new Binding(ControlMappings4.Names.z16275, exp.car));
			return frame;
		}
	}

}
