/*
 * Bundles four one-argument closures, chosen by closureid. Ids 3, 2 and 1 pass a cached
 * one-element constant list to the environment's MapConstant function. Id 0 also feeds that result
 * through BuildExpression. apply runs a Match method that binds the lone argument under
 * BoundValue, then runs the paired Map method in env extended by that binding. The constant lists
 * sit in static VbConstantMappings fields, so all instances share them.
 */
using Zenletia.Kablok.Runtime;
using Zenletia;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.ClosureAtoms {
    [System.Serializable()]
    public class ApplyClosure : ClosureAtom{
		public Flowable MatchUnchecked(Compound exp, Environment env, Globals globals){ 
			Frame vars = PairFrame.nil;
			// Accepts exactly one element: an empty list fails, and so does (a b) because its cdr
			// is not nil. Success returns a frame binding BoundValue to the car; failure returns
			// the empty stream, which apply treats as no match.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				vars = vars.addBinding(new Binding(SymbolNames.BoundValue, (Flowable)exp.car));
				return vars;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MapUnchecked(Environment env, Globals globals){ 
			Flowable mapper = env.lookupVariable(SymbolNames.MapConstant);
			// The list is static and built lazily, so the first call from any instance creates it
			// and later calls reuse the same object.
			if (VbConstantMappings.ReservedCompound062 == null) {
				VbConstantMappings.ReservedCompound062 = new Compound(VbConstantMappings.NetCheckUnchecked, Compound.nil);
			}
			return mapper.apply(VbConstantMappings.ReservedCompound062, null, globals);
		}

		public Flowable MatchIndeterminate(Compound exp, Environment env, Globals globals){ 
			Frame vars = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				vars = vars.addBinding(new Binding(SymbolNames.BoundValue, (Flowable)exp.car));
				return vars;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MapIndeterminate(Environment env, Globals globals){ 
			Flowable mapper = env.lookupVariable(SymbolNames.MapConstant);
			if (VbConstantMappings.ReservedCompound063 == null) {
				VbConstantMappings.ReservedCompound063 = new Compound(VbConstantMappings.NetCheckIndeterminate, Compound.nil);
			}
			return mapper.apply(VbConstantMappings.ReservedCompound063, null, globals);
		}

		public Flowable MatchChecked(Compound exp, Environment env, Globals globals){ 
			Frame vars = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				vars = vars.addBinding(new Binding(SymbolNames.BoundValue, (Flowable)exp.car));
				return vars;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MapChecked(Environment env, Globals globals){ 
			Flowable mapper = env.lookupVariable(SymbolNames.MapConstant);
			if (VbConstantMappings.ReservedCompound064 == null) {
				VbConstantMappings.ReservedCompound064 = new Compound(VbConstantMappings.NetCheckChecked, Compound.nil);
			}
			return mapper.apply(VbConstantMappings.ReservedCompound064, null, globals);
		}

		public Flowable MatchRightAlignment(Compound exp, Environment env, Globals globals){ 
			Frame vars = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				vars = vars.addBinding(new Binding(SymbolNames.BoundValue, (Flowable)exp.car));
				return vars;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MapRightAlignment(Environment env, Globals globals){ 
			Flowable builder = env.lookupVariable(SymbolNames.BuildExpression);
			Flowable mapper = env.lookupVariable(SymbolNames.MapConstant);
			if (VbConstantMappings.ReservedCompound065 == null) {
				VbConstantMappings.ReservedCompound065 = new Compound(VbConstantMappings.NetHorizontalRight, Compound.nil);
			}
			// Only this Map method wraps the mapped constant with crossCons onto nil and hands
			// that list to BuildExpression, returning the built result.
			return builder.apply(mapper.apply(VbConstantMappings.ReservedCompound065, null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Chooses which Match/Map pair apply runs; getcopy keeps it when rebinding to a new
		/// environment.
		/// </summary>
		public int closureid = 0;
		public ApplyClosure(int cid, Environment env, Globals globals) : base(env){ 
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable expctxt = null;
			Flowable v=null;
			// For ids 0 to 3, v becomes either a match frame or the empty stream; any other id
			// leaves v null, skipping the fallback so apply returns null.
			switch (closureid) { 
				case 3: 
					v = MatchUnchecked(args, env, globals);
					if (v != KStream.theEmptyStream) {
						 // Adjoining the head of the match result as a new frame lets the Map
						 // method see BoundValue on top of everything env already binds.
						 expctxt = MapUnchecked(env.adjoin((Frame)v.getHead()), globals);
						 break;
					}
				break;
				case 2: 
					v = MatchIndeterminate(args, env, globals);
					if (v != KStream.theEmptyStream) {
						 expctxt = MapIndeterminate(env.adjoin((Frame)v.getHead()), globals);
						 break;
					}
				break;
				case 1: 
					v = MatchChecked(args, env, globals);
					if (v != KStream.theEmptyStream) {
						 expctxt = MapChecked(env.adjoin((Frame)v.getHead()), globals);
						 break;
					}
				break;
				case 0: 
					v = MatchRightAlignment(args, env, globals);
					if (v != KStream.theEmptyStream) {
						 expctxt = MapRightAlignment(env.adjoin((Frame)v.getHead()), globals);
						 break;
					}
				break;
			}
			// After a failed match, exp picks the outcome: FailSymbol gives the empty stream, any
			// other symbol comes back unchanged, and a non-symbol throws
			// OutOfTheLanguageException.
			if (v == KStream.theEmptyStream) {
				if (exp == SymbolNames.FailSymbol) {
					expctxt = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					expctxt = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return expctxt;
		}

		/// <summary>
		/// Same id over another environment; passing null for globals is harmless because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ApplyClosure(closureid, env, null);
		}
	}
}
