/*
 * Evaluate2 builds a nested form, using lookup-and-apply calls on the environment, that defines a
 * graphics variable and then, in a sequence, defines an instrument, assigns its style, runs an
 * optional box step and calls the draw member. Before building anything it defines and sets
 * working variables in env: two fresh names, the draw style, the draw method and the drawing
 * instrument. It forces each of those steps, because the later lookups read them back. The
 * IsDrawStyle, IsColor, IsBox, Box and GenerateCSharp variables in env choose between the
 * branches. Constant compounds are built once and cached in static CachedLists fields.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
public partial class
	StreamClosure
	: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
		/// <summary>
		/// Returns the form without running it. It also changes env, since it leaves DrawMethod,
		/// GraphicsVar, PenVar, SolidBrushVar, DrawStyleValue, FillingInstrument and
		/// DrawingInstrument defined there. Along the way it calls Evaluate, m233258 and a delayed
		/// function with index 10, all on this closure.
		/// </summary>
		public Flowable Evaluate2(Environment env, Globals globals)
		{
			// The shared empty list ends every argument list built with crossCons, so a chain such
			// as a.crossCons(b.crossCons(nil)) yields the two-element list (a b).
			Flowable nil = (Flowable) Compound.nil;
			// The same empty list, typed as Compound, is the argument list for zero-argument
			// applications such as DefaultValueAmp, IntegerAmp and NopKeyword. It is also the tail
			// of each cached one-element compound.
			Compound noArguments = (Compound) Compound.nil;

			((Sexp) env.defineVariable(LispSymbols.DrawMethod, (Flowable) CachedLists.z1233229)).forceAllSolutions();
			((Sexp) env.defineVariable(LispSymbols.GraphicsVar, env.lookupVariable(LispSymbols.GetNewVarName).apply(CachedLists.z1233233 ?? (CachedLists.z1233233 = new Compound((Sexp) CachedLists.m233232, noArguments)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(LispSymbols.PenVar, env.lookupVariable(LispSymbols.GetNewVarName).apply(CachedLists.m233236 ?? (CachedLists.m233236 = new Compound((Sexp) CachedLists.z1233235, noArguments)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(LispSymbols.SolidBrushVar, (Flowable) CachedLists.z1232411)).forceAllSolutions();
			((Sexp) env.defineVariable(LispSymbols.DrawStyleValue, nil)).forceAllSolutions();
			((Sexp) env.defineVariable(LispSymbols.FillingInstrument, nil)).forceAllSolutions();
			((object) env.lookupVariable(LispSymbols.IsDrawStyle).getHead() == (object) Globals.FALSE ? env.setVariable(LispSymbols.DrawStyleValue, env.lookupVariable(LispSymbols.DefaultValueAmp).apply(noArguments, (Flowable) null, globals)) : env.setVariable(LispSymbols.DrawStyleValue, env.lookupVariable(LispSymbols.DrawStyle))).forceAllSolutions();

			// The definitions and settings above must run first. styleMatches reads
			// DrawStyleValue, and the instrument chosen here is stored as DrawingInstrument, which
			// penDefinition reads later.
			Flowable newKeyword = env.lookupVariable(LispSymbols.NewKeyword);
			// Each cached compound is created on first use through ??= style assignment and then
			// reused on later calls. z1233245 is shared with penDefinition, so the instrument
			// constructor here and the one in the pen definition are built from the same compound.
			Flowable instrumentConstructor = env.lookupVariable(LispSymbols.ConstructorKeyword).apply(CachedLists.z1233245 ?? (CachedLists.z1233245 = new Compound((Sexp) CachedLists.m233244, noArguments)), (Flowable) null, globals);
			Flowable paramKeyword = env.lookupVariable(LispSymbols.ParamKeyword);
			// Takes the complete name of the current DrawStyleValue, resolved through the
			// SymbolTable value, and applies EndsWith to the cached z1233255 and that name. The
			// result feeds the first branch test below.
			Flowable styleMatches = env.lookupVariable(LispSymbols.EndsWith).apply(((Sexp) CachedLists.z1233255).crossCons(MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTable)).apply(env.lookupVariable(LispSymbols.DrawStyleValue).crossCons(nil), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);
			// Each of the three branches below assigns this variable, so it is always set before
			// DrawingInstrument is defined from it.
			Flowable instrumentArgument;
			// The branches are tried in order. If styleMatches, passed through delayed function 10
			// of this closure with env and globals, does not give FALSE, the argument is the id of
			// one cached name. Otherwise, if IsColor is not FALSE, it is the Color value forced to
			// the cached type. In every other case it is the id of a second cached name. The
			// result is wrapped in ParamKeyword and passed with instrumentConstructor to
			// NewKeyword.
			if ((object) styleMatches.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 10, new object[] { env, globals })).getHead() != (object) Globals.FALSE)
				instrumentArgument = env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.m233250 ?? (CachedLists.m233250 = new Compound((Sexp) CachedLists.z1233249, noArguments)), (Flowable) null, globals);
			else if ((object) env.lookupVariable(LispSymbols.IsColor).getHead() != (object) Globals.FALSE)
				instrumentArgument = env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAmp).apply(CachedLists.m233248 ?? (CachedLists.m233248 = new Compound((Sexp) CachedLists.z1233247, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Color).crossCons(nil)), (Flowable) null, globals);
			else
				instrumentArgument = env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232639 ?? (CachedLists.z1232639 = new Compound((Sexp) CachedLists.m232638, noArguments)), (Flowable) null, globals);
			((Sexp) env.defineVariable(LispSymbols.DrawingInstrument, newKeyword.apply(instrumentConstructor.crossCons(paramKeyword.apply(instrumentArgument.crossCons(nil), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals))).forceAllSolutions();

			((object) env.lookupVariable(LispSymbols.IsBox).getHead() == (object) Globals.FALSE ? Globals.TRUE : m233258(env, globals)).forceAllSolutions();
			((object) env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.DrawStyleValue).crossCons(env.lookupVariable(LispSymbols.DefaultValueAmp).apply(noArguments, (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).getHead() != (object) Globals.FALSE ? env.lookupVariable(LispSymbols.LogDifferentBehaviorEwi).apply(CachedLists.m232810 ?? (CachedLists.m232810 = new Compound((Sexp) CachedLists.z1232809, noArguments)), (Flowable) null, globals) : env.lookupVariable(LispSymbols.NopKeyword).apply(noArguments, (Flowable) null, globals)).forceAllSolutions();

			// The two forced statements above run first. When IsBox is not FALSE, m233258 runs,
			// and otherwise the step is just TRUE. When DrawStyleValue equals the default value,
			// LogDifferentBehaviorEwi is applied to a cached message compound, and otherwise
			// NopKeyword is applied. Every part built from here on is only a form and is combined
			// at the return.
			Flowable usingKeyword = env.lookupVariable(LispSymbols.UsingKeyword);
			// Defines the fresh GraphicsVar name, using a cached constructor compound. Its value
			// is a funcall of a dot access: ResArrow applied to X, followed by the id of a cached
			// member name. This definition is the first element of the using form.
			Flowable graphicsDefinition = env.lookupVariable(LispSymbols.DefKeyword).apply(env.lookupVariable(LispSymbols.GraphicsVar).crossCons(env.lookupVariable(LispSymbols.ConstructorKeyword).apply(CachedLists.m233274 ?? (CachedLists.m233274 = new Compound((Sexp) CachedLists.z1233273, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(nil), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.m233276 ?? (CachedLists.m233276 = new Compound((Sexp) CachedLists.z1233275, noArguments)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil), (Flowable) null, globals).crossCons(nil))), (Flowable) null, globals);
			// The sequence form groups penDefinition, styleAssignment, boxStatement and the draw
			// call, in that order, inside the using form.
			Flowable seqKeyword = env.lookupVariable(LispSymbols.SeqKeyword);
			// Defines the fresh PenVar name with the same cached constructor compound used for
			// instrumentConstructor. Its value is the DrawingInstrument form defined earlier, not
			// a freshly built one.
			Flowable penDefinition = env.lookupVariable(LispSymbols.DefKeyword).apply(env.lookupVariable(LispSymbols.PenVar).crossCons(env.lookupVariable(LispSymbols.ConstructorKeyword).apply(CachedLists.z1233245 ?? (CachedLists.z1233245 = new Compound((Sexp) CachedLists.m233244, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.DrawingInstrument).crossCons(nil))), (Flowable) null, globals);
			// Assigns to a cached member of PenVar the current DrawStyleValue, forced to a cached
			// type. DrawStyleValue is either the default value or DrawStyle, depending on
			// IsDrawStyle.
			Flowable styleAssignment = env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PenVar).crossCons(nil), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1233279 ?? (CachedLists.z1233279 = new Compound((Sexp) CachedLists.m233278, noArguments)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAmp).apply(CachedLists.z1233281 ?? (CachedLists.z1233281 = new Compound((Sexp) CachedLists.m233280, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.DrawStyleValue).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);
			// The box step is a full Evaluate call only when Box equals the IdAmp of cached
			// z1233263. Otherwise it is a no-op form, so the sequence always has four elements.
			Flowable boxStatement = (object) env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.Box).crossCons(env.lookupVariable(LispSymbols.IdAmp).apply(CachedLists.z1233291 ?? (CachedLists.z1233291 = new Compound((Sexp) CachedLists.z1233263, noArguments)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).getHead() == (object) Globals.FALSE ? env.lookupVariable(LispSymbols.NopKeyword).apply(noArguments, (Flowable) null, globals) : Evaluate(env, globals);
			// Applied at the return to drawMember, the instrument and the spliced coordinates,
			// which forms the draw call.
			Flowable funcallKeyword = env.lookupVariable(LispSymbols.FuncallKeyword);
			// A dot access from the GraphicsVar name to the DrawMethod value, which was defined
			// from the cached z1233229 compound.
			Flowable drawMember = env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.GraphicsVar).crossCons(nil), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.DrawMethod).crossCons(nil), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);
			// Uses the same Box test as boxStatement, evaluated again. When Box matches, the draw
			// call receives SolidBrushVar; otherwise it receives PenVar. So the box step and the
			// brush choice always go together.
			Flowable instrument = (object) env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.Box).crossCons(env.lookupVariable(LispSymbols.IdAmp).apply(CachedLists.z1233291 ?? (CachedLists.z1233291 = new Compound((Sexp) CachedLists.z1233263, noArguments)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).getHead() == (object) Globals.FALSE ? env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PenVar).crossCons(nil), (Flowable) null, globals) : env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.SolidBrushVar).crossCons(nil), (Flowable) null, globals);

			// A Segment of two funcalls, each wrapping a coordinate that is forced to the integer
			// type. The first uses the cached z1232633 function id with X1, and the second uses
			// the cached z1232637 function id with Y1.
			Flowable position;
			// When GenerateCSharp is not FALSE, the funcalls are used as they are. When it is
			// FALSE, each one is also wrapped in CastKeyword with the IntegerKeyword form. The
			// wrapping is the only difference between the two branches.
			if ((object) env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != (object) Globals.FALSE)
				position = env.lookupVariable(LispSymbols.Segment).apply(
					env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232633 ?? (CachedLists.z1232633 = new Compound((Sexp) CachedLists.m232632, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.X1).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(
					env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232637 ?? (CachedLists.z1232637 = new Compound((Sexp) CachedLists.m232636, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Y1).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);
			else
				position = env.lookupVariable(LispSymbols.Segment).apply(
					env.lookupVariable(LispSymbols.CastKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232633 ?? (CachedLists.z1232633 = new Compound((Sexp) CachedLists.m232632, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.X1).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(noArguments, (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(
					env.lookupVariable(LispSymbols.CastKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232637 ?? (CachedLists.z1232637 = new Compound((Sexp) CachedLists.m232636, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Y1).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(noArguments, (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);

			// boxShape holds TRUE or FALSE and picks between the two ways extent is built.
			Flowable boxShape;
			// boxShape is TRUE only when IsBox is not FALSE and Box differs from the default
			// value. If IsBox is FALSE, or Box equals the default, boxShape is FALSE.
			if ((object) env.lookupVariable(LispSymbols.IsBox).getHead() == (object) Globals.FALSE)
				boxShape = Globals.FALSE;
			else if ((object) env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.Box).crossCons(env.lookupVariable(LispSymbols.DefaultValueAmp).apply(noArguments, (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).getHead() != (object) Globals.FALSE)
				boxShape = Globals.FALSE;
			else
				boxShape = Globals.TRUE;

			// Builds the last two coordinates. In the box case they are spans, that is X2 minus X1
			// and Y2 minus Y1 passed through SimplifyArithmeticExpression. Otherwise they are the
			// end points X2 and Y2. For example, with X1 = 10 and X2 = 50, the box case passes the
			// difference of 50 and 10 (a span of 40), while the other case passes 50.
			Flowable extent;
			// Both outer branches then follow the same GenerateCSharp rule as position: plain
			// funcalls when it is set, and funcalls wrapped in an integer cast when it is FALSE.
			if ((object) boxShape.getHead() != (object) Globals.FALSE)
			{
				// Only the arguments to the z1232633 and z1232637 funcalls change between the box
				// and non-box paths. The integer forcing and the casting are the same in both.
				if ((object) env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != (object) Globals.FALSE)
					extent = env.lookupVariable(LispSymbols.Segment).apply(
						env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232633 ?? (CachedLists.z1232633 = new Compound((Sexp) CachedLists.m232632, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.X2).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.X1).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(
						env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232637 ?? (CachedLists.z1232637 = new Compound((Sexp) CachedLists.m232636, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Y2).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Y1).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);
				else
					extent = env.lookupVariable(LispSymbols.Segment).apply(
						env.lookupVariable(LispSymbols.CastKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232633 ?? (CachedLists.z1232633 = new Compound((Sexp) CachedLists.m232632, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.X2).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.X1).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(noArguments, (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(
						env.lookupVariable(LispSymbols.CastKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232637 ?? (CachedLists.z1232637 = new Compound((Sexp) CachedLists.m232636, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Y2).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Y1).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(noArguments, (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);
			}
			else if ((object) env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != (object) Globals.FALSE)
				extent = env.lookupVariable(LispSymbols.Segment).apply(
					env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232633 ?? (CachedLists.z1232633 = new Compound((Sexp) CachedLists.m232632, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.X2).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(
					env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232637 ?? (CachedLists.z1232637 = new Compound((Sexp) CachedLists.m232636, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Y2).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);
			else
				extent = env.lookupVariable(LispSymbols.Segment).apply(
					env.lookupVariable(LispSymbols.CastKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232633 ?? (CachedLists.z1232633 = new Compound((Sexp) CachedLists.m232632, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.X2).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(noArguments, (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(
					env.lookupVariable(LispSymbols.CastKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.z1232637 ?? (CachedLists.z1232637 = new Compound((Sexp) CachedLists.m232636, noArguments)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(noArguments, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Y2).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(noArguments, (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);

			// Builds USING(graphicsDefinition, SEQ(penDefinition, styleAssignment, boxStatement,
			// FUNCALL(drawMember, instrument, …))). crossAppend splices the elements of the
			// position and extent Segments into the call instead of nesting them. The draw call
			// therefore receives the instrument followed by four coordinates: x, y, then either
			// width and height or the second point.
			return usingKeyword.apply(graphicsDefinition.crossCons(seqKeyword.apply(penDefinition.crossCons(styleAssignment.crossCons(boxStatement.crossCons(funcallKeyword.apply(drawMember.crossCons(instrument.crossCons(position.crossAppend(extent.crossAppend(nil)))), (Flowable) null, globals).crossCons(nil)))), (Flowable) null, globals).crossCons(nil)), (Flowable) null, globals);
		}

}

}
