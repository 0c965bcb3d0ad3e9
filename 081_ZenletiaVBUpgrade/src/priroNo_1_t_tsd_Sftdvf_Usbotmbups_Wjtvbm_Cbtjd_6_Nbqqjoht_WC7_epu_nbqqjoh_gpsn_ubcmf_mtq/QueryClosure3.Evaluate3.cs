/*
 * Builds the code for a rectangle outline followed by the definition of a solid brush, as a tree
 * of Flowable calls rather than by drawing anything. Evaluate3 reads each building block (seq,
 * funcall, dot, id, cast and others) from the environment. It composes a DrawRectangle member call
 * on the graphics variable, given the pen and four coordinate arguments. It then adds a def that
 * binds a freshly named SolidBrushVar to a SolidBrushType constructor over FillingInstrument. The
 * GenerateCSharp variable picks between two argument shapes, and SolidBrushVar is the only
 * environment binding written, before it is read.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;


	[System.Serializable]
	public partial class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Returns seq applied to a two-item list, the draw call and then the brush definition, and
		/// reads GraphicsVar, PenVar, X1, Y1, X2, Y2 and FillingInstrument from env alongside the
		/// registry keywords.
		/// </summary>
		public Flowable Evaluate3(Environment env, Globals globals)
		{
			// GetNewVarName is applied to a one-element compound holding SbSymbol, and
			// forceAllSolutions runs that result at once, so SolidBrushVar is bound before
			// solidBrush is looked up near the end. The compound is built once and stored in
			// FormSymbols.CompoundSlot021, and later calls reuse that instance; every CompoundSlot
			// access in this method follows the same pattern.
			env.setVariable(SymbolRegistry.SolidBrushVar, env.lookupVariable(SymbolRegistry.GetNewVarName).apply((FormSymbols.CompoundSlot021 != null ? FormSymbols.CompoundSlot021 : (FormSymbols.CompoundSlot021 = new Compound(FormSymbols.SbSymbol, Compound.nil))), null, globals)).forceAllSolutions();
			Flowable seq = env.lookupVariable(SymbolRegistry.SeqKeyword);
			Flowable funcall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
			Flowable dot = env.lookupVariable(SymbolRegistry.DotKeyword);
			// graphicsId passes the value of GraphicsVar to id as a one-item list ending in
			// Compound.nil; penId below does the same with PenVar.
			Flowable graphicsId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.GraphicsVar).crossCons(Compound.nil), null, globals);
			Flowable drawRectangleId = env.lookupVariable(SymbolRegistry.IdKeyword);
			// dot gets a two-item list, the graphics id and an id built from the cached
			// DrawRectangleSymbol compound, and its result is the member that the draw call
			// invokes.
			Flowable drawRectangleMember = dot.apply(graphicsId.crossCons(drawRectangleId.apply((FormSymbols.CompoundSlot020 != null ? FormSymbols.CompoundSlot020 : (FormSymbols.CompoundSlot020 = new Compound(FormSymbols.DrawRectangleSymbol, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable penId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.PenVar).crossCons(Compound.nil), null, globals);
			Flowable arguments;
			// Any head other than Globals.FALSE takes this branch, not only a true value, and it
			// emits the four arguments without casts. The else branch wraps each of the same four
			// in CastKeyword with IntegerKeyword. Both branches assign arguments.
			if (env.lookupVariable(SymbolRegistry.GenerateCSharp).getHead() != Globals.FALSE)
			{
				Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
				Flowable leftCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable leftId = env.lookupVariable(SymbolRegistry.IdKeyword);
				// Left is VbTwipsToPixelsX applied to X1 after ForceType with Integer; top does
				// the same with VbTwipsToPixelsY and Y1. X values go through the X converter held
				// in slot 054, and Y values through the Y converter in slot 053.
				Flowable left = leftCall.apply(leftId.apply((FormSymbols.CompoundSlot054 != null ? FormSymbols.CompoundSlot054 : (FormSymbols.CompoundSlot054 = new Compound(FormSymbols.VbTwipsToPixelsX, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.X1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable topCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable topId = env.lookupVariable(SymbolRegistry.IdKeyword);
				Flowable top = topCall.apply(topId.apply((FormSymbols.CompoundSlot053 != null ? FormSymbols.CompoundSlot053 : (FormSymbols.CompoundSlot053 = new Compound(FormSymbols.VbTwipsToPixelsY, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable widthCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable widthId = env.lookupVariable(SymbolRegistry.IdKeyword);
				// Width converts a difference, not a coordinate. X2 and X1 are each forced to
				// Integer on their own, MinusOperator takes them in the order X2, X1, and
				// SimplifyArithmeticExpression receives that expression. With X1 = 100 and X2 =
				// 400, the converter is handed 400 − 100, a span of 300.
				Flowable width = widthCall.apply(widthId.apply((FormSymbols.CompoundSlot054 != null ? FormSymbols.CompoundSlot054 : (FormSymbols.CompoundSlot054 = new Compound(FormSymbols.VbTwipsToPixelsX, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolRegistry.MinusOperator).apply(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.X2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.X1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable heightCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable heightId = env.lookupVariable(SymbolRegistry.IdKeyword);
				// Height mirrors width with Y2, Y1 and the Y converter. The crossCons chain hands
				// segment the four values in the order left, top, width, height, which is the
				// order they follow the pen in the draw call.
				arguments = segment.apply(left.crossCons(top.crossCons(width.crossCons(heightCall.apply(heightId.apply((FormSymbols.CompoundSlot053 != null ? FormSymbols.CompoundSlot053 : (FormSymbols.CompoundSlot053 = new Compound(FormSymbols.VbTwipsToPixelsY, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolRegistry.MinusOperator).apply(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			else
			{
				Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
				Flowable leftCast = env.lookupVariable(SymbolRegistry.CastKeyword);
				Flowable leftCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable leftId = env.lookupVariable(SymbolRegistry.IdKeyword);
				// This builds the same converted X1 expression as the first branch. CastKeyword
				// then gets it in a two-item list together with the result of IntegerKeyword
				// applied to an empty list.
				Flowable left = leftCast.apply(leftCall.apply(leftId.apply((FormSymbols.CompoundSlot054 != null ? FormSymbols.CompoundSlot054 : (FormSymbols.CompoundSlot054 = new Compound(FormSymbols.VbTwipsToPixelsX, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.X1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable topCast = env.lookupVariable(SymbolRegistry.CastKeyword);
				Flowable topCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable topId = env.lookupVariable(SymbolRegistry.IdKeyword);
				Flowable top = topCast.apply(topCall.apply(topId.apply((FormSymbols.CompoundSlot053 != null ? FormSymbols.CompoundSlot053 : (FormSymbols.CompoundSlot053 = new Compound(FormSymbols.VbTwipsToPixelsY, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable widthCast = env.lookupVariable(SymbolRegistry.CastKeyword);
				Flowable widthCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable widthId = env.lookupVariable(SymbolRegistry.IdKeyword);
				// The cast wraps the whole converted difference, so the subtraction and its
				// simplification happen inside the conversion, and the cast is the outermost step.
				Flowable width = widthCast.apply(widthCall.apply(widthId.apply((FormSymbols.CompoundSlot054 != null ? FormSymbols.CompoundSlot054 : (FormSymbols.CompoundSlot054 = new Compound(FormSymbols.VbTwipsToPixelsX, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolRegistry.MinusOperator).apply(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.X2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.X1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable heightCast = env.lookupVariable(SymbolRegistry.CastKeyword);
				Flowable heightCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable heightId = env.lookupVariable(SymbolRegistry.IdKeyword);
				// Height is built the same way, with the cast outermost, and the nested crossCons
				// calls again fix the order left, top, width, height.
				arguments = segment.apply(left.crossCons(top.crossCons(width.crossCons(heightCast.apply(heightCall.apply(heightId.apply((FormSymbols.CompoundSlot053 != null ? FormSymbols.CompoundSlot053 : (FormSymbols.CompoundSlot053 = new Compound(FormSymbols.VbTwipsToPixelsY, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolRegistry.MinusOperator).apply(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			// The call list is the member, then the pen, then arguments. Arguments is joined with
			// crossAppend, unlike the other two, which are added with crossCons.
			Flowable drawCall = funcall.apply(drawRectangleMember.crossCons(penId.crossCons(arguments.crossAppend(Compound.nil))), null, globals);
			Flowable def = env.lookupVariable(SymbolRegistry.DefKeyword);
			Flowable solidBrush = env.lookupVariable(SymbolRegistry.SolidBrushVar);
			Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// def gets solidBrush and a SolidBrushType constructor call whose single argument is
			// FillingInstrument. It follows drawCall in the list given to seq, so in the built
			// sequence the draw call comes before the brush definition.
			return seq.apply(drawCall.crossCons(def.apply(solidBrush.crossCons(constructor.apply((FormSymbols.CompoundSlot060 != null ? FormSymbols.CompoundSlot060 : (FormSymbols.CompoundSlot060 = new Compound(FormSymbols.SolidBrushType, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.FillingInstrument).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
