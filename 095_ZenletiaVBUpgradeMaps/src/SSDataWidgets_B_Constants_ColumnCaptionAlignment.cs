/*
 * Builds a caption-alignment mapping by calling procedures looked up in the closure's environment
 * and combining what they return. apply requires exactly one argument, which BindFirstArgument
 * places in a fresh frame; that frame is adjoined to the captured environment so that every later
 * lookup sees it. The ExpressionPair procedure then makes three entries: a caption entry, a
 * type-reference entry and a constructor entry. These are passed as one list to the ExtendSymbol
 * procedure, and its result is returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using SExpressionSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_DpmvnoDbqujpoBmjhonfo_drarovel.SExpressionSymbols;
using SExpressionLiterals = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_DpmvnoDbqujpoBmjhonfo_drarovel.SExpressionLiterals;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SSDataWidgets_B_Constants_ColumnCaptionAlignment : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_Constants_ColumnCaptionAlignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			Flowable args1 = BindFirstArgument(args, env1, globals);
			// An empty argument list or one with two or more elements comes back as the empty
			// stream, so calls such as (f) or (f a b) fail here with a plain Exception.
			if (args1 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env1 = env.adjoin((Frame)(object) args1.getHead());
			Flowable extend = env1.lookupVariable(SExpressionSymbols.ExtendSymbol);
			Flowable captionPair = env1.lookupVariable(SExpressionSymbols.ExpressionPair);
			// The argument list is built on first use and stored in
			// SExpressionLiterals.CaptionAlignmentArgs, so later calls reuse the same list of
			// PairHeadSymbol and CaptionAlignmentSymbol.
			Flowable caption = captionPair.apply(SExpressionLiterals.CaptionAlignmentArgs != null ? SExpressionLiterals.CaptionAlignmentArgs : SExpressionLiterals.CaptionAlignmentArgs = new Compound((Sexp)SExpressionLiterals.PairHeadSymbol, new Compound((Sexp)SExpressionLiterals.CaptionAlignmentSymbol, (Compound)Compound.nil)), null, globals);
			Flowable typePair = env1.lookupVariable(SExpressionSymbols.ExpressionPair);
			Flowable typeRef = env1.lookupVariable(SExpressionSymbols.TypeRefMarker);
			// The pair procedure receives two elements: TypeRefLabel, then the TypeRefMarker
			// procedure applied to the cached one-symbol TypeRefArgs list.
			Flowable typeEntry = typePair.apply(((Sexp) SExpressionLiterals.TypeRefLabel).crossCons(typeRef.apply(SExpressionLiterals.TypeRefArgs != null ? SExpressionLiterals.TypeRefArgs : SExpressionLiterals.TypeRefArgs = new Compound((Sexp)SExpressionLiterals.TypeRefSymbol, (Compound)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			Flowable constructorPair = env1.lookupVariable(SExpressionSymbols.ExpressionPair);
			Flowable constructor = env1.lookupVariable(SExpressionSymbols.ConstructorKeyword);
			// The three entries are consed in order onto nil, giving (caption typeEntry
			// constructorEntry). The constructor entry pairs ConstructorLabel with the
			// ConstructorKeyword procedure applied to CaptionAlignmentSymbol.
			return extend.apply(caption.crossCons(typeEntry.crossCons(constructorPair.apply(((Sexp) SExpressionLiterals.ConstructorLabel).crossCons(constructor.apply(SExpressionLiterals.ConstructorArgs != null ? SExpressionLiterals.ConstructorArgs : SExpressionLiterals.ConstructorArgs = new Compound((Sexp)SExpressionLiterals.CaptionAlignmentSymbol, (Compound)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
		}


		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// For example, args (a) is not nil and its cdr is nil, so XSymbol is bound to a.
			// Anything else falls through to the empty stream.
			if ((exp == Compound.nil) == false && (exp.cdr == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(SExpressionSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
