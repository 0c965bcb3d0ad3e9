/*
 * Defines five Kablok closure types, each of which takes exactly one argument and evaluates a
 * fixed expression against the environment it captured. A call enters apply, which asks
 * BindArguments to put the single argument into a new frame under xxxx.z1525. It throws when the
 * argument count is not one, and otherwise adjoins that frame to env to form the local scope. The
 * body then looks up procedures in that scope and applies them to constant argument lists. Those
 * lists are built on first use and stored in static fields of xxxxx, so every later call on any
 * instance reuses the same Compound objects.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The only one of the five whose body nests several lookups and calls; the other four each
	/// make a single call to xxxx.z1563.
	/// </summary>
	[Serializable()]
	public class MSFlexGridLib_AlignmentSettings : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		 			
		/// <summary>
		/// The env given here is handed to the ClosureAtom base and is the parent scope that apply
		/// extends on every call, so each call gets a fresh frame and calls share no argument
		/// bindings.
		/// </summary>
		public MSFlexGridLib_AlignmentSettings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}

			/// <summary>
			/// Returns whatever the procedure bound to xxxx.m552 returns; globals is passed
			/// unchanged to every nested apply, and each nested call gets null as its exp.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{					
				
				// Holds null until the argument frame has been adjoined, so it is null when it is
				// passed to BindArguments.
				Zenletia.Kablok.Runtime.evaluator.environments.Environment local_scope=null;
				
				

				// Worked case: args (a) yields a frame binding xxxx.z1525 to a, while () or (a b)
				// yields KStream.theEmptyStream.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable_env_args_1=BindArguments(args,local_scope, globals);
					
				// The reference comparison against the shared empty-stream instance is the only
				// way BindArguments reports a wrong argument count.
				if(flowable_env_args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// A wrong argument count ends the call here with a plain System.Exception,
					// before any lookup runs and before any cached list is built.
					throw new Exception("Map out the language");
				}	
				
				// The value from BindArguments is read through getHead and cast to Frame, then
				// adjoined to the captured env, so any name other than xxxx.z1525 resolves through
				// env.
				local_scope = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable_env_args_1.getHead());


				
				// Applies the m552 procedure to a list chained with crossCons and ending in
				// Compound.nil, made of three results of z1553: on the cached list (z141 m554); on
				// m44 joined by crossCons with m556's result on the cached list (m46); and on m48
				// joined with m558's result on the cached list (m554). Because m44 and m48 are
				// cast to StringAtom, any other value there throws InvalidCastException. C#
				// evaluates operands left to right, so m552 is looked up before any inner call
				// runs. Each cached list is created on the first call that reaches it and is
				// reused afterwards.
				return local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.m552).apply(local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1553).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1555 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1555 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z141,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m554,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1553).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m44).crossCons(local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.m556).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1557 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1557 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m46,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1553).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m48).crossCons(local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.m558).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1559 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1559 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m554,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
		
		

		/// <summary>
		/// Accepts only a one-element list and does not evaluate the element; the Flowable return
		/// type carries either the new frame or the empty-stream failure marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			// Starts from the empty PairFrame.nil; the result of addBinding is reassigned, and
			// that returned frame is the one kept.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// exp != nil rules out zero arguments and exp.cdr == nil rules out two or more: for (a
			// b) the cdr is (b), so the test fails and the empty stream is returned.
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				// The element is cast to Flowable, which throws InvalidCastException if it is some
				// other type; the name xxxx.z1525 is the same in all five classes.
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1525,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));				
				// The frame itself is returned as the Flowable result, and apply unpacks it with
				// getHead before adjoining.
				return frame;
			}
			// Returned for every argument count other than one; apply checks for this exact
			// instance.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same one-argument binding as the first class, but the body is a single call.
	/// </summary>
	[Serializable()]
	public class MSFlexGridLib_AlignmentSettings_flexAlignLeftTop : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		 			
		/// <summary>
		/// Captures the parent scope in the same way as the first class.
		/// </summary>
		public MSFlexGridLib_AlignmentSettings_flexAlignLeftTop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}

			/// <summary>
			/// Returns the result of the z1563 procedure unchanged; globals is passed through and
			/// exp is given as null.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{					
				
				Zenletia.Kablok.Runtime.evaluator.environments.Environment local_scope=null;
				
				

				// Binding follows the same rule as the first class: exactly one argument, or the
				// empty stream.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable_env_args_1=BindArguments(args,local_scope, globals);
					
				if(flowable_env_args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Thrown before the cached list in xxxxx.z1565 is created, so a failing call
					// leaves that field as it was.
					throw new Exception("Map out the language");
				}	
				
				// Adjoining creates a new scope for this call only; env itself is left as the
				// parent.
				local_scope = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable_env_args_1.getHead());


				
				// Applies z1563 to the one-element list (m564), which is built once and kept in
				// xxxxx.z1565; a second call finds the field non-null and reuses it.
				return local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1563).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1565 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m564,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
		
		

		/// <summary>
		/// Identical rule to the first class: only a one-element list produces a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// With (a) the test passes; with () or (a b c) it fails.
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1525,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));				
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	[Serializable()]
	public class MSFlexGridLib_AlignmentSettings_flexAlignLeftCenter : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		 			
		/// <summary>
		/// The captured env is the parent of every scope this closure creates.
		/// </summary>
		public MSFlexGridLib_AlignmentSettings_flexAlignLeftCenter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{					
				
				Zenletia.Kablok.Runtime.evaluator.environments.Environment local_scope=null;
				
				

				// The argument count must be exactly one, as in the classes above.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable_env_args_1=BindArguments(args,local_scope, globals);
					
				if(flowable_env_args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					throw new Exception("Map out the language");
				}	
				
				local_scope = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable_env_args_1.getHead());


				
				// Same single call to z1563 as the previous class; only the constant differs, here
				// the list (z1569), which is cached in xxxxx.m570.
				return local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1563).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m570 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m570 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1569,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
		
		

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Rejects empty and multi-element lists alike.
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1525,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));				
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	[Serializable()]
	public class MSFlexGridLib_AlignmentSettings_flexAlignLeftBottom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		 			
		public MSFlexGridLib_AlignmentSettings_flexAlignLeftBottom(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{					
				
				Zenletia.Kablok.Runtime.evaluator.environments.Environment local_scope=null;
				
				

				// Same binding step; a wrong count ends in the exception below.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable_env_args_1=BindArguments(args,local_scope, globals);
					
				if(flowable_env_args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					throw new Exception("Map out the language");
				}	
				
				local_scope = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable_env_args_1.getHead());


				
				// Calls z1563 with the list (m574), which is built on first use and cached in
				// xxxxx.z1575.
				return local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1563).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1575 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m574,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
		
		

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one element is required, as in every class here.
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1525,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));				
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	[Serializable()]
	public class MSFlexGridLib_AlignmentSettings_flexAlignCenterTop : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		 			
		/// <summary>
		/// Holds env for the scopes that apply builds on each call.
		/// </summary>
		public MSFlexGridLib_AlignmentSettings_flexAlignCenterTop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {}

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{					
				
				Zenletia.Kablok.Runtime.evaluator.environments.Environment local_scope=null;
				
				

				// The same single-argument rule as the other four classes.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable_env_args_1=BindArguments(args,local_scope, globals);
					
				if(flowable_env_args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					throw new Exception("Map out the language");
				}	
				
				local_scope = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable_env_args_1.getHead());


				
				// Calls z1563 with the list (z1579), which is cached in xxxxx.m580 after the first
				// call; only this constant sets the class apart from the three before it.
				return local_scope.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1563).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m580 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m580 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1579,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
		
		

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Zero arguments fail on the first test and two or more fail on the cdr test.
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxx.z1525,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));				
				return frame;
			}
			// Tells apply that the argument count was wrong, which makes it throw.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
