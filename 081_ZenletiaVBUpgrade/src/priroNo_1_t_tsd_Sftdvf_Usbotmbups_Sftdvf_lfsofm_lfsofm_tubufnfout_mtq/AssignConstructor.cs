/*
 * Defines a statement form built with the Switch symbol and typed RStatement. match accepts a
 * non-empty list whose first element is an RExpression, binds that element to SExpr, and binds the
 * remaining tail to Cases as a segment. execbody installs the SetType and ResTo closures only in
 * an environment that is not yet initialized, and on every run it defines TypeName with the
 * default value.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	[Serializable()]
	public class AssignConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Defines functor as a new constructor. Construction also defines RStatement as that same
		/// instance.
		/// </summary>
		public static Flowable DefineAssignForm(SymbolAtom functor,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor,new AssignConstructor(env,globals));
		}
		public override void execbody(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The methods are added once per environment, but TypeName is defined again on each
			// run.
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.SetType,new AssignClosure(0,env,globals));
				env.defineMethod(ParserSymbols.ResTo,new AssignClosure(1,env,globals));
			}
			env.defineVariable(ParserSymbols.TypeName,Zenletia.VBUpgrade.MigrationConstants.DefaultTypeName);
		}
		public override Flowable match(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame frame = PairFrame.nil;
			// For example, (e a b) with e an RExpression binds SExpr to e and Cases to the segment
			// (a b). (e) alone gives an empty Cases segment, and nil fails.
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(ParserSymbols.RExpression,exp.car,env,globals)) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(ParserSymbols.SExpr,(Flowable) exp.car));
			exp = exp.cdr;
			Flowable result = BindAssignSegment(exp,exp,frame,env,globals);
			return result;
		}
		/// <summary>
		/// The segment runs from exp to nil, so it holds the whole remaining tail, even an empty
		/// one. This step never fails.
		/// </summary>
		public Flowable BindAssignSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Cases,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Besides setting the fields, the constructor defines RStatement in e as this instance.
		/// </summary>
		public AssignConstructor(Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.Switch) {
			env = e;
			globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement,this);
		}
	}
}
