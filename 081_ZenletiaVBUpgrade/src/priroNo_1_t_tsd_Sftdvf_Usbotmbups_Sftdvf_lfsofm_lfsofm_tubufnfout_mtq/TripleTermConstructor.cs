/*
 * Matches a three-part ForControl form typed RForControl. Its elements must be, in order, an
 * RAssignmentStatement, an RExpression and an RStatement, and they are bound to InitStatement,
 * CondExpr and EndExpr. execbody installs the ResTo closure only in an environment that is not yet
 * initialized, and that closure passes the three bound values on to ForControlTarget.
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
	public class TripleTermConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Defines functor as a new constructor, whose construction also defines RForControl as
		/// itself.
		/// </summary>
		public static Flowable DefineTripleTermForm(SymbolAtom functor,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor,new TripleTermConstructor(env,globals));
		}
		public override void execbody(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo,new TripleTermClosure(0,env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame frame = PairFrame.nil;
			// Checking the length first means the three car reads below always find an element.
			// For example, (a c s) with the right types binds all three, while a list of two or
			// four elements fails at once.
			if (exp.Length() != 3) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(ParserSymbols.RAssignmentStatement,exp.car,env,globals)) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(ParserSymbols.InitStatement,(Flowable) exp.car));
			exp = exp.cdr;
			if (!AMHelper.isType(ParserSymbols.RExpression,exp.car,env,globals)) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(ParserSymbols.CondExpr,(Flowable) exp.car));
			exp = exp.cdr;
			// The third element must be a statement, and it is bound under EndExpr.
			if (!AMHelper.isType(ParserSymbols.RStatement,exp.car,env,globals)) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(ParserSymbols.EndExpr,(Flowable) exp.car));
			return frame;
		}
		/// <summary>
		/// Built under the ForControl symbol, and it defines RForControl in e as this instance.
		/// </summary>
		public TripleTermConstructor(Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.ForControl) {
			env = e;
			globals = g;
			type = ParserSymbols.RForControl;
			e.defineVariable(ParserSymbols.RForControl,this);
		}
	}
}
