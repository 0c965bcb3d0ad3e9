/*
 * Builds, as nested s-expressions, a drawing statement for the current shape. It does this by
 * writing named values into the environment and then assembling a using-block whose body defines a
 * pen, sets its style, optionally fills, calls a draw method and updates two helper properties.
 * The environment is the state every step shares: DrawStyleValue, DrawingInstrument and the other
 * names are defined first, and each later builder reads them back through lookupVariable. Those
 * definitions must therefore stay ahead of the expressions that use them. The assembled Flowable
 * is returned to the caller, with z1233321 and z1233327 run or included depending on the box
 * flags.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Starts by defining DrawMethod, GraphicsVar, PenVar, SolidBrushVar, DrawStyleValue and
		/// FillingInstrument in env, forcing each definition. GraphicsVar and PenVar get their
		/// names from GetNewVarName, each applied to a one-element list built lazily from a cached
		/// item. DrawStyleValue starts as nil and is overwritten just below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1233317(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.DrawMethod, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedLists.z1233229))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.GraphicsVar, env.lookupVariable(LispSymbols.GetNewVarName).apply((CachedLists.z1233233 == null)? CachedLists.z1233233 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m233232), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.z1233233, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.PenVar, env.lookupVariable(LispSymbols.GetNewVarName).apply((CachedLists.m233236 == null)? CachedLists.m233236 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233235), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.m233236, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.SolidBrushVar, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedLists.z1232411))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.DrawStyleValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.FillingInstrument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			// DrawStyleValue takes DrawStyle only when IsDrawStyle is non-FALSE; otherwise it gets
			// DefaultValueAmp called with no arguments. Both the instrument choice and the pen
			// style assignment read this value, so this must run before them.
			if (env.lookupVariable(LispSymbols.IsDrawStyle).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				env.setVariable(LispSymbols.DrawStyleValue, env.lookupVariable(LispSymbols.DefaultValueAmp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)).forceAllSolutions();
			}
			else
			{
				env.setVariable(LispSymbols.DrawStyleValue, env.lookupVariable(LispSymbols.DrawStyle)).forceAllSolutions();
			}
			// emptyList and noArguments are the same nil object, typed as a Flowable and as a
			// Compound. Every crossCons chain ends in emptyList, while noArguments is the tail of
			// the cached one-element lists and the empty argument list.
			Flowable emptyList = (Flowable) Compound.nil;
			Compound noArguments = (Compound) Compound.nil;
			// The cached compound z1233245 is created on first use and reused afterwards;
			// penDefinition reads the same cache, so both constructor expressions start from one
			// shared list.
			Flowable instrumentConstructor = env.lookupVariable(LispSymbols.ConstructorKeyword).apply((CachedLists.z1233245 == null) ? CachedLists.z1233245 = new Compound((Sexp) CachedLists.m233244, noArguments) : CachedLists.z1233245, (Flowable) null, globals);
			// Chosen in priority order: first the EndsWith test on the complete name of
			// DrawStyleValue, looked up through SymbolTable and passed through internal function
			// 15 of this closure, then IsColor, then a fixed fallback. A style that passes the
			// EndsWith test wins even when IsColor is set. The chosen value is then wrapped by
			// ParamKeyword and given with instrumentConstructor to NewKeyword to define
			// DrawingInstrument.
			Flowable instrumentArgument;
			if (env.lookupVariable(LispSymbols.EndsWith).apply(((Sexp) CachedLists.z1233255).crossCons(MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTable)).apply(env.lookupVariable(LispSymbols.DrawStyleValue).crossCons(emptyList), (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{ env, globals })).getHead() != Globals.FALSE)
			{
				instrumentArgument = env.lookupVariable(LispSymbols.IdKeyword).apply((CachedLists.m233250 == null) ? CachedLists.m233250 = new Compound((Sexp) CachedLists.z1233249, noArguments) : CachedLists.m233250, (Flowable) null, globals);
			}
			else if (env.lookupVariable(LispSymbols.IsColor).getHead() != Globals.FALSE)
			{
				// With IsColor set, Color is wrapped by ForceType with a type from TypeAmp, so the
				// argument carries an explicit type instead of a plain identifier.
				instrumentArgument = env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAmp).apply((CachedLists.m233248 == null) ? CachedLists.m233248 = new Compound((Sexp) CachedLists.z1233247, noArguments) : CachedLists.m233248, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Color).crossCons(emptyList)), (Flowable) null, globals);
			}
			else
			{
				instrumentArgument = env.lookupVariable(LispSymbols.IdKeyword).apply((CachedLists.z1232639 == null) ? CachedLists.z1232639 = new Compound((Sexp) CachedLists.m232638, noArguments) : CachedLists.z1232639, (Flowable) null, globals);
			}
			((Sexp) env.defineVariable(LispSymbols.DrawingInstrument, env.lookupVariable(LispSymbols.NewKeyword).apply(instrumentConstructor.crossCons(env.lookupVariable(LispSymbols.ParamKeyword).apply(instrumentArgument.crossCons(emptyList), (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals))).forceAllSolutions();
			(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(LispSymbols.IsBox)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.z1233321(env, globals)).forceAllSolutions();
			(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(LispSymbols.IsEqual)).apply(env.lookupVariable(LispSymbols.DrawStyleValue).crossCons(env.lookupVariable(LispSymbols.DefaultValueAmp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(LispSymbols.LogDifferentBehaviorEwi).apply((CachedLists.m232810 == null)? CachedLists.m232810 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1232809), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.m232810, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals) : env.lookupVariable(LispSymbols.NopKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)).forceAllSolutions();

			// By this point z1233321 has been run only if IsBox is non-FALSE, and
			// LogDifferentBehaviorEwi has been applied if DrawStyleValue equals the
			// DefaultValueAmp result; both were forced immediately. graphicsDefinition binds
			// GraphicsVar to a constructor applied to a funcall on a member of ResArrow(X), and
			// becomes the resource part of the returned using expression.
			Flowable graphicsDefinition = env.lookupVariable(LispSymbols.DefKeyword).apply(env.lookupVariable(LispSymbols.GraphicsVar).crossCons(env.lookupVariable(LispSymbols.ConstructorKeyword).apply((CachedLists.m233274 == null) ? CachedLists.m233274 = new Compound((Sexp) CachedLists.z1233273, noArguments) : CachedLists.m233274, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(emptyList), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply((CachedLists.m233276 == null) ? CachedLists.m233276 = new Compound((Sexp) CachedLists.z1233275, noArguments) : CachedLists.m233276, (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals).crossCons(emptyList), (Flowable) null, globals).crossCons(emptyList))), (Flowable) null, globals);
			// Binds PenVar to the same constructor as instrumentConstructor, with
			// DrawingInstrument as the argument; that variable is defined above, so the definition
			// must stay before this line.
			Flowable penDefinition = env.lookupVariable(LispSymbols.DefKeyword).apply(env.lookupVariable(LispSymbols.PenVar).crossCons(env.lookupVariable(LispSymbols.ConstructorKeyword).apply((CachedLists.z1233245 == null) ? CachedLists.z1233245 = new Compound((Sexp) CachedLists.m233244, noArguments) : CachedLists.z1233245, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.DrawingInstrument).crossCons(emptyList))), (Flowable) null, globals);
			// Assigns a member of PenVar the value of DrawStyleValue forced to a type from
			// TypeAmp; when DrawStyleValue came from DefaultValueAmp, that default is what gets
			// assigned.
			Flowable penStyleAssignment = env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PenVar).crossCons(emptyList), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply((CachedLists.z1233279 == null) ? CachedLists.z1233279 = new Compound((Sexp) CachedLists.m233278, noArguments) : CachedLists.z1233279, (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAmp).apply((CachedLists.z1233281 == null) ? CachedLists.z1233281 = new Compound((Sexp) CachedLists.m233280, noArguments) : CachedLists.z1233281, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.DrawStyleValue).crossCons(emptyList)), (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals);
			// A lambda, not a stored flag: each call re-runs the IsEqual test of Box against IdAmp
			// applied to a cached list. It is called twice, once for the filling statement and
			// once for the instrument.
			Func<bool> isFilledBox = () => env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.Box).crossCons(env.lookupVariable(LispSymbols.IdAmp).apply((CachedLists.z1233291 == null) ? CachedLists.z1233291 = new Compound((Sexp) CachedLists.z1233263, noArguments) : CachedLists.z1233291, (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals).getHead() != Globals.FALSE;
			// A filled box adds the statement from z1233327; otherwise a Nop keeps the sequence
			// length fixed, so the draw call always sits fourth in the SeqKeyword body.
			Flowable fillingStatement = isFilledBox() ? this.z1233327(env, globals) : env.lookupVariable(LispSymbols.NopKeyword).apply(noArguments, (Flowable) null, globals);
			// A member access on GraphicsVar, named by the DrawMethod binding set at the start.
			Flowable drawMethodCall = env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.GraphicsVar).crossCons(emptyList), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.DrawMethod).crossCons(emptyList), (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals);
			// The draw call uses SolidBrushVar for a filled box and PenVar otherwise; the pen is
			// still defined and styled in both cases.
			Flowable instrument = isFilledBox() ? env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.SolidBrushVar).crossCons(emptyList), (Flowable) null, globals) : env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PenVar).crossCons(emptyList), (Flowable) null, globals);

			// Builds a ScMethodCall on Helpers with a fixed first item, the given property and
			// ResArrow(X); start coordinates and the rectangle subtraction use it with the cached
			// keys z1232761 and m232778.
			Func<Sexp, Flowable> helperProperty = property => MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers)).apply(((Sexp) CachedLists.z1232501).crossCons(property.crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(emptyList), (Flowable) null, globals).crossCons(emptyList))), (Flowable) null, globals);
			// Wraps a value in CastKeyword with IntegerKeyword; it is applied only when
			// GenerateCSharp is FALSE.
			Func<Flowable, Flowable> castToInteger = value => env.lookupVariable(LispSymbols.CastKeyword).apply(value.crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(noArguments, (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals);
			// Calls the given conversion on the end variable forced to the IntegerAmp type, as in
			// horizontalConversion with X2 or verticalConversion with Y2.
			Func<Compound, Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom, Flowable> convertedEnd = (conversion, end) => env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(conversion, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(end).crossCons(emptyList)), (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals);
			// Builds minuend minus subtrahend and passes it through SimplifyArithmeticExpression.
			Func<Flowable, Flowable, Flowable> simplifiedDifference = (minuend, subtrahend) => env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(minuend.crossCons(subtrahend.crossCons(emptyList)), (Flowable) null, globals).crossCons(emptyList), (Flowable) null, globals);

			Flowable startCoordinates;
			// When GenerateCSharp is non-FALSE the start pair is used as is; otherwise each
			// coordinate gets castToInteger. The same split repeats for each end-coordinate form
			// below.
			if (env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != Globals.FALSE)
			{
				startCoordinates = env.lookupVariable(LispSymbols.Segment).apply(helperProperty((Sexp) CachedLists.z1232761).crossCons(helperProperty((Sexp) CachedLists.m232778).crossCons(emptyList)), (Flowable) null, globals);
			}
			else
			{
				startCoordinates = env.lookupVariable(LispSymbols.Segment).apply(castToInteger(helperProperty((Sexp) CachedLists.z1232761)).crossCons(castToInteger(helperProperty((Sexp) CachedLists.m232778)).crossCons(emptyList)), (Flowable) null, globals);
			}

			// True only when IsBox is non-FALSE and Box differs from the DefaultValueAmp result;
			// then the second pair given to the draw method is end minus start rather than the end
			// itself.
			bool drawsRectangle = env.lookupVariable(LispSymbols.IsBox).getHead() != Globals.FALSE && env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.Box).crossCons(env.lookupVariable(LispSymbols.DefaultValueAmp).apply(noArguments, (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals).getHead() == Globals.FALSE;
			// Both conversion lists are built once through the cache and reused for the end
			// coordinates and the helper updates.
			Compound horizontalConversion = (CachedLists.z1232633 == null) ? CachedLists.z1232633 = new Compound((Sexp) CachedLists.m232632, noArguments) : CachedLists.z1232633;
			Compound verticalConversion = (CachedLists.z1232637 == null) ? CachedLists.z1232637 = new Compound((Sexp) CachedLists.m232636, noArguments) : CachedLists.z1232637;
			Flowable endCoordinates;
			if (drawsRectangle)
			{
				if (env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != Globals.FALSE)
				{
					// The horizontal part is the simplified difference of converted X2 and helper
					// property z1232761. For example, an end of 10 with a start of 4 yields an
					// expression for 6; the vertical part pairs Y2 with m232778 the same way.
					endCoordinates = env.lookupVariable(LispSymbols.Segment).apply(simplifiedDifference(convertedEnd(horizontalConversion, LispSymbols.X2), helperProperty((Sexp) CachedLists.z1232761)).crossCons(simplifiedDifference(convertedEnd(verticalConversion, LispSymbols.Y2), helperProperty((Sexp) CachedLists.m232778)).crossCons(emptyList)), (Flowable) null, globals);
				}
				else
				{
					endCoordinates = env.lookupVariable(LispSymbols.Segment).apply(castToInteger(simplifiedDifference(convertedEnd(horizontalConversion, LispSymbols.X2), helperProperty((Sexp) CachedLists.z1232761))).crossCons(castToInteger(simplifiedDifference(convertedEnd(verticalConversion, LispSymbols.Y2), helperProperty((Sexp) CachedLists.m232778))).crossCons(emptyList)), (Flowable) null, globals);
				}
			}
			else
			{
				if (env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != Globals.FALSE)
				{
					// Outside the rectangle case, converted X2 and Y2 are passed directly as the
					// second pair.
					endCoordinates = env.lookupVariable(LispSymbols.Segment).apply(convertedEnd(horizontalConversion, LispSymbols.X2).crossCons(convertedEnd(verticalConversion, LispSymbols.Y2).crossCons(emptyList)), (Flowable) null, globals);
				}
				else
				{
					endCoordinates = env.lookupVariable(LispSymbols.Segment).apply(castToInteger(convertedEnd(horizontalConversion, LispSymbols.X2)).crossCons(castToInteger(convertedEnd(verticalConversion, LispSymbols.Y2)).crossCons(emptyList)), (Flowable) null, globals);
				}
			}
			// Passes the instrument first, followed by the items of the start and end segments
			// appended in that order with crossAppend.
			Flowable drawCall = env.lookupVariable(LispSymbols.FuncallKeyword).apply(drawMethodCall.crossCons(instrument.crossCons(startCoordinates.crossAppend(endCoordinates.crossAppend(emptyList)))), (Flowable) null, globals);

			// Both updates use the same ScMethodCall form as helperProperty, but with their own
			// keys and a fourth argument: converted X2 for the horizontal one and converted Y2 for
			// the vertical one.
			Flowable horizontalEndUpdate = MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers)).apply(((Sexp) CachedLists.z1232501).crossCons(((Sexp) CachedLists.z1232767).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(emptyList), (Flowable) null, globals).crossCons(convertedEnd(horizontalConversion, LispSymbols.X2).crossCons(emptyList)))), (Flowable) null, globals);
			Flowable verticalEndUpdate = MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers)).apply(((Sexp) CachedLists.z1232501).crossCons(((Sexp) CachedLists.m232784).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(emptyList), (Flowable) null, globals).crossCons(convertedEnd(verticalConversion, LispSymbols.Y2).crossCons(emptyList)))), (Flowable) null, globals);

			// The result is a using expression whose resource is graphicsDefinition and whose body
			// is a SeqKeyword of pen definition, style assignment, filling statement, draw call
			// and the two updates, in that order. The pen must be defined before its member is
			// assigned, and the draw call precedes the updates.
			return env.lookupVariable(LispSymbols.UsingKeyword).apply(graphicsDefinition.crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(penDefinition.crossCons(penStyleAssignment.crossCons(fillingStatement.crossCons(drawCall.crossCons(horizontalEndUpdate.crossCons(verticalEndUpdate.crossCons(emptyList)))))), (Flowable) null, globals).crossCons(emptyList)), (Flowable) null, globals);
		}
	}
}
