/*
 * Creates a three-part attribute call for one argument. evlis accepts exactly one argument and
 * binds it to PropertyArgs in a new frame, and apply adjoins that frame to the captured
 * environment. It then builds three pairs with the environment's Cons procedure and passes them to
 * SetAtt.
 */
using System;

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
	public class Scripting_Dictionary:ClosureAtom
	{
		
		public Scripting_Dictionary(Environment env):base(env)
		{
		}		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable frms = evlis(args,env,globals);
			// Any call without exactly one argument gets the empty stream from evlis and fails
			// here, before any lookup is done.
			if( frms == KStream.theEmptyStream ){
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)frms.getHead());
			// The three literal lists are built on the first call and stored back into Literals,
			// so every later call reuses the same instances.
			Compound classTagArgs = Literals.ClassTagArgs ?? (Literals.ClassTagArgs = new Compound((Sexp)Literals.ClassTag, new Compound((Sexp)Literals.PropertyArgs, (Compound)Compound.nil)));
			Compound propertyArgsList = Literals.PropertyArgsList ?? (Literals.PropertyArgsList = new Compound((Sexp)Literals.PropertyArgs, (Compound)Compound.nil));
			Compound typeTagValue = Literals.TypeTagValue ?? (Literals.TypeTagValue = new Compound((Sexp)Literals.TypeTag, new Compound((Sexp)Literals.TypeValue, (Compound)Compound.nil)));
			// Innermost first, this builds Cons over (ClassTag PropertyArgs), then Cons over
			// NameString and Value applied to (PropertyArgs), then Cons over (TypeTag TypeValue).
			// The three results are chained onto nil as one list for SetAtt.
			return env.lookupVariable(Symbols.SetAtt).apply(env.lookupVariable(Symbols.Cons).apply(classTagArgs, (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Cons).apply(((Sexp)Literals.NameString).crossCons(env.lookupVariable(Symbols.Value).apply(propertyArgsList, (Flowable) null, globals).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Cons).apply(typeTagValue, (Flowable) null, globals).crossCons((Flowable)Compound.nil))), (Flowable) null, globals);
			
		}
		
		/// <summary>
		/// For (x) this returns a frame binding PropertyArgs to x; () and (x y) both return the
		/// empty stream.
		/// </summary>
		public Flowable evlis(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				
				frame = frame.addBinding(new Binding(Symbols.PropertyArgs, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
}
	
	
}
