/*
 * Matches a type declaration list in four parts: a leading run of RModifier items bound as the
 * Modifiers segment, a run of AttributeList expressions bound as Attributes, one item bound as
 * TypeName, and the rest bound as the Elements segment. Each stage hands its frame to the next by
 * a direct call. When a step yields several frames, the remaining work resumes per frame through
 * call, keyed by a label stored with the saved arguments. After a match, execbody derives
 * IsNativeType from TypeName.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
[Serializable]
public class MatchTypeConstructor : TypeConstructor {
	/// <summary>
	/// Binds functor to a new matcher in env; the constructor also binds RModuleDeclaration to that
	/// same instance.
	/// </summary>
	public static Flowable DefineMatcher(SymbolAtom functor, Environment env, Globals globals) {
		return  env.defineVariable(functor, ((Flowable)(new MatchTypeConstructor(env, globals))));
	}
	/// <summary>
	/// ResTo is defined only while env is not yet initialized. IsNativeType is then rebound to the
	/// IsNativeType procedure applied to what GetCompleteNameSafe yields, through
	/// SymbolTableGlobal, for AmpersandType of TypeName, so match must have bound TypeName first.
	/// </summary>
	public override void execbody(Environment env, Globals globals) {
		if (!(env.IsInitialized())) {
			env.defineMethod(ParserSymbols.ResTo, ((Flowable)(new MatchSequenceClosure(0, env, globals))));
		}
		
		env.defineVariable(ParserSymbols.IsNativeType, env.lookupVariable(ParserSymbols.IsNativeType).apply(((Flowable)(MUtils.the_sexecuting(ParserSymbols.GetCompleteNameSafe, env.lookupVariable(ParserSymbols.SymbolTableGlobal)).apply(((Flowable)(env.lookupVariable(ParserSymbols.AmpersandType).apply(((Flowable)(env.lookupVariable(ParserSymbols.TypeName).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals));
	}
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame cframe = null;
		 cframe = PairFrame.nil;
		return MatchSegmentBody(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// The segment starts at iseg and its end follows exp past each item RequireSegmentType
	/// accepts. Example: for (m1 m2 x ...) with only m1 and m2 of type RModifier, the end moves to
	/// (m2 x ...), then (x ...), and x goes to MatchRest.
	/// </summary>
	public virtual Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable solutions = null;
		Frame pframe = null;
		 pframe = cframe;
		SegmentAtom msol = null;
		 msol = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.Modifiers, msol));
		for (; !(exp == Compound.nil);)
		{
			solutions = RequireSegmentType(exp.car, pframe, env, globals);
			if (!(solutions == KStream.theEmptyStream)) {
				exp = exp.cdr;
				if (solutions.isSingletonStream()) {
					pframe = ((Frame)(solutions.getHead()));
				}
				else{
					// With several frames, each one resumes this loop through call label 2, using
					// the remaining list and the same segment start.
					return solutions.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
				}
			}
			else{
				return MatchRest(exp, cframe, env, globals);
			}
			msol.setEnd(exp);
		}
		return MatchRest(exp, cframe, env, globals);
	}
	public virtual Flowable RequireSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(AMHelper.isType(ParserSymbols.RModifier, exp, env, globals))) {
			return KStream.theEmptyStream;
		}
		
		return cframe;
	}
	public virtual Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchElements(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same segment scheme as MatchSegmentBody, binding Attributes to the leading run of items
	/// MatchElement accepts; the first rejected item, or the end of the list, goes to MatchHead.
	/// </summary>
	public virtual Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable solutions = null;
		Frame pframe = null;
		 pframe = cframe;
		SegmentAtom msol = null;
		 msol = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.Attributes, msol));
		for (; !(exp == Compound.nil);)
		{
			solutions = MatchElement(exp.car, pframe, env, globals);
			if (!(solutions == KStream.theEmptyStream)) {
				exp = exp.cdr;
				if (solutions.isSingletonStream()) {
					pframe = ((Frame)(solutions.getHead()));
				}
				else{
					return solutions.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
				}
			}
			else{
				return MatchHead(exp, cframe, env, globals);
			}
			msol.setEnd(exp);
		}
		return MatchHead(exp, cframe, env, globals);
	}
	public virtual Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchFunctorExpression(exp, cframe, env, globals);
	}
	/// <summary>
	/// An empty remainder fails, since a declaration needs a TypeName.
	/// </summary>
	public virtual Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.TypeName, ((Flowable)(exp.car))));
			exp = exp.cdr;
		}
		else{
			return KStream.theEmptyStream;
		}
		return BindRestSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Elements takes every item after the TypeName, up to nil, and this single frame is the
	/// result.
	/// </summary>
	public virtual Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(ParserSymbols.Elements, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Only an expression whose functor is AttributeList matches; its arguments, without the
	/// functor, go on to MatchBoundVariable.
	/// </summary>
	public virtual Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AttributeList)) != null) {
			return MatchBoundVariable(((Compound)(exp)).cdr, cframe, env, globals);
		}
		
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Once an earlier attribute list has bound Attrs in this frame, a later list must repeat the
	/// same items; otherwise a new Attrs segment is bound.
	/// </summary>
	public virtual Flowable MatchBoundVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(cframe.getValue(ParserSymbols.Attrs) == null)) {
			return MatchSegmentLiteral(exp, cframe, env, globals);
		}
		
		return MatchSegmentVariable(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// CompleteMatch succeeds only on an empty remainder, so the segment grows one item at a time
	/// until it covers the whole list. Example: for (x y) the end moves to (y), then nil, and the
	/// frame returns with Attrs spanning (x y). An earlier success would instead interleave with
	/// call label 0.
	/// </summary>
	public virtual Flowable MatchSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable solutions = null;
		Frame pframe = null;
		 pframe = cframe;
		SegmentAtom msol = null;
		 msol = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.Attrs, msol));
		for (; !(exp == Compound.nil);)
		{
			solutions = CompleteMatch(exp, cframe, env, globals);
			if (!(solutions == KStream.theEmptyStream)) {
				return solutions.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, pframe, env, globals }));
			}
			
			exp = exp.cdr;
			msol.setEnd(exp);
		}
		return CompleteMatch(exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks the bound segment from start to end, failing on the first item not equalp to the next
	/// item of exp, or when exp runs out first; the items must then use up exp exactly.
	/// </summary>
	public virtual Flowable MatchSegmentLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
		Compound end = null, pos = null;
		 Sexp msg = cframe.getBinding(ParserSymbols.Attrs).firstValue();
		if (!(msg is SegmentAtom)) {
			throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		
		SegmentAtom msol = ((SegmentAtom)(msg));
		end = msol.getEnd();
		pos = msol.getStart();
		for (; pos != end;)
		{
			if (exp != Compound.nil) {
				if (!(exp.car.equalp(pos.car))) {
					return KStream.theEmptyStream;
				}
				
			}
			else{
				return KStream.theEmptyStream;
			}
			pos = pos.cdr;
			exp = exp.cdr;
		}
		return CompleteLiteralMatch(exp, cframe, env, globals);
	}
	public virtual Flowable CompleteLiteralMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) {
			return cframe;
		}
		else{
			return KStream.theEmptyStream;
		}
	}
	public virtual Flowable CompleteMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) {
			return cframe;
		}
		else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Labels 2 and 1 continue MatchSegmentBody and MatchElements with the produced frame as arg;
	/// label 0 retries MatchSegmentVariable from the cdr of its saved list, using the frame saved
	/// before Attrs was bound.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
			case 2:
				result = MatchSegmentBody(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
				break;
			case 1:
				result = MatchElements(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
				break;
			case 0:
				result = MatchSegmentVariable(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
				break;
		}
		return result;
	}
	public MatchTypeConstructor(Environment e, Globals g) : base(ParserSymbols.TypeDecl) {
		env = e;
		globals = g;
		type = ParserSymbols.RModuleDeclaration;
		e.defineVariable(ParserSymbols.RModuleDeclaration, ((Flowable)(this)));
	}
}
}
