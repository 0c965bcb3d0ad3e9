/*
 * Two closure classes that each pick one of four fixed behaviours by an integer id from 0 to 3
 * when applied to an argument list. apply first runs the id's BindHeadCase method, which accepts
 * only a one-element list and turns it into a frame binding SymbolNames.ValueVariable to that
 * element. When that succeeds, the frame is adjoined to the closure's environment. The matching
 * EvaluateCachedCase method then calls the function bound to SymbolNames.ColorMappingFunction with
 * a one-element list holding a VbConstantMappings constant. That list is built once and kept in a
 * static VbConstantMappings field, so every caller gets the same list object. When the argument
 * list does not fit, apply falls back on its exp argument: the no-match marker yields the empty
 * stream, a symbol atom is returned unchanged, and anything else throws.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms
{
	/// <summary>
	/// Serializable closure whose ids 0, 1, 2 and 3 pass NetHighlightColor, NetHighlightTextColor,
	/// NetInactiveBorderColor and NetInactiveCaptionTextColor respectively; the environment given
	/// to the base constructor is the one apply extends with each new frame.
	/// </summary>
	[System.Serializable()]
    public class SymbolBindingClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Returns a frame when exp is a list of exactly one element, and the empty stream
        /// otherwise. For example (a) gives a frame binding ValueVariable to a, while () and (a b)
        /// both give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The negated test passes only when exp is not nil and its cdr is nil, that is, a
				// list of length one; because of short-circuiting, exp.cdr is never read when exp
				// is the nil list.
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					// The explicit cast throws InvalidCastException if the single element is not a
					// Flowable.
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ValueVariable,( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
					return frame;
				}
				else
				{
					// KStream.theEmptyStream is the only failure value; apply compares against it
					// by reference to choose between evaluating and its fallback.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
        }

        /// <summary>
        /// apply passes in the closure's environment adjoined with the frame from BindHeadCase3,
        /// and the mapping function is looked up through that environment. The argument list lives
        /// in ReservedCompound016 and is built only on first use, after which every call, from any
        /// instance, passes the same Compound object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCachedCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				// Looked up on every call rather than kept, so a change to the binding seen
				// through env is picked up by the next apply.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(SymbolNames.ColorMappingFunction);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = 
					VbConstantMappings.ReservedCompound016;
				// A null field means no list has been built yet; the double negation is simply
				// arguments == null.
				if(!(arguments != null))
				{
					// Builds a one-element list, the constant followed by Compound.nil. It is
					// stored so that later calls reuse this object instead of allocating a new
					// one, unless the static field is cleared elsewhere.
					arguments =	new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetInactiveCaptionTextColor,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbConstantMappings.ReservedCompound016 = arguments;
				}
				// The expression argument is passed as null, and the function's result is returned
				// unchanged as this closure's result.
				return function.apply(arguments, null , globals);
        }

        /// <summary>
        /// Same length-one check and binding as BindHeadCase3; apply uses it for id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ValueVariable,( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
					return frame;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
        }

        /// <summary>
        /// Id 2 evaluator: caches its list in ReservedCompound017 and passes
        /// NetInactiveBorderColor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCachedCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(SymbolNames.ColorMappingFunction);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = 
					VbConstantMappings.ReservedCompound017;
				if(!(arguments != null))
				{
					arguments =	new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetInactiveBorderColor,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbConstantMappings.ReservedCompound017 = arguments;
				}
				return function.apply(arguments, null , globals);
        }

        /// <summary>
        /// Id 1 binder, with the same logic as the other BindHeadCase methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ValueVariable,( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
					return frame;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
        }

        /// <summary>
        /// Id 1 evaluator: uses ReservedCompound018 and NetHighlightTextColor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCachedCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(SymbolNames.ColorMappingFunction);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = 
					VbConstantMappings.ReservedCompound018;
				if(!(arguments != null))
				{
					arguments =	new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetHighlightTextColor,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbConstantMappings.ReservedCompound018 = arguments;
				}
				return function.apply(arguments, null , globals);
        }

        /// <summary>
        /// Id 0 binder, with the same logic as the other BindHeadCase methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ValueVariable,( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
					return frame;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
        }

        /// <summary>
        /// Id 0 evaluator: uses ReservedCompound019 and NetHighlightColor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCachedCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(SymbolNames.ColorMappingFunction);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = 
					VbConstantMappings.ReservedCompound019;
				if(!(arguments != null))
				{
					arguments =	new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetHighlightColor,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbConstantMappings.ReservedCompound019 = arguments;
				}
				return function.apply(arguments, null , globals);
        }

		/// <summary>
		/// Selects which BindHeadCase and EvaluateCachedCase pair apply runs; the constructor sets
		/// it and getcopy carries it into copies.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored and only env reaches the base class, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public SymbolBindingClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{ 
			closureid = cid; 
		}
        
        /// <summary>
        /// For a recognised id, exactly one binder runs; on success its frame is adjoined to the
        /// captured env and the evaluator's value is returned. For example, with closureid 0 and
        /// args (v), BindHeadCase0 returns a frame binding ValueVariable to v, and
        /// EvaluateCachedCase0 then applies the mapping function to (NetHighlightColor).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairing = null;
// Ids outside 0 to 3 match no case, so pairing stays null, no evaluation happens, and result is
// still null when the check below is reached.
switch(closureid)
{
	case 3:
	pairing = BindHeadCase3(args, env, globals);
				// Reference comparison against the shared empty-stream instance that the binder
				// returns when it rejects args.
				if(pairing != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{ 
					// The frame is taken back out of pairing through getHead and cast to Frame;
					// adjoin then builds the environment in which the evaluator looks up
					// ColorMappingFunction.
					result = EvaluateCachedCase3(env.adjoin(( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) pairing.getHead())), globals);
				}
	break;
	case 2:
	pairing = BindHeadCase2(args, env, globals);
				if(pairing != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{ 
					result = EvaluateCachedCase2(env.adjoin(( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) pairing.getHead())), globals);
				}
	break;
	case 1:
	pairing = BindHeadCase1(args, env, globals);
				if(pairing != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{ 
					result = EvaluateCachedCase1(env.adjoin(( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) pairing.getHead())), globals);
				}
	break;
	case 0:
	pairing = BindHeadCase0(args, env, globals);
				if(pairing != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{ 
					result = EvaluateCachedCase0(env.adjoin(( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) pairing.getHead())), globals);
				}
	break;
}
				// Runs when the chosen binder rejected args, so exp decides the outcome instead of
				// the color mapping.
				if(pairing == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Tested before the SymbolAtom check, so the no-match marker yields the empty
					// stream even if it is itself a symbol atom.
					if(exp == SymbolNames.NoMatchSymbol)
					{ 
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
				 	if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// Any other symbol atom is handed back unchanged as the result.
						result = exp;
					}
					else
					{
						// Reached for every other exp; a null exp fails the is test, so it ends
						// here unless it equals NoMatchSymbol.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				
				// Holds the evaluator's value or the fallback value, or null when the id matched
				// no case and the fallback did not run.
				return result;	
		}
		
		/// <summary>
		/// Builds a new closure with the same id bound to a different environment; passing null
		/// globals does no harm because the constructor never reads that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			
			return new SymbolBindingClosure(closureid,env,null);
		}
    }
}

namespace Zenletia.VBUpgrade.ClosureAtoms
{
	/// <summary>
	/// Serializable closure with the same dispatch as SymbolBindingClosure, but ids 0, 1, 2 and 3
	/// pass NetControlDarkColor, NetControlTextColor, NetDesktopColor and NetGrayTextColor, cached
	/// in ReservedCompound027, 022, 021 and 020.
	/// </summary>
	[System.Serializable()]
    public class ExpressionBindingClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Id 3 binder: accepts only a one-element list and binds ValueVariable to its element; any
        /// other list, including nil, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ValueVariable,( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
					return frame;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
        }

        /// <summary>
        /// Id 3 evaluator: builds and caches (NetGrayTextColor) in ReservedCompound020 on first
        /// use, then applies the mapping function to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCachedCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(SymbolNames.ColorMappingFunction);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = 
					VbConstantMappings.ReservedCompound020;
				if(!(arguments != null))
				{
					arguments =	new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetGrayTextColor,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbConstantMappings.ReservedCompound020 = arguments;
				}
				return function.apply(arguments, null , globals);
        }

        /// <summary>
        /// Id 2 binder, with the same length-one check as the other BindHeadCase methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ValueVariable,( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
					return frame;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
        }

        /// <summary>
        /// Id 2 evaluator: uses ReservedCompound021 and NetDesktopColor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCachedCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(SymbolNames.ColorMappingFunction);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = 
					VbConstantMappings.ReservedCompound021;
				if(!(arguments != null))
				{
					arguments =	new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetDesktopColor,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbConstantMappings.ReservedCompound021 = arguments;
				}
				return function.apply(arguments, null , globals);
        }

        /// <summary>
        /// Id 1 binder, with the same logic as the other BindHeadCase methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ValueVariable,( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
					return frame;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
        }

        /// <summary>
        /// Id 1 evaluator: uses ReservedCompound022 and NetControlTextColor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCachedCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(SymbolNames.ColorMappingFunction);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = 
					VbConstantMappings.ReservedCompound022;
				if(!(arguments != null))
				{
					arguments =	new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetControlTextColor,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbConstantMappings.ReservedCompound022 = arguments;
				}
				return function.apply(arguments, null , globals);
        }

        /// <summary>
        /// Id 0 binder, with the same logic as the other BindHeadCase methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ValueVariable,( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
					return frame;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
        }

        /// <summary>
        /// Id 0 evaluator: uses ReservedCompound027 and NetControlDarkColor. Because that field is
        /// a public static of VbConstantMappings, any other code writing to it changes the list
        /// this method passes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCachedCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(SymbolNames.ColorMappingFunction);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = 
					VbConstantMappings.ReservedCompound027;
				if(!(arguments != null))
				{
					arguments =	new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetControlDarkColor,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbConstantMappings.ReservedCompound027 = arguments;
				}
				return function.apply(arguments, null , globals);
        }

		/// <summary>
		/// Chooses which binder and evaluator pair apply runs, as in SymbolBindingClosure.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only env goes to the base class; globals is dropped.
		/// </summary>
		public ExpressionBindingClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{ 
			closureid = cid; 
		}
        
        /// <summary>
        /// Same control flow as SymbolBindingClosure.apply; only the constants passed by the
        /// evaluators differ.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairing = null;
// An id outside 0 to 3 leaves pairing null, so neither evaluation nor the fallback below runs,
// unless the empty stream is itself null.
switch(closureid)
{
	case 3:
	pairing = BindHeadCase3(args, env, globals);
				if(pairing != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{ 
					result = EvaluateCachedCase3(env.adjoin(( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) pairing.getHead())), globals);
				}
	break;
	case 2:
	pairing = BindHeadCase2(args, env, globals);
				if(pairing != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{ 
					result = EvaluateCachedCase2(env.adjoin(( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) pairing.getHead())), globals);
				}
	break;
	case 1:
	pairing = BindHeadCase1(args, env, globals);
				if(pairing != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{ 
					result = EvaluateCachedCase1(env.adjoin(( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) pairing.getHead())), globals);
				}
	break;
	case 0:
	pairing = BindHeadCase0(args, env, globals);
				if(pairing != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{ 
					result = EvaluateCachedCase0(env.adjoin(( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) pairing.getHead())), globals);
				}
	break;
}
				// Fallback for a rejected args list: the outcome depends on exp alone.
				if(pairing == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp == SymbolNames.NoMatchSymbol)
					{ 
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
				 	if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any exp that is neither the no-match marker nor a symbol atom ends here.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				
				return result;	
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			
			// The copy keeps closureid and takes the new environment; null globals is never read
			// by the constructor.
			return new ExpressionBindingClosure(closureid,env,null);
		}
    }
}
