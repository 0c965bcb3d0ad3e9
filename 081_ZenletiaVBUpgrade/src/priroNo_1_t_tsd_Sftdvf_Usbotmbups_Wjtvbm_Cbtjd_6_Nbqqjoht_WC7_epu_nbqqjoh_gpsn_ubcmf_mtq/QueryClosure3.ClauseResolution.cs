/*
 * Builds s-expressions for a rectangle call on a Graphics value followed by a solid brush
 * definition, and picks which clause applies to the current Box value. ExecuteClosure first binds
 * a freshly generated variable name into the environment, then reads that binding back when it
 * emits the brush definition, so the bind must run before that lookup. The rectangle arguments are
 * the current X and Y from a helper call, plus differences built from twips-converted X2 and Y2.
 * Each of those four arguments is wrapped in an integer cast only when GenerateCSharp is false.
 * TryResolveClauses tries two matchers on the Box head in a fixed order and carries the first
 * solution's bindings forward.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq {

#pragma warning disable 1591

	public partial class QueryClosure3 : ClosureAtom
	{

		/// <summary>
		/// Returns a Seq form with two statements: a call of Graphics.DrawRectangle with a pen and
		/// four coordinates, then a definition of the new brush variable built with the SolidBrush
		/// constructor from FillingInstrument.
		/// </summary>
		public Flowable ExecuteClosure(Environment env, Globals globals) 
		{

			Environment __frame1 = env;
			SymbolAtom __frame2 = SymbolRegistry.SolidBrushVar;
			Flowable __frame3 = env.lookupVariable(SymbolRegistry.GetNewVarName);
			// The one-element argument list is built on first use and cached in a static slot, so
			// every later call reuses the same Compound instance instead of allocating a new one.
			Compound __frame4 = (Compound)(Sexp)FormSymbols.CompoundSlot021 ?? (FormSymbols.CompoundSlot021=new Compound((Sexp)FormSymbols.SbSymbol,(Compound)Compound.nil));
			// forceAllSolutions makes the binding of SolidBrushVar happen now. The lookup of
			// SolidBrushVar near the end of this method depends on that value already being set.
			__frame1.setVariable(__frame2, __frame3.apply(__frame4, null, globals)).forceAllSolutions();
			Flowable __frame6 = env.lookupVariable(SymbolRegistry.SeqKeyword);
			Flowable __frame7 = env.lookupVariable(SymbolRegistry.FuncallKeyword);
			Flowable __frame8 = env.lookupVariable(SymbolRegistry.DotKeyword);
			// The Graphics variable is wrapped as an identifier expression to serve as the
			// receiver of the member access built below.
			Flowable __frame9 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.GraphicsVar).crossCons(Compound.nil), null, globals);
			Flowable __frame10 = env.lookupVariable(SymbolRegistry.IdKeyword);
			Compound __frame11 = (Compound)(Sexp)FormSymbols.CompoundSlot020 ?? (FormSymbols.CompoundSlot020=new Compound((Sexp)FormSymbols.DrawRectangleSymbol,(Compound)Compound.nil));
			// Combines the Graphics identifier and the DrawRectangle identifier into a dot
			// expression, which becomes the callee of the final funcall.
			Flowable __frame12 = __frame8.apply(__frame9.crossCons(__frame10.apply(__frame11, null, globals).crossCons(Compound.nil)), null, globals);
			// The pen identifier becomes the first call argument, ahead of the four coordinate
			// arguments.
			Flowable __frame13 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.PenVar).crossCons(Compound.nil), null, globals);
			Flowable __frame14;
			// Only a head that is the exact Globals.FALSE object selects the else branch. Any
			// other head, including other false-looking values, takes this branch, which emits the
			// coordinates without integer casts.
			if (!(env.lookupVariable(SymbolRegistry.GenerateCSharp).getHead()==Globals.FALSE))
			{
				Flowable __frame16 = env.lookupVariable(SymbolRegistry.Segment);
				// The current X comes from a helper method call on the control helper. That call
				// receives ArrowRes applied to X, and the Y call on the next line receives the
				// same argument.
				Flowable __frame17 = MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.ControlHelperSymbol).crossCons(((Sexp)FormSymbols.GetCurrentXName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
				Flowable __frame18 = MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.ControlHelperSymbol).crossCons(((Sexp)FormSymbols.GetCurrentYName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
				Flowable __frame20 = env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression);
				Flowable __frame21 = env.lookupVariable(SymbolRegistry.MinusOperator);
				Flowable __frame22 = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable __frame23 = env.lookupVariable(SymbolRegistry.IdKeyword);
				// The Y difference below uses the twips-to-pixels call for Y.
				Compound __frame24 = (Compound)(Sexp)FormSymbols.CompoundSlot054 ?? (FormSymbols.CompoundSlot054=new Compound((Sexp)FormSymbols.VbTwipsToPixelsX,(Compound)Compound.nil));
				// Width expression: VbTwipsToPixelsX applied to X2 forced to Integer, minus the
				// current X, then simplified. For example, if X2 converts to 300 pixels and the
				// current X is 100, the emitted difference computes 200.
				Flowable __frame25 = __frame20.apply(__frame21.apply(__frame22.apply(__frame23.apply(__frame24, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.X2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.ControlHelperSymbol).crossCons(((Sexp)FormSymbols.GetCurrentXName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				Flowable __frame27 = env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression);
				Flowable __frame28 = env.lookupVariable(SymbolRegistry.MinusOperator);
				Flowable __frame29 = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable __frame30 = env.lookupVariable(SymbolRegistry.IdKeyword);
				Compound __frame31 = (Compound)(Sexp)FormSymbols.CompoundSlot053 ?? (FormSymbols.CompoundSlot053=new Compound((Sexp)FormSymbols.VbTwipsToPixelsY,(Compound)Compound.nil));
				// Segment receives four values in order: current X, current Y, the X difference,
				// and the Y difference. The Y difference uses VbTwipsToPixelsY on Y2 minus the
				// current Y.
				__frame14 = __frame16.apply(__frame17.crossCons(__frame18.crossCons(__frame25.crossCons(__frame27.apply(__frame28.apply(__frame29.apply(__frame30.apply(__frame31, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.ControlHelperSymbol).crossCons(((Sexp)FormSymbols.GetCurrentYName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			else
			{
				Flowable __frame33 = env.lookupVariable(SymbolRegistry.Segment);
				// This branch builds the same four values as the other branch, but each one is
				// wrapped in a cast to the integer type keyword; this line casts the current X.
				Flowable __frame34 = env.lookupVariable(SymbolRegistry.CastKeyword).apply(MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.ControlHelperSymbol).crossCons(((Sexp)FormSymbols.GetCurrentXName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable __frame35 = env.lookupVariable(SymbolRegistry.CastKeyword).apply(MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.ControlHelperSymbol).crossCons(((Sexp)FormSymbols.GetCurrentYName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable __frame37 = env.lookupVariable(SymbolRegistry.CastKeyword);
				Flowable __frame38 = env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression);
				Flowable __frame39 = env.lookupVariable(SymbolRegistry.MinusOperator);
				Flowable __frame40 = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable __frame41 = env.lookupVariable(SymbolRegistry.IdKeyword);
				Compound __frame42 = (Compound)(Sexp)FormSymbols.CompoundSlot054 ?? (FormSymbols.CompoundSlot054=new Compound((Sexp)FormSymbols.VbTwipsToPixelsX,(Compound)Compound.nil));
				// Cast of the simplified X difference. It uses the same cached VbTwipsToPixelsX
				// slot as the other branch.
				Flowable __frame49 = __frame37.apply(__frame38.apply(__frame39.apply(__frame40.apply(__frame41.apply(__frame42, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.X2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.ControlHelperSymbol).crossCons(((Sexp)FormSymbols.GetCurrentXName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable __frame50 = env.lookupVariable(SymbolRegistry.CastKeyword);
				Flowable __frame51 = env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression);
				Flowable __frame52 = env.lookupVariable(SymbolRegistry.MinusOperator);
				Flowable __frame53 = env.lookupVariable(SymbolRegistry.FuncallKeyword);
				Flowable __frame54 = env.lookupVariable(SymbolRegistry.IdKeyword);
				Compound __frame55 = (Compound)(Sexp)FormSymbols.CompoundSlot053 ?? (FormSymbols.CompoundSlot053=new Compound((Sexp)FormSymbols.VbTwipsToPixelsY,(Compound)Compound.nil));
				// Builds the casted four-value segment. The fourth value, the Y difference, is
				// also cast to integer.
				__frame14 = __frame33.apply(__frame34.crossCons(__frame35.crossCons(__frame49.crossCons(__frame50.apply(__frame51.apply(__frame52.apply(__frame53.apply(__frame54.apply(__frame55, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.ControlHelperSymbol).crossCons(((Sexp)FormSymbols.GetCurrentYName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			// crossAppend splices the segment's items in as the trailing arguments after the pen,
			// rather than adding the segment as one nested argument.
			Flowable __frame43 = __frame7.apply(__frame12.crossCons(__frame13.crossCons(__frame14.crossAppend(Compound.nil))), null, globals);
			Flowable __frame45 = env.lookupVariable(SymbolRegistry.DefKeyword);
			Flowable __frame46 = env.lookupVariable(SymbolRegistry.SolidBrushVar);
			Flowable __frame47 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound __frame48 = (Compound)(Sexp)FormSymbols.CompoundSlot060 ?? (FormSymbols.CompoundSlot060=new Compound((Sexp)FormSymbols.SolidBrushType,(Compound)Compound.nil));
			// The draw call comes first and the brush definition second in the Seq. The definition
			// names the variable bound at the start of the method.
			return __frame6.apply(__frame43.crossCons(__frame45.apply(__frame46.crossCons(__frame47.apply(__frame48, null, globals).crossCons(env.lookupVariable(SymbolRegistry.FillingInstrument).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);

		}

		/// <summary>
		/// Matches the Box head against two clauses in order and uses only the first solution of
		/// the first clause that succeeds. Returns Compound.nil when neither clause matches.
		/// </summary>
		public Flowable TryResolveClauses(Environment env, Globals globals) 
		{

			// Only the head of the Box value is matched. Both matchers start from the empty
			// PairFrame, so neither sees bindings from the other.
			Sexp __frame1 = env.lookupVariable(SymbolRegistry.Box).getHead();
			Flowable solution = null;
			Frame __frame2 = PairFrame.nil;
			// An empty result is detected by reference comparison against the shared empty-stream
			// object.
			if (!(((object)(solution=m220266(__frame1,__frame2,env,globals)))==(object)KStream.theEmptyStream))
			{
				// The first clause adjoins the matched bindings to the environment and
				// additionally binds DrawMethod to the DrawRectangle symbol.
				return env.adjoin((Frame)(object)solution.getHead()).setVariable(SymbolRegistry.DrawMethod, (Flowable)FormSymbols.DrawRectangleSymbol);
			}
			else
			{
				// The second clause is tried only after the first clause produced no solution.
				if (!(((object)(solution=m220268(__frame1,__frame2,env,globals)))==(object)KStream.theEmptyStream))
				{
					// The second clause passes the environment, extended with its first match's
					// bindings, on to z1220269.
					return z1220269(env.adjoin((Frame)(object)solution.getHead()),globals);
				}
				else
				{
					// Neither clause matched, so the method returns the empty list instead of an
					// environment.
					return Compound.nil;
				}
			}

		}


	}
}
