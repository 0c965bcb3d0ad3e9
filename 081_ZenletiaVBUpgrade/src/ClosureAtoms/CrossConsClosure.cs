/*
 * Holds four more one-argument closures, chosen by closureid, built on the same match-then-map
 * pattern. Ids 3 and 2 send a cached constant list through MapConstant and then through
 * BuildExpression. Ids 1 and 0 return MapConstant's result directly. apply checks for a
 * single-element argument list, binds that element under BoundValue, and evaluates the selected
 * Map method in env extended by the binding. A failed match defers to exp: FailSymbol gives the
 * empty stream, another symbol is returned as is, anything else throws.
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
    public class CrossConsClosure : ClosureAtom{
		public Flowable MatchLeftAlignment(Compound exp, Environment env, Globals globals){ 
			Frame vars = PairFrame.nil;
			// The negated test succeeds only when exp is non-nil and its cdr is nil, e.g. (x)
			// matches but () and (x y) give the empty stream.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				vars = vars.addBinding(new Binding(SymbolNames.BoundValue, (Flowable)exp.car));
				return vars;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MapLeftAlignment(Environment env, Globals globals){ 
			Flowable builder = env.lookupVariable(SymbolNames.BuildExpression);
			Flowable mapper = env.lookupVariable(SymbolNames.MapConstant);
			// Created on first use and stored in a shared static field, so every CrossConsClosure
			// instance and call reuses the same list.
			if (VbConstantMappings.ReservedCompound066 == null) {
				VbConstantMappings.ReservedCompound066 = new Compound(VbConstantMappings.NetHorizontalLeft, Compound.nil);
			}
			// The mapper's result is turned into a one-element list with crossCons(Compound.nil)
			// before BuildExpression sees it, since the builder takes a list as its argument here.
			return builder.apply(mapper.apply(VbConstantMappings.ReservedCompound066, null, globals).crossCons(Compound.nil), null, globals);
		}

		public Flowable MatchCenterAlignment(Compound exp, Environment env, Globals globals){ 
			Frame vars = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				vars = vars.addBinding(new Binding(SymbolNames.BoundValue, (Flowable)exp.car));
				return vars;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MapCenterAlignment(Environment env, Globals globals){ 
			Flowable builder = env.lookupVariable(SymbolNames.BuildExpression);
			Flowable mapper = env.lookupVariable(SymbolNames.MapConstant);
			if (VbConstantMappings.ReservedCompound067 == null) {
				VbConstantMappings.ReservedCompound067 = new Compound(VbConstantMappings.NetHorizontalCenter, Compound.nil);
			}
			return builder.apply(mapper.apply(VbConstantMappings.ReservedCompound067, null, globals).crossCons(Compound.nil), null, globals);
		}

		public Flowable MatchDockTop(Compound exp, Environment env, Globals globals){ 
			Frame vars = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				vars = vars.addBinding(new Binding(SymbolNames.BoundValue, (Flowable)exp.car));
				return vars;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MapDockTop(Environment env, Globals globals){ 
			Flowable mapper = env.lookupVariable(SymbolNames.MapConstant);
			// No builder step for docking: the mapped constant is returned as is.
			if (VbConstantMappings.ReservedCompound068 == null) {
				VbConstantMappings.ReservedCompound068 = new Compound(VbConstantMappings.NetDockTop, Compound.nil);
			}
			return mapper.apply(VbConstantMappings.ReservedCompound068, null, globals);
		}

		public Flowable MatchDockRight(Compound exp, Environment env, Globals globals){ 
			Frame vars = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				vars = vars.addBinding(new Binding(SymbolNames.BoundValue, (Flowable)exp.car));
				return vars;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MapDockRight(Environment env, Globals globals){ 
			Flowable mapper = env.lookupVariable(SymbolNames.MapConstant);
			if (VbConstantMappings.ReservedCompound069 == null) {
				VbConstantMappings.ReservedCompound069 = new Compound(VbConstantMappings.NetDockRight, Compound.nil);
			}
			return mapper.apply(VbConstantMappings.ReservedCompound069, null, globals);
		}

		/// <summary>
		/// Case labels 3 to 0 in apply give left, center, dock-top and dock-right; ids outside that
		/// range match nothing.
		/// </summary>
		public int closureid = 0;
		public CrossConsClosure(int cid, Environment env, Globals globals) : base(env){ 
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable expctxt = null;
			Flowable v=null;
			// An id other than 0 to 3 falls through every case with v still null, so the fallback
			// is skipped and null is returned.
			switch (closureid) { 
				case 3: 
					v = MatchLeftAlignment(args, env, globals);
					if (v != KStream.theEmptyStream) {
						 // The Map method never receives args directly; it only gets env adjoined
						 // with the frame taken from the head of the match result.
						 expctxt = MapLeftAlignment(env.adjoin((Frame)v.getHead()), globals);
						 break;
					}
				break;
				case 2: 
					v = MatchCenterAlignment(args, env, globals);
					if (v != KStream.theEmptyStream) {
						 expctxt = MapCenterAlignment(env.adjoin((Frame)v.getHead()), globals);
						 break;
					}
				break;
				case 1: 
					v = MatchDockTop(args, env, globals);
					if (v != KStream.theEmptyStream) {
						 expctxt = MapDockTop(env.adjoin((Frame)v.getHead()), globals);
						 break;
					}
				break;
				case 0: 
					v = MatchDockRight(args, env, globals);
					if (v != KStream.theEmptyStream) {
						 expctxt = MapDockRight(env.adjoin((Frame)v.getHead()), globals);
						 break;
					}
				break;
			}
			// Only a real match failure reaches this branch: FailSymbol turns it into the empty
			// stream, a SymbolAtom is echoed back, and any other exp raises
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
		/// Copies keep the closure id but bind to the given environment; globals is unused by the
		/// constructor, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new CrossConsClosure(closureid, env, null);
		}
	}
}
