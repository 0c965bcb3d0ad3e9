/*
 * Performs a late-bound Exists on one object. The arity check and the Obj binding follow the same
 * evlis path as the other map calls. VbLateApply is given ExistsName with a single fresh
 * NewArgument value, and its result is applied to the object.
 */
using System;
using System.Collections.Generic;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.VBUpgrade.Maps.DictionaryTables;


namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class Scripting_Dictionary_Exists:ClosureAtom
	{
		
		public Scripting_Dictionary_Exists(Environment env):base(env)
		{
		}		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable frms = evlis(args,env,globals);
			if( frms == KStream.theEmptyStream ){
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)frms.getHead());
			// List builds (ExistsName (a1)), with a1 from one argument-less NewArgument call,
			// which is one argument fewer than Add passes. VbLateApply takes that list, and the
			// procedure it returns is applied to (obj), where obj is looked up from the new frame.
			return env.lookupVariable(Symbols.VbLateApply).apply(env.lookupVariable(Symbols.List).apply(((Sexp)Literals.ExistsName).crossCons(env.lookupVariable(Symbols.List).apply(env.lookupVariable(Symbols.NewArgument).apply((Compound)Compound.nil, (Flowable) null, globals).crossCons((Flowable)Compound.nil), (Flowable) null, globals).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).crossAppend((Flowable)Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(Symbols.Obj).crossCons((Flowable)Compound.nil), (Flowable) null, globals);
			
		}
		
		/// <summary>
		/// For (d) this binds Obj to d; an empty list or a list of two or more returns the empty
		/// stream.
		/// </summary>
		public Flowable evlis(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				
				frame = frame.addBinding(new Binding(Symbols.Obj, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
}
	
	
}
