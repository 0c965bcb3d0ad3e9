/*
 * Reads the Count property of one object through late binding. evlis binds the single argument to
 * Obj, and apply fails on any other arity. It passes the cached (CountName) list through List into
 * VbLateGet and applies the procedure it returns to the object.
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
	public class Scripting_Dictionary_Count:ClosureAtom
	{
		
		public Scripting_Dictionary_Count(Environment env):base(env)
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
			// The one-element (CountName) list is created on the first call and kept in Literals
			// for reuse.
			Compound countNameList = Literals.CountNameList ?? (Literals.CountNameList = new Compound((Sexp)Literals.CountName, (Compound)Compound.nil));
			// Unlike Add and Exists, no NewArgument values are passed. VbLateGet receives just the
			// name list, and its result is applied to a list whose only element is Obj's bound
			// value.
			return env.lookupVariable(Symbols.VbLateGet).apply(env.lookupVariable(Symbols.List).apply(countNameList, (Flowable) null, globals).crossAppend((Flowable)Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(Symbols.Obj).crossCons((Flowable)Compound.nil), (Flowable) null, globals);
			
		}
		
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
