/*
 * Gives three methods of a segment-pattern environment: id 0 is CloneInfo, 1 is ExpressionType and
 * 2 is ResTo. For ids 0 and 1, apply matches exactly one argument into a frame, adjoins it onto
 * the closure's environment and runs the paired body. Id 2 accepts only an empty argument list. A
 * failed match falls back on exp in the same way as AssignmentClosure.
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
	public class BindingClosure : ClosureAtom {
		
		/// <summary>
		/// 0 runs MatchSecondItem then AssignBindings, 1 runs MatchFirstItem then InvokeWithNil,
		/// and 2 runs InvokeWithSegment with no arguments.
		/// </summary>
		public int closureid = 0;

		public Flowable InvokeWithSegment (Environment env, Globals globals) {
			// Looks up the closure bound to GenericIdArrowKeyword and applies it to an argument
			// list. That list is built from the current values of XSymbol and Types, which
			// SegmentPatternType.match binds, with XSymbol consed in front.
			return env.lookupVariable(ExpressionSymbols.GenericIdArrowKeyword).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(env.lookupVariable(ExpressionSymbols.Types).crossAppend(((Compound)Compound.nil))), null, globals);
		}

		
		public Flowable MatchFirstItem (Compound exp, Environment env, Globals globals) {
			var frame = PairFrame.nil as Frame;
			// This succeeds only for a one-element list, binding its sole item to GlobalP. An
			// empty or longer list yields the empty stream.
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) {
				frame = frame.addBinding(new Binding(ExpressionSymbols.GlobalP, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}

		
		public Flowable InvokeWithNil (Environment env, Globals globals) {
			// Applies whatever ObjectKeyword is bound to in the environment to an empty argument
			// list.
			return env.lookupVariable(ExpressionSymbols.ObjectKeyword).apply(((Compound)Compound.nil), null, globals);
		}

		
		public Flowable MatchSecondItem (Compound exp, Environment env, Globals globals) {
			var frame = PairFrame.nil as Frame;
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) {
				frame = frame.addBinding(new Binding(ExpressionSymbols.OtherId, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AssignBindings (Environment env, Globals globals) {
			// The four flags are copied from the OtherId argument in a fixed order: InsideCallP,
			// IsInDotP, IsRefParamP, IsOutParamP. The results of the first three are discarded, so
			// forceAllSolutions is called on each of them. The fourth is returned to the caller
			// unforced.
			env.setVariable(ExpressionSymbols.InsideCallP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ExpressionSymbols.InsideCallP, env.lookupVariable(ExpressionSymbols.OtherId))).forceAllSolutions();
			env.setVariable(ExpressionSymbols.IsInDotP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ExpressionSymbols.IsInDotP, env.lookupVariable(ExpressionSymbols.OtherId))).forceAllSolutions();
			env.setVariable(ExpressionSymbols.IsRefParamP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ExpressionSymbols.IsRefParamP, env.lookupVariable(ExpressionSymbols.OtherId))).forceAllSolutions();
			return env.setVariable(ExpressionSymbols.IsOutParamP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ExpressionSymbols.IsOutParamP, env.lookupVariable(ExpressionSymbols.OtherId)));
		}
		
		public BindingClosure(int cid, Environment env, Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			var result = null as Flowable;
			var gframe = null as Flowable;
			bool ph;
			switch (closureid) {
			case 2:
				// Id 2 proceeds only when args is nil. It adjoins the head of PairFrame.nil so
				// lookups fall through to the closure environment. Any argument sets gframe to the
				// empty stream, which sends control to the fallback below.
				ph = !((object)args == (object)Compound.nil);
				if (!ph) {
					gframe = PairFrame.nil;
					result = InvokeWithSegment(env.adjoin((Frame)gframe.getHead()), globals);
				} else {
					gframe = KStream.theEmptyStream;
				}
				break;
			case 1:
				gframe = MatchFirstItem(args, env, globals);
				ph = ((object)gframe == (object)KStream.theEmptyStream);
				if (!ph) {
					result = InvokeWithNil(env.adjoin((Frame)gframe.getHead()), globals);
				}
				break;
			case 0:
				gframe = MatchSecondItem(args, env, globals);
				ph = ((object)gframe == (object)KStream.theEmptyStream);
				if (!ph) {
					result = AssignBindings(env.adjoin((Frame)gframe.getHead()), globals);
				}
				break;
			}
			// On a failed match, CallXOperator gives the empty stream, another symbol is returned
			// as the result, and any other value throws.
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
		
		public override ClosureAtom getcopy(Environment env) {
			return new BindingClosure(closureid, env, null);
		}
	}
}
