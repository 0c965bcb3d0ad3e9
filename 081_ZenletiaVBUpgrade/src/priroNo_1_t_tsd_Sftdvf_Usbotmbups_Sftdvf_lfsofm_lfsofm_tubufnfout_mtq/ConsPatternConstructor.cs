/*
 * Matches an If statement form typed RStatement. The form is a leading run of RModifier elements,
 * followed by an RExpression and an RStatement, followed by any remaining elements. The run of
 * modifiers is bound to Mod as a segment whose end moves forward as each modifier is accepted. Exp
 * and StThen are bound to the two fixed terms, and the rest of the list becomes the ElseIfPairs
 * segment. When an element match returns more than one frame, matching continues through flatmap
 * and call with label 0, resuming MatchSegmentTail for each frame.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	[Serializable()]
	public class ConsPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		public static Flowable DefineConsPattern(SymbolAtom functor,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor,new ConsPatternConstructor(env,globals));
		}
		public override void execbody(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo,new ConsPatternClosure(0,env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame frame = PairFrame.nil;
			// Both the list and the segment start point are exp, so the Mod segment begins empty.
			Flowable result = MatchSegmentTail(exp,exp,frame,env,globals);
			return result;
		}
		/// <summary>
		/// Worked example: for (m1 m2 e s x y), m1 and m2 are RModifiers, so the segment end moves
		/// to (e s x y). Then e fails MatchElement, and MatchFixedTerms binds Exp to e, StThen to s
		/// and ElseIfPairs to (x y). If every element is a modifier, the loop ends at nil and
		/// MatchFixedTerms fails.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable flowable = null;
			Frame frame = cframe;
			SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
			// The binding holds the segmentAtom object itself, so the later setEnd calls change
			// the range that the Mod binding in cframe sees.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Mod,segmentAtom));
			while (exp != Compound.nil) {
				flowable = MatchElement(exp.car,frame,env,globals);
				// The first element that is not an RModifier ends the run, and the fixed terms are
				// matched from that element on.
				if (flowable == KStream.theEmptyStream) {
					return MatchFixedTerms(exp,cframe,env,globals);
				}
				exp = exp.cdr;
				if (flowable.isSingletonStream()) {
					frame = (Frame) flowable.getHead();
				} else {
					// The state array packs the arguments that call later needs to re-enter
					// MatchSegmentTail with each frame of the stream.
					Flowable iFlowable = flowable;
					ConsPatternConstructor obj = this;
					int num = 0;
					object[] array = new object[] {exp,iseg,env,globals};
					Flowable result = iFlowable.flatmap(new GenericInternalFunction(obj,num,array));
					return result;
				}
				// Moves the segment end past the modifier just accepted.
				segmentAtom.setEnd(exp);
			}
			Flowable result2 = MatchFixedTerms(exp,cframe,env,globals);
			return result2;
		}
		/// <summary>
		/// The frame is returned unchanged, so this is only a type test on one element.
		/// </summary>
		public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!AMHelper.isType(ParserSymbols.RModifier,exp,env,globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Needs at least two elements, an RExpression and then an RStatement. Anything after them
		/// is bound as the rest segment.
		/// </summary>
		public Flowable MatchFixedTerms(Compound exp,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(ParserSymbols.RExpression,exp.car,env,globals)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(ParserSymbols.Exp,(Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(ParserSymbols.RStatement,exp.car,env,globals)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(ParserSymbols.StThen,(Flowable) exp.car));
			exp = exp.cdr;
			Flowable result = BindRestSegment(exp,exp,cframe,env,globals);
			return result;
		}
		public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.ElseIfPairs,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Label 0 resumes MatchSegmentTail with arg as the frame, and any other label returns
		/// null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable result = null;
			if (label == 0) {
				result = MatchSegmentTail((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
			}
			return result;
		}
		/// <summary>
		/// Built under the If symbol and typed RStatement, and also defines RStatement in e as this
		/// instance.
		/// </summary>
		public ConsPatternConstructor(Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.If) {
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement,this);
		}
	}
}
