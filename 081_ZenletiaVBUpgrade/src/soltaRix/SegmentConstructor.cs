/*
 * Matches a list whose head binds Form and whose last element binds FieldName, with everything in
 * between bound to RecordRef as a segment. match strips the head, then MatchSegment walks the tail
 * and grows the segment until one element is left. A match is returned interleaved with a
 * GenericPromise, which call later resumes to look for further splits.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.soltaRix
{
	[Serializable()]
	public class SegmentConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ExpressionType, new CrossProductClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new CrossProductClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame nframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				nframe = nframe.addBinding(new Binding(SymbolCatalog.Form, exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp, exp, nframe, env, globals);
		}
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// frozen is the frame before RecordRef is bound, so a resumed search binds RecordRef
			// afresh instead of on top of this binding.
			Frame frozen = cframe;
			Flowable chunk = null;
			SegmentAtom iterseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RecordRef, iterseg));
			// Example with tail (a b c): the segment starts empty and (a b c) fails. The segment
			// then covers a and (b c) fails. Then it covers a b, and (c) succeeds and binds
			// FieldName=c.
			while (exp != Compound.nil)
			{
				if ((chunk = BindSingleElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable x = chunk;
					SegmentConstructor t = this;
					int y = 0;
					object[] state = new object[] { exp, iseg, frozen, env, globals };
					return x.interleave(new GenericPromise(t, y, state));
				}
				else
				{
					exp = (Compound) exp.cdr;
					iterseg.setEnd(exp);
				}
			}
			// This is reached only when exp is nil, which BindSingleElement rejects, so no match
			// is found.
			return BindSingleElement(exp, cframe, env, globals);
		}
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil) == false)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FieldName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returned = null;
			switch (label)
			{
				case 0:
				{
					// Resumes one element past the matched position, with the original segment
					// start and frame. After a match on the last element this is nil, so the
					// stream ends.
					returned = MatchSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				}
				break;
			}
			return returned;
		}
		public SegmentConstructor(Environment e, Globals g) : base(SymbolCatalog.FormGetField)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RObjectExpression;
			e.defineVariable(SymbolCatalog.RObjectExpression, this);
		}
	}
}
