/*
 * Defines an identifier type that matches a list whose first item passes the RString type test and
 * whose remaining items all pass the RType test. match binds the first item to XSymbol.
 * MatchSegmentItems then walks the tail, binding Types to a SegmentAtom that spans the items
 * checked. When a check yields several frames, the walk resumes through call with label 0.
 * execbody fills each environment with the AssignmentClosure and BindingClosure methods and four
 * boolean flags.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq {
	
	[Serializable]
	public class SegmentPatternType : TypeConstructor {
		
		
		/// <summary>
		/// Binds functor in env to a new instance. The constructor also binds RIdentifier to that
		/// same instance.
		/// </summary>
		public static Flowable DefineSegmentType (SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor,
				new SegmentPatternType(env,
					globals));
		}
		
		public override void execbody(Environment env, Globals globals) {
			// The seven methods are defined only on an uninitialized environment. The four flags
			// below are reset to FALSE on every call.
			if ((!env.IsInitialized())) {
				env.defineMethod(ExpressionSymbols.SetInsideCall, new AssignmentClosure(0, env, globals));
				env.defineMethod(ExpressionSymbols.SetIsInDot, new AssignmentClosure(1, env, globals));
				env.defineMethod(ExpressionSymbols.SetIsRefParam, new AssignmentClosure(2, env, globals));
				env.defineMethod(ExpressionSymbols.SetIsOutParam, new AssignmentClosure(3, env, globals));
				env.defineMethod(ExpressionSymbols.CloneInfo, new BindingClosure(0, env, globals));
				env.defineMethod(ExpressionSymbols.ExpressionType, new BindingClosure(1, env, globals));
				env.defineMethod(ExpressionSymbols.ResTo, new BindingClosure(2, env, globals));
			}
			env.defineVariable(ExpressionSymbols.InsideCallP, (Atom)Globals.FALSE);
			env.defineVariable(ExpressionSymbols.IsInDotP, (Atom)Globals.FALSE);
			env.defineVariable(ExpressionSymbols.IsRefParamP, (Atom)Globals.FALSE);
			env.defineVariable(ExpressionSymbols.IsOutParamP, (Atom)Globals.FALSE);
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			var frame = PairFrame.nil as Frame;
			// An empty list fails at once. Otherwise the head must pass the RString test before
			// the tail is walked.
			var ph = ((object)exp == (object)Compound.nil);
			if (!ph) {
				var p = exp.car;
				ph = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ExpressionSymbols.RString, p, env, globals);
				if (!ph) {
					frame = frame.addBinding(new Binding(ExpressionSymbols.XSymbol, p));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// For example, with ("n" t1 t2), XSymbol is bound to "n" and MatchSegmentItems
			// receives (t1 t2) as both the current position and the segment start.
			return MatchSegmentItems(exp, exp, frame, env, globals);
		}
		
		public Flowable MatchSegmentItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			var value = null as Flowable;
			var frame = cframe;
			// The segment starts at iseg and is bound to Types before the loop. The loop moves its
			// end forward, so the binding sees every item accepted.
			var segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ExpressionSymbols.Types, segAtom));
			while (((object)exp != (object)Compound.nil)) {
				// A single item that fails the RType test ends the walk with exp still non-nil.
				// FinishMatch then returns the empty stream, so the whole match fails.
				if ((object)(value = CheckTypeMarker(exp.car, frame, env, globals)) == (object)KStream.theEmptyStream) {
					return FinishMatch(exp, cframe, env, globals);
				} else {
					exp = exp.cdr;
					if (!value.isSingletonStream()) {
						// When there are several candidate frames, each is fed back through call
						// label 0 with the advanced position and the original segment start. The
						// resumed call starts a new SegmentAtom from iseg.
						return value.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					} else {
						frame = (Frame)value.getHead();
					}
				}
				segAtom.setEnd(exp);
			}
			// Reached only when exp is nil. It returns cframe, which carries the XSymbol and Types
			// bindings.
			return FinishMatch(exp, cframe, env, globals);
		}
		
		public Flowable CheckTypeMarker (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ExpressionSymbols.RType, exp, env, globals))) {
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		
		public Flowable FinishMatch (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((object)exp == (object)Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 is the continuation queued by flatmap, and arg is one of the candidate frames.
		/// Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			var result = null as Flowable;
			switch (label) {
			case 0 : 
				return MatchSegmentItems((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
			}
			return result;
		}
		
		public SegmentPatternType(Environment e, Globals g) : 
				base(ExpressionSymbols.GenericIdKeyword) {
			env = e;
			globals = g;
			type = ExpressionSymbols.RIdentifier;
			e.defineVariable(ExpressionSymbols.RIdentifier, this);
		}
	}
}
