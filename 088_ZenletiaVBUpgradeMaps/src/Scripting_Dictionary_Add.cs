/*
 * Performs a late-bound Add on one object. evlis binds the single argument to Obj, and any other
 * arity makes apply throw. apply asks VbLateApply for a procedure from AddName and two fresh
 * NewArgument values, then applies that procedure to the object.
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
	public class Scripting_Dictionary_Add:ClosureAtom
	{
		
		public Scripting_Dictionary_Add(Environment env):base(env)
		{
		}		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable frms = evlis(args,env,globals);
			// Seeing the empty stream means the argument count was not one, so nothing is looked
			// up or built.
			if( frms == KStream.theEmptyStream ){
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)frms.getHead());
			// List builds (AddName (a1 a2)), where a1 and a2 come from two separate argument-less
			// NewArgument calls. crossAppend onto nil hands that list to VbLateApply, and
			// VbLateApply's result is applied to a one-element list holding Obj's value.
			return env.lookupVariable(Symbols.VbLateApply).apply(env.lookupVariable(Symbols.List).apply(((Sexp)Literals.AddName).crossCons(env.lookupVariable(Symbols.List).apply(env.lookupVariable(Symbols.NewArgument).apply((Compound)Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.NewArgument).apply((Compound)Compound.nil, (Flowable) null, globals).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).crossAppend((Flowable)Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(Symbols.Obj).crossCons((Flowable)Compound.nil), (Flowable) null, globals);
			
		}
		
		/// <summary>
		/// The env parameter is not read; only the shape of exp decides between a one-binding frame
		/// and the empty stream.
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
