/*
 * BindingClosure follows the same apply, match and fallback scheme as SegmentClosure, with a
 * different two-argument body. SegmentForm is a type constructor. It registers BindingClosures
 * with ids 0 and 1 as the methods z1124479 and z1124515, but only in an environment that is not
 * yet initialized. SegmentForm.match accepts a list headed by LocationName with at least one more
 * element. It binds that element to m124448 and binds a SegmentAtom over the remaining tail to
 * z1124511. EvaluateBinding looks up those same two symbols together with m124524 from its own
 * argument frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures27
{
	[Serializable]
	public class BindingClosure : ClosureAtom
	{
		/// <summary>
		/// 0 selects the no-argument case and 1 the two-argument case. Other values leave apply
		/// returning null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Uses the same two-argument matching as SegmentClosure: the first argument goes to
		/// m124494, the second to m124524, and any other length gives the empty stream.
		/// </summary>
		public  Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124494, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m124524, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else  // Represents failure to coerce type
    		{
    			return KStream.theEmptyStream;
    		}
		}
		public  Flowable EvaluateBinding(Environment env, Globals globals)
		{
			// The test applies z1124671 to the value of z1124511 and passes that result, followed
			// by TRUE, to m124534. Any head other than FALSE takes the first branch. Both branches
			// compute the same core: m124524's value and m124598 applied to (LocationName) go to
			// z1124669, and its result followed by m124448 goes to z1124603.
			if (env.lookupVariable(Symbols.m124534).apply(env.lookupVariable(Symbols.z1124671).apply(env.lookupVariable(Symbols.z1124511).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				// On the true branch, z1124531 receives three values: m124488 applied to (TRUE),
				// then the shared core, then m124488 applied to (FALSE).
				return env.lookupVariable(Symbols.z1124531).apply(env.lookupVariable(Symbols.m124488).apply(FormPropertyAtoms.CachedCompound27 ?? (FormPropertyAtoms.CachedCompound27 = new Compound((Sexp) Globals.TRUE, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z1124603).apply(env.lookupVariable(Symbols.z1124669).apply(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.m124598).apply(FormPropertyAtoms.CachedCompound19 ?? (FormPropertyAtoms.CachedCompound19 = new Compound(FormPropertyAtoms.LocationName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124448).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124488).apply(FormPropertyAtoms.CachedCompound26 ?? (FormPropertyAtoms.CachedCompound26 = new Compound((Sexp) Globals.FALSE, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			else
    		{
    			return env.lookupVariable(Symbols.z1124603).apply(env.lookupVariable(Symbols.z1124669).apply(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.m124598).apply(FormPropertyAtoms.CachedCompound19 ?? (FormPropertyAtoms.CachedCompound19 = new Compound(FormPropertyAtoms.LocationName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124448).crossCons(Compound.nil)), null, globals);
    		}
		}
		public  Flowable EvaluateEmpty(Environment env, Globals globals)
		{
			return FormPropertyAtoms.EmptyString;
		}
		/// <summary>
		/// Matches args for the chosen id, then evaluates in the closure environment extended by
		/// the frame. On a mismatch, exp chooses among the empty stream, returning the symbol
		/// itself, and OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tepsilon = null;
			Flowable tval = null;
			switch (closureid)
			{
				case 1:
					if ((tval = MatchArguments(args, env, globals)) != KStream.theEmptyStream)
					{
						tepsilon = EvaluateBinding(env.adjoin((Frame) tval.getHead()), globals);
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
					    tval = PairFrame.nil;
						tepsilon = EvaluateEmpty(env.adjoin((Frame) tval.getHead()), globals);
					}
					else  // Represents failure to coerce type
    					{
    						tval = KStream.theEmptyStream;
    					}
					break;
			}
 
			if (tval == KStream.theEmptyStream)
			{
				if (exp == Symbols.z1124441)
				{
					tepsilon = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					tepsilon = exp;
				}
				else  // Represents failure to coerce type
    					{
    						OutOfTheLanguageException exception = new OutOfTheLanguageException(exp);
    						throw exception;
    					}
			}
 
			return tepsilon;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new BindingClosure(this.closureid, env, null);
		}
		public BindingClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
	}
	[Serializable]
	public class SegmentForm : TypeConstructor
	{
		
		/// <summary>
		/// Binds functor to a new SegmentForm. The constructor also defines m125194 to the same
		/// instance, so both names refer to it.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentForm(env, globals));
		}
    
		/// <summary>
		/// The IsInitialized guard stops a repeated call from redefining the two methods. Id 0
		/// handles the no-argument call and id 1 the two-argument call.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
 
				env.defineMethod(Symbols.z1124479, new BindingClosure(0, env, globals));
 
				env.defineMethod(Symbols.z1124515, new BindingClosure(1, env, globals));
			}
		}
		public override  Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
            
			// The head must equal LocationName; an empty list or any other head fails with the
			// empty stream. For example, (LocationName x y z) passes, x is bound to m124448 and (y
			// z) is left over.
			if (exp != Compound.nil && exp.car.equalp(FormPropertyAtoms.LocationName))
			{
				exp = exp.cdr;
			}
			else  // Represents failure to coerce type
    		{
    			return KStream.theEmptyStream;
    		}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124448, exp.car));
				exp = exp.cdr;
			}
			else  // Represents failure to coerce type
    		{
    			return KStream.theEmptyStream;
    		}
			// After the head and first element have matched, this step never fails. It captures
			// whatever tail remains, even an empty one.
			return MatchSegment(exp, exp, cframe, env, globals);
		}
		public  Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// For (LocationName x), z1124511 gets a SegmentAtom built from the empty list and
			// Compound.nil.
			cframe = cframe.addBinding(new Binding(Symbols.z1124511, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Construction also registers the instance under m125194 in the given environment.
		/// z1124443 goes to the base constructor and m125194 becomes the type.
		/// </summary>
		public SegmentForm(Environment e, Globals g) : base(Symbols.z1124443)
		{
			env = e;
			globals = g;
			type = Symbols.m125194;
			e.defineVariable(Symbols.m125194, this);
		}
	}
}
