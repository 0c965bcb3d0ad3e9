/*
 * Matches nested s-expression patterns one layer per method, returning a stream of frames: the
 * incoming or extended frame on success, KStream.theEmptyStream on any mismatch. Functor checks go
 * through WfeHelper.wfeFunctorCheckExpression, whose non-null result is unwrapped to its argument
 * list for the next step. List-shape checks test car and cdr directly. Argument lists match their
 * head and flatmap the tail into a numbered GenericInternalFunction, so the tail is handled once
 * per frame the head yields. The value step interleaves a keyword test with a numbered promise,
 * then binds SymbolCatalog.m50510 to the value in every resulting frame.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
public partial class StreamClosure : ClosureAtom {
	/// <summary>
	/// Requires a non-empty list. The head is matched as an outer term, and each frame it yields
	/// goes to continuation 60 with the tail, env and globals. An empty list gives the empty
	/// stream.
	/// </summary>
	public Flowable MatchOuterArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil))) {
			return this.MatchOuterTerm1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 60, new Object[3]{exp.cdr, env, globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchOuterRest1(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		// The test passes only for a one-element list: for (t), exp is non-nil and exp.cdr is nil,
		// while () and (t u) both fall to the empty stream.
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			return this.MatchOuterTypeTerm1(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchOuterTypeTerm1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// The checked result replaces exp, and a non-null result counts as a match; its cdr, the
		// functor's arguments rather than the whole term, moves on.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null) {
			return this.BindOuterType1(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindOuterType1(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		// Same one-element rule, so a type term with two arguments yields no frame rather than
		// binding its first one.
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			// The outer type binds under m50690; the inner type binding uses m50684, so the two
			// are stored under different symbols.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50690, exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchOuterTerm1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// The outer functor is z149757; its arguments are handled by MatchInnerArgs1.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null) {
			return this.MatchInnerArgs1(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil))) {
			// Same shape as MatchOuterArgs1, but the head goes through MatchInnerTerm1 and the
			// tail goes to continuation 59.
			return this.MatchInnerTerm1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 59, new Object[3]{exp.cdr, env, globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerRest1(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			// One-element rule again; the sole item must be an m50608 type term.
			return this.MatchInnerTypeTerm1(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerTypeTerm1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null) {
			return this.BindInnerType1(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindInnerType1(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50684, exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerTerm1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// The inner term's functor is m49790, and it must have exactly one argument, checked next.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49790)) != null) {
			return this.MatchInnerTermArg1(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerTermArg1(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			return this.MatchValueTerm1(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchValueTerm1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// The value wrapper's functor is z149749; its single argument is what is finally bound.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
			return this.MatchValueArg1(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchValueArg1(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			return this.MatchAndBindValue1(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchAndBindValue1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		Flowable base_flow = null;
		// Produces frames from the keyword test merged with frames from a promise built from the
		// same exp and frame.
		base_flow = this.InterleaveWithPromise1(exp, cframe, env, globals);
		// Every frame from the interleaved stream goes to continuation 58, which carries the same
		// exp, so alternatives from both branches reach the next step.
		return base_flow.flatmap(new GenericInternalFunction(this, 58, new Object[3]{exp, env, globals}));
	}
	
	public Flowable BindValue1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// Binds m50510 to the whole value expression, unlike the type bindings, which bind an
		// argument taken out of a functor term.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.m50510, exp));
		return cframe;
	}
	
	public Flowable InterleaveWithPromise1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// Keeps the frame as received so the promise is built from the same frame the keyword test
		// saw.
		Frame cframe1 = cframe;
		Flowable evaluated_flow = null;
		evaluated_flow = this.MatchKeyword1(exp, cframe, env, globals);
		// interleave is given a GenericPromise tagged 57 rather than an already built stream as
		// its second branch.
		return evaluated_flow.interleave(new GenericPromise(this, 57, new Object[4]{exp, cframe1, env, globals}));
	}
	
	public Flowable MatchAlternateKeyword1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// Succeeds with the unchanged frame only when exp is equalp to Keywords.m50590; no binding
		// is added.
		if (!exp.equalp(Keywords.m50590)) {
			return KStream.theEmptyStream;
		}
		
		return cframe;
	}
	
	public Flowable MatchKeyword1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// Same test against Keywords.z150589. This is the one the interleave step uses.
		if (!exp.equalp(Keywords.z150589)) {
			return KStream.theEmptyStream;
		}
		
		return cframe;
	}
	
	public Flowable MatchOuterTerm2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// The second chain starts with the same z149757 functor as the first but continues in
		// MatchOuterArgs2.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null) {
			return this.MatchOuterArgs2(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchOuterArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil))) {
			// The head goes through MatchInnerTerm2, which checks z149757 again, so the first
			// argument must itself be a z149757 term. Each resulting frame goes to continuation 56
			// with the tail.
			return this.MatchInnerTerm2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 56, new Object[3]{exp.cdr, env, globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchOuterRest2(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			return this.MatchOuterTypeTerm2(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchOuterTypeTerm2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// Same type-term check as in the first chain, ending in BindOuterType2 and the m50690
		// binding.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null) {
			return this.BindOuterType2(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindOuterType2(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50690, exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerTerm2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null) {
			return this.MatchInnerArgs2(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil))) {
			// Each head must be an m49768 term. Its frames go to continuation 55 with the
			// remaining items.
			return this.MatchNamedTerm2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 55, new Object[3]{exp.cdr, env, globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerRest2(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			return this.MatchInnerTypeTerm2(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchInnerTypeTerm2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null) {
			// The inner type term again binds under m50684, as in the first chain.
			return this.BindInnerType2(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindInnerType2(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50684, exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchNamedTerm2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null) {
			return this.BindNameAndMatchRest2(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindNameAndMatchRest2(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		// Two stages: bind the first item as a name, then require exactly one further item.
		bool flowTest = exp == Compound.nil;
		if (!flowTest) {
			// The name binding is added before the rest is checked. If the remainder fails, the
			// method returns the empty stream and this frame goes no further.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, exp.car));
			exp = exp.cdr;
		}
		else {
		return KStream.theEmptyStream;
		}
		
		// exp is now the remainder after the name: (n v) passes with v, while (n) and (n v w)
		// fail.
		flowTest = exp == Compound.nil || !(exp.cdr == Compound.nil);
		if (!flowTest) {
			return this.MatchValueTerm2(exp.car, cframe, env, globals);
		}
		else {
		return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchValueTerm2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// Same value wrapper functor z149749 as MatchValueTerm1.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
			return this.MatchValueArg2(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchValueArg2(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		// The value wrapper must hold exactly one argument.
		if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
			return this.MatchAndBindValue2(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchAndBindValue2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		Flowable base_flow = null;
		base_flow = this.InterleaveWithPromise2(exp, cframe, env, globals);
		// Continuation 54 receives each frame from the interleave step together with the same exp.
		return base_flow.flatmap(new GenericInternalFunction(this, 54, new Object[3]{exp, env, globals}));
	}
	
	public Flowable BindValue2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// Same m50510 binding as BindValue1, so both chains leave the value under one symbol.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.m50510, exp));
		return cframe;
	}
} // end class 
} // end package 
