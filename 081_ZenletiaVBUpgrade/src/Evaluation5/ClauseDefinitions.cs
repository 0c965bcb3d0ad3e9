/*
 * Matches a clause whose head is the RubyObjectAmpersand functor, whose first argument is a menu
 * type and whose other arguments are bound to MenuProps. smatch starts from the empty PairFrame
 * and enters MatchRubyObject. Each Match method checks a functor or a literal atom, then returns
 * either the current frame or the empty stream. A menu type has three alternatives, combined with
 * interleave. Later steps are held in GenericPromise and GenericInternalFunction objects, which
 * keep their arguments in a state array and come back through call with a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
	[Serializable]
	public class ClauseDefinitions: Property {
		public Flowable MatchRubyObject(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// A non-null result means the head matched; the expression is then treated as a
			// Compound, and its cdr, the argument list, is matched.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.RubyObjectAmpersand))!=null)
				return MatchRubyObjectArgs(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchRubyObjectArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (exp != Compound.nil) {
				// Each frame from matching the first argument goes as arg to call label 3,
				// together with the other arguments, env and globals. For arguments (T p q), T is
				// matched as a menu type and (p q) is bound as MenuProps. An empty argument list
				// fails.
				return MatchMenuType(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindMenuProps(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindMenuPropsSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindMenuPropsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			// The whole list becomes a SegmentAtom with a nil tail, so MenuProps also binds when
			// no props follow.
			return (cframe = cframe.addBinding(new Binding(MigrationSymbols.MenuProps,new SegmentAtom(exp,Compound.nil)))  );
		}
		// interleave
		public Flowable MatchMenuType(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// The starting frame is kept so that the promise matches the later alternatives
			// against the same bindings as the first one.
			Frame ck0_0_b = cframe;
			Flowable ck1_0_a = null;
			ck1_0_a = MatchMainMenuType(exp,cframe,env,globals);
			// Main-menu results are interleaved with promise label 2. That promise matches the
			// menu-name type and interleaves it with the dotted type, label 1.
			return ck1_0_a.interleave(new GenericPromise(this,2,exp,ck0_0_b,env,globals));
		}
		public Flowable MatchDottedTypeAlternative(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchDottedType(exp,cframe,env,globals);
		}
		public Flowable MatchMenuNameTypeAlternative(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchMenuNameType(exp,cframe,env,globals);
		}
		public Flowable MatchDottedType(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeDotKeyword))!=null)
				return MatchDottedTypeArgs(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchDottedTypeArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (exp != Compound.nil) {
				// The namespace id must match first; label 0 then checks what follows it.
				return MatchNamespaceId(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDottedTypeRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Exactly one element may follow the namespace id; a longer or empty rest fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchMenuNameId(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchMenuNameId(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.IdAmpersand))!=null)
				return MatchMenuNameIdArgs(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchMenuNameIdArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Succeeds only for a single argument equal to MenuNameText and adds no bindings, so
			// the frame passes through unchanged.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SExpressionAtoms.MenuNameText)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNamespaceId(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.IdAmpersand))!=null)
				return MatchNamespaceIdArgs(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchNamespaceIdArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Same shape as the menu-name id check, but the single argument must equal
			// VbNamespaceName.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SExpressionAtoms.VbNamespaceName)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchMenuNameType(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand))!=null)
				return MatchMenuNameTypeArgs(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchMenuNameTypeArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SExpressionAtoms.MenuNameText)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchMainMenuType(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand))!=null)
				return MatchMainMenuTypeArgs(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchMainMenuTypeArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Both type alternatives use the TypeAmpersand functor and differ only in this atom:
			// MainMenuSuffix here, MenuNameText for the menu-name type.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SExpressionAtoms.MainMenuSuffix)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		// main entry (override)
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable result = null;
			// Labels match the objects built above. Promises (1, 2) carry expression and frame in
			// state. Internal functions (0, 3) carry the rest list in state[0] and receive the
			// frame through arg.
			switch (label) {
				case 3:     result = BindMenuProps((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
				case 2:     result = MatchMenuNameTypeAlternative((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,state[0],state[1],state[2],state[3])); break;
				case 1:     result = MatchDottedTypeAlternative((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
				case 0:     result = MatchDottedTypeRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			}
			;
			return result;
		}
		public ClauseDefinitions(Environment e,Globals g) {
			// Stores env and globals and registers this instance in env as the value of
			// MenuObjectDeclaration.
			env = e;
			globals = g;
			type=MigrationSymbols.MenuObjectDeclaration;
			env.defineVariable(MigrationSymbols.MenuObjectDeclaration,this);
		}
		public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
			Flowable result = null;
			// Matching starts from the empty frame, so every binding in a result comes from
			// BindMenuProps.
			Frame cframe = PairFrame.nil;
			result = MatchRubyObject(exp,cframe,env,globals);
			return result;
		}
	}
}
