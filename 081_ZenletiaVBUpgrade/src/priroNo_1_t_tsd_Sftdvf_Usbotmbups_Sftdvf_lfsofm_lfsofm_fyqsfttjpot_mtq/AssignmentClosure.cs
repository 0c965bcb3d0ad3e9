/*
 * Gives the four single-flag setters of a segment-pattern environment; SegmentPatternType
 * registers ids 0 to 3 as SetInsideCall, SetIsInDot, SetIsRefParam and SetIsOutParam. The apply
 * method picks a Match/Assign pair by closureid. The Match step accepts exactly one argument and
 * binds it to Value in a new frame. apply adjoins that frame onto the closure's environment, and
 * the Assign step copies Value into one flag variable. When the match fails, apply falls back to
 * the exp argument.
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
	public class AssignmentClosure : ClosureAtom {
		
		/// <summary>
		/// Selects the pair that apply runs: 0 sets InsideCallP, 1 sets IsInDotP, 2 sets
		/// IsRefParamP and 3 sets IsOutParamP.
		/// </summary>
		public int closureid = 0;

		public Flowable MatchArgument (Compound exp, Environment env, Globals globals) {
			var frame = PairFrame.nil as Frame;
			// This is true only when exp is non-nil and its cdr is nil, that is, for exactly one
			// argument. For example, (x) binds Value to x, while () or (x y) yields the empty
			// stream. The casts to object make these reference comparisons against the shared
			// sentinels.
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) {
				frame = frame.addBinding(new Binding(ExpressionSymbols.Value, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}

		
		public Flowable AssignArgument (Environment env, Globals globals) {
			// Value is found only because apply adjoined the frame from MatchArgument onto env
			// first. The result of setVariable is returned as the closure's result.
			return env.setVariable(ExpressionSymbols.IsOutParamP, env.lookupVariable(ExpressionSymbols.Value));
		}

		
		public Flowable MatchTarget (Compound exp, Environment env, Globals globals) {
			var frame = PairFrame.nil as Frame;
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) {
				frame = frame.addBinding(new Binding(ExpressionSymbols.Value, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}

		
		public Flowable AssignTarget (Environment env, Globals globals) {
			return env.setVariable(ExpressionSymbols.IsRefParamP, env.lookupVariable(ExpressionSymbols.Value));
		}

		
		public Flowable MatchSource (Compound exp, Environment env, Globals globals) {
			var frame = PairFrame.nil as Frame;
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) {
				frame = frame.addBinding(new Binding(ExpressionSymbols.Value, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}

		
		public Flowable AssignSource (Environment env, Globals globals) {
			return env.setVariable(ExpressionSymbols.IsInDotP, env.lookupVariable(ExpressionSymbols.Value));
		}

		
		public Flowable MatchValue (Compound exp, Environment env, Globals globals) {
			var frame = PairFrame.nil as Frame;
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) {
				frame = frame.addBinding(new Binding(ExpressionSymbols.Value, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}

		
		public Flowable AssignValue (Environment env, Globals globals) {
			return env.setVariable(ExpressionSymbols.InsideCallP, env.lookupVariable(ExpressionSymbols.Value));
		}
		
		/// <summary>
		/// Only env reaches the base class; globals is not stored. This is why getcopy can pass
		/// null.
		/// </summary>
		public AssignmentClosure(int cid, Environment env, Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			var result = null as Flowable;
			var gframe = null as Flowable;
			bool ph;
			// An id outside 0 to 3 leaves gframe null. Null is not the empty stream, so apply then
			// returns null without reaching the fallback.
			switch (closureid) {
			case 3:
				gframe = MatchArgument(args, env, globals);
				ph = ((object)gframe == (object)KStream.theEmptyStream);
				if (!ph) {
					// The match frame goes in front of the closure environment, so the lookup of
					// Value in the Assign step resolves to the argument just matched.
					result = AssignArgument(env.adjoin((Frame)gframe.getHead()), globals);
				}
				break;
			case 2:
				gframe = MatchTarget(args, env, globals);
				ph = ((object)gframe == (object)KStream.theEmptyStream);
				if (!ph) {
					result = AssignTarget(env.adjoin((Frame)gframe.getHead()), globals);
				}
				break;
			case 1:
				gframe = MatchSource(args, env, globals);
				ph = ((object)gframe == (object)KStream.theEmptyStream);
				if (!ph) {
					result = AssignSource(env.adjoin((Frame)gframe.getHead()), globals);
				}
				break;
			case 0:
				gframe = MatchValue(args, env, globals);
				ph = ((object)gframe == (object)KStream.theEmptyStream);
				if (!ph) {
					result = AssignValue(env.adjoin((Frame)gframe.getHead()), globals);
				}
				break;
			}
			// This fallback runs only when the match failed. If exp is CallXOperator, the result
			// is the empty stream. If exp is any other symbol, it is returned as is. Anything else
			// raises OutOfTheLanguageException.
			ph = !((object)gframe == (object)KStream.theEmptyStream);
			if (!ph) {
				ph = !((object)exp == (object)ExpressionSymbols.CallXOperator);
				if (!ph) {
					result = KStream.theEmptyStream;
				} else {
					ph = !((object) exp is SymbolAtom);
					if (!ph) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Rebuilds the same variant over another environment. closureid is the only state carried
		/// across.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new AssignmentClosure(closureid, env, null);
		}
	}
}
