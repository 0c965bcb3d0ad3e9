/*
 * Builds, as an s-expression tree, code that draws a line or box on a control, and returns that
 * tree from RunBody2. It first binds working variables in env: fresh names for a graphics and a
 * pen variable, the draw style, a pen color and a pen construction. Small lambdas then build
 * control helper calls, twips-to-pixels conversions and integer casts. These are assembled into a
 * using block over a new graphics object whose body creates the pen, sets its dash style,
 * optionally sets up filling, issues the draw call and moves the control's current X and Y to X2
 * and Y2. The bindings must come first because every later piece reads them back through env
 * lookups.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq{
public partial class QueryClosure3: ClosureAtom {
/// <summary>
/// Each leading statement's result is discarded and only forced with forceAllSolutions, so these
/// lines matter for their effect on env. Compound slots on FormSymbols are filled on first use and
/// reused afterwards, so each one-element argument list is allocated once and shared by later
/// calls.
/// </summary>
public Flowable RunBody2(Environment env, Globals globals) {
((Sexp )env.defineVariable(SymbolRegistry.DrawMethod, (Flowable) FormSymbols.DrawLineSymbol)).forceAllSolutions();
((Sexp )env.defineVariable(SymbolRegistry.GraphicsVar, env.lookupVariable(SymbolRegistry.GetNewVarName).apply((FormSymbols.CompoundSlot061)== null ? FormSymbols.CompoundSlot061 = new Compound((Sexp)FormSymbols.GSymbol,Compound.nil) : FormSymbols.CompoundSlot061, (Flowable)null, globals))).forceAllSolutions();
((Sexp )env.defineVariable(SymbolRegistry.PenVar, env.lookupVariable(SymbolRegistry.GetNewVarName).apply((FormSymbols.CompoundSlot027)== null ? FormSymbols.CompoundSlot027 = new Compound((Sexp)FormSymbols.PSymbol,Compound.nil) : FormSymbols.CompoundSlot027, (Flowable)null, globals))).forceAllSolutions();
((Sexp )env.defineVariable(SymbolRegistry.SolidBrushVar, (Flowable) FormSymbols.EmptyString)).forceAllSolutions();
((Sexp )env.defineVariable(SymbolRegistry.DrawStyleValue, (Flowable) Compound.nil)).forceAllSolutions();
((Sexp )env.defineVariable(SymbolRegistry.FillingInstrument, (Flowable) Compound.nil)).forceAllSolutions();
( env.lookupVariable(SymbolRegistry.IsDrawStyle).getHead()== (Sexp) Globals.FALSE ? env.setVariable(SymbolRegistry.DrawStyleValue, env.lookupVariable(SymbolRegistry.DefaultValue).apply(Compound.nil, (Flowable)null, globals)) : env.setVariable(SymbolRegistry.DrawStyleValue, env.lookupVariable(SymbolRegistry.DrawStyle))).forceAllSolutions();
Flowable penType = env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply((FormSymbols.CompoundSlot026)== null ? FormSymbols.CompoundSlot026 = new Compound((Sexp)FormSymbols.PenType,Compound.nil) : FormSymbols.CompoundSlot026, (Flowable)null, globals);
// Pen color is chosen in three steps. If the complete name of DrawStyleValue, checked against the
// invisible symbol with EndsWith and then flat-mapped through internal function 16 of this
// closure, gives a non-false head, the color is transparent. Otherwise, if IsColor is bound to a
// non-false value, Color is forced to the OLE color type. In every other case the color is black.
Flowable penColor = env.lookupVariable(SymbolRegistry.EndsWith).apply(((Sexp )FormSymbols.VbInvisibleSymbol).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteName, env.lookupVariable(SymbolRegistry.SymbolTableRef)).apply(env.lookupVariable(SymbolRegistry.DrawStyleValue).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 16, new object[]{env, globals})).getHead() != (Sexp) Globals.FALSE ? env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot025)== null ? FormSymbols.CompoundSlot025 = new Compound((Sexp)FormSymbols.ColorTransparent,Compound.nil) : FormSymbols.CompoundSlot025, (Flowable)null, globals) : env.lookupVariable(SymbolRegistry.IsColor).getHead()!= (Sexp) Globals.FALSE ? env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.TypeRef).apply((FormSymbols.CompoundSlot058)== null ? FormSymbols.CompoundSlot058 = new Compound((Sexp)FormSymbols.OleColorSymbol,Compound.nil) : FormSymbols.CompoundSlot058, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.Color).crossCons(Compound.nil)), (Flowable)null, globals) : env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot059)== null ? FormSymbols.CompoundSlot059 = new Compound((Sexp)FormSymbols.ColorBlack,Compound.nil) : FormSymbols.CompoundSlot059, (Flowable)null, globals);
((Sexp )env.defineVariable(SymbolRegistry.DrawingInstrument, env.lookupVariable(SymbolRegistry.NewKeyword).apply(penType.crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(penColor.crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
( env.lookupVariable(SymbolRegistry.IsBox).getHead()== (Sexp) Globals.FALSE ? Globals.TRUE : TryResolveClauses(env, globals)).forceAllSolutions();
( env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.DrawStyleValue).crossCons(env.lookupVariable(SymbolRegistry.DefaultValue).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead()!= (Sexp) Globals.FALSE ? env.lookupVariable(SymbolRegistry.LogDifferentBehaviorEwi).apply((FormSymbols.CompoundSlot024)== null ? FormSymbols.CompoundSlot024 = new Compound((Sexp)FormSymbols.DrawStyleSymbol,Compound.nil) : FormSymbols.CompoundSlot024, (Flowable)null, globals) : env.lookupVariable(SymbolRegistry.NopKeyword).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();

// This is a lambda rather than a value, so the ArrowRes lookup on X is rebuilt at each use and
// each helper call gets its own control reference node.
Func<Flowable> controlRef = () => env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), (Flowable)null, globals);
// Builds a call through Helpers of the form (control helper, method name, control, tail...). The
// tail holds any extra arguments, for example the new coordinate for SetCurrentX.
Func<Sexp, Flowable, Flowable> controlHelperCall = (methodName, tail) => Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp )FormSymbols.ControlHelperSymbol).crossCons(methodName.crossCons(controlRef().crossCons(tail))), (Flowable)null, globals);
// Forces the named coordinate variable to Integer before wrapping it in a call to the X
// twips-to-pixels converter. The Y version below is identical except that it uses the Y converter.
Func<SymbolAtom, Flowable> twipsToPixelsX = coordinate => env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot054)== null ? FormSymbols.CompoundSlot054 = new Compound((Sexp)FormSymbols.VbTwipsToPixelsX,Compound.nil) : FormSymbols.CompoundSlot054, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(coordinate).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
Func<SymbolAtom, Flowable> twipsToPixelsY = coordinate => env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot053)== null ? FormSymbols.CompoundSlot053 = new Compound((Sexp)FormSymbols.VbTwipsToPixelsY,Compound.nil) : FormSymbols.CompoundSlot053, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(coordinate).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
// Builds endCoordinate minus the control's current position on that axis and passes it to
// SimplifyArithmeticExpression. For example, if the converted X2 evaluates to 100 at run time and
// the current X is 40, the generated argument yields 60.
Func<Flowable, Sexp, Flowable> extent = (endCoordinate, currentName) => env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolRegistry.MinusOperator).apply(endCoordinate.crossCons(controlHelperCall(currentName, (Flowable) Compound.nil).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
// Wraps a value in a cast to the integer keyword type. It is used only on the branches where
// GenerateCSharp is false.
Func<Flowable, Flowable> castToInteger = value => env.lookupVariable(SymbolRegistry.CastKeyword).apply(value.crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);

// Declares the graphics variable under its generated name, typed as the drawing graphics type and
// initialized by calling CreateGraphics on the control. It becomes the resource of the using block
// that RunBody2 returns.
Flowable createGraphics = env.lookupVariable(SymbolRegistry.DefKeyword).apply(env.lookupVariable(SymbolRegistry.GraphicsVar).crossCons(env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply((FormSymbols.CompoundSlot057)== null ? FormSymbols.CompoundSlot057 = new Compound((Sexp)FormSymbols.DrawingGraphicsType,Compound.nil) : FormSymbols.CompoundSlot057, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(controlRef().crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot056)== null ? FormSymbols.CompoundSlot056 = new Compound((Sexp)FormSymbols.CreateGraphicsSymbol,Compound.nil) : FormSymbols.CompoundSlot056, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals);
// Declares the pen variable with the pen type, initialized from the DrawingInstrument expression
// bound above.
Flowable createPen = env.lookupVariable(SymbolRegistry.DefKeyword).apply(env.lookupVariable(SymbolRegistry.PenVar).crossCons(env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply((FormSymbols.CompoundSlot026)== null ? FormSymbols.CompoundSlot026 = new Compound((Sexp)FormSymbols.PenType,Compound.nil) : FormSymbols.CompoundSlot026, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.DrawingInstrument).crossCons(Compound.nil))), (Flowable)null, globals);
// Assigns the pen's DashStyle from DrawStyleValue, forced to the draw style constants type.
Flowable assignDashStyle = env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.PenVar).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot023)== null ? FormSymbols.CompoundSlot023 = new Compound((Sexp)FormSymbols.DashStyleSymbol,Compound.nil) : FormSymbols.CompoundSlot023, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.TypeRef).apply((FormSymbols.CompoundSlot022)== null ? FormSymbols.CompoundSlot022 = new Compound((Sexp)FormSymbols.DrawStyleConstants,Compound.nil) : FormSymbols.CompoundSlot022, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.DrawStyleValue).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
// Fill setup comes from ExecuteClosure only when Box equals the BF identifier. In every other
// case, including a Box that is unset or differs, it is a nop. This piece is built before
// drawTarget and drawInstrument read their bindings.
Flowable fillSetup = env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.Box).crossCons(env.lookupVariable(SymbolRegistry.IdRef).apply((FormSymbols.CompoundSlot019)== null ? FormSymbols.CompoundSlot019 = new Compound((Sexp)FormSymbols.BfSymbol,Compound.nil) : FormSymbols.CompoundSlot019, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead() == (Sexp) Globals.FALSE ? env.lookupVariable(SymbolRegistry.NopKeyword).apply(Compound.nil, (Flowable)null, globals) : ExecuteClosure(env, globals);
// Reads DrawMethod at this point, after the earlier steps have run. The draw call is therefore
// made on the graphics variable with whatever method name is bound then.
Flowable drawTarget = env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.GraphicsVar).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.DrawMethod).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
// Draws with the pen unless Box equals BF, in which case it uses the SolidBrushVar binding.
Flowable drawInstrument = env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.Box).crossCons(env.lookupVariable(SymbolRegistry.IdRef).apply((FormSymbols.CompoundSlot019)== null ? FormSymbols.CompoundSlot019 = new Compound((Sexp)FormSymbols.BfSymbol,Compound.nil) : FormSymbols.CompoundSlot019, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead() == (Sexp) Globals.FALSE ? env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.PenVar).crossCons(Compound.nil), (Flowable)null, globals) : env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.SolidBrushVar).crossCons(Compound.nil), (Flowable)null, globals);
// The start point is the control's current X and Y. These are cast to integer only when
// GenerateCSharp is false and passed uncast otherwise.
Flowable startPoint = env.lookupVariable(SymbolRegistry.GenerateCSharp).getHead() == (Sexp) Globals.FALSE ? env.lookupVariable(SymbolRegistry.Segment).apply(castToInteger(controlHelperCall((Sexp) FormSymbols.GetCurrentXName, (Flowable) Compound.nil)).crossCons(castToInteger(controlHelperCall((Sexp) FormSymbols.GetCurrentYName, (Flowable) Compound.nil)).crossCons(Compound.nil)), (Flowable)null, globals) : env.lookupVariable(SymbolRegistry.Segment).apply(controlHelperCall((Sexp) FormSymbols.GetCurrentXName, (Flowable) Compound.nil).crossCons(controlHelperCall((Sexp) FormSymbols.GetCurrentYName, (Flowable) Compound.nil).crossCons(Compound.nil)), (Flowable)null, globals);
// Box mode requires IsBox to be non-false and Box to differ from DefaultValue. If either fails,
// drawsBox is FALSE and the end point is treated as a plain coordinate pair.
Flowable drawsBox = env.lookupVariable(SymbolRegistry.IsBox).getHead() != (Sexp) Globals.FALSE ? (env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.Box).crossCons(env.lookupVariable(SymbolRegistry.DefaultValue).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead() != (Sexp) Globals.FALSE ? Globals.FALSE : Globals.TRUE) : Globals.FALSE;
Flowable endPoint;
if (drawsBox.getHead() != (Sexp) Globals.FALSE) {
if (env.lookupVariable(SymbolRegistry.GenerateCSharp).getHead() != (Sexp) Globals.FALSE) {
// For a box the second pair is an extent: converted X2 minus current X, and converted Y2 minus
// current Y. This branch generates C#, so no casts are added.
endPoint = env.lookupVariable(SymbolRegistry.Segment).apply(extent(twipsToPixelsX(SymbolRegistry.X2), (Sexp) FormSymbols.GetCurrentXName).crossCons(extent(twipsToPixelsY(SymbolRegistry.Y2), (Sexp) FormSymbols.GetCurrentYName).crossCons(Compound.nil)), (Flowable)null, globals);
} else {
// This is the same extent as above, but each component is also cast to integer because C# output
// is not being generated.
endPoint = env.lookupVariable(SymbolRegistry.Segment).apply(castToInteger(extent(twipsToPixelsX(SymbolRegistry.X2), (Sexp) FormSymbols.GetCurrentXName)).crossCons(castToInteger(extent(twipsToPixelsY(SymbolRegistry.Y2), (Sexp) FormSymbols.GetCurrentYName)).crossCons(Compound.nil)), (Flowable)null, globals);
}
} else if (env.lookupVariable(SymbolRegistry.GenerateCSharp).getHead() != (Sexp) Globals.FALSE) {
// For a line the second pair is just X2 and Y2 converted to pixels, uncast under C# generation.
endPoint = env.lookupVariable(SymbolRegistry.Segment).apply(twipsToPixelsX(SymbolRegistry.X2).crossCons(twipsToPixelsY(SymbolRegistry.Y2).crossCons(Compound.nil)), (Flowable)null, globals);
} else {
// This is the non-C# line end point, with both converted coordinates cast to integer.
endPoint = env.lookupVariable(SymbolRegistry.Segment).apply(castToInteger(twipsToPixelsX(SymbolRegistry.X2)).crossCons(castToInteger(twipsToPixelsY(SymbolRegistry.Y2)).crossCons(Compound.nil)), (Flowable)null, globals);
}
// Start and end segments are spliced with crossAppend rather than nested, so the draw call
// receives the instrument followed by four coordinate arguments. After drawing, the body sets the
// current X and Y to the converted X2 and Y2. A following draw therefore starts where this one
// ended, and that is why the extents subtract the current position.
return env.lookupVariable(SymbolRegistry.UsingKeyword).apply(createGraphics.crossCons(env.lookupVariable(SymbolRegistry.SeqKeyword).apply(createPen.crossCons(assignDashStyle.crossCons(fillSetup.crossCons(env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(drawTarget.crossCons(drawInstrument.crossCons(startPoint.crossAppend(endPoint.crossAppend(Compound.nil)))), (Flowable)null, globals).crossCons(controlHelperCall((Sexp) FormSymbols.SetCurrentXName, twipsToPixelsX(SymbolRegistry.X2).crossCons(Compound.nil)).crossCons(controlHelperCall((Sexp) FormSymbols.SetCurrentYName, twipsToPixelsY(SymbolRegistry.Y2).crossCons(Compound.nil)).crossCons(Compound.nil)))))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
}
}
}
