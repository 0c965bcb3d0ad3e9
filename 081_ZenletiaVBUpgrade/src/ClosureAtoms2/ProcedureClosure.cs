/*
 * Implements four interpreter procedures in one serializable closure type, with closureid choosing
 * in apply which argument matcher and which body run. Each matcher checks the shape of the
 * argument list and returns either a PairFrame of bindings or KStream.theEmptyStream. On a match,
 * apply extends the closure's environment with that frame and runs the paired body. The bodies
 * look up helper procedures by symbol in that environment and combine their results with crossCons
 * and crossAppend. The font body defines and then updates several variables in one environment, so
 * its statements depend on their order. A failed match falls back on the exp argument: it gives
 * the empty stream, returns the symbol itself, or throws.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ClosureAtoms2
{
	/// <summary>
	/// The environment passed to the constructor goes to the ClosureAtom base. Every body resolves
	/// its helper symbols against that environment after apply adds the match frame.
	/// </summary>
	[System.Serializable]
	public class ProcedureClosure : ClosureAtom
	{
		/// <summary>
		/// Matches only a list of exactly one element, since exp must be non-nil and its cdr must
		/// be nil. For (a) it binds XSymbol to a. For () or (a b) it returns the empty stream,
		/// which sends apply to its fallback.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if ((!((exp == Compound.nil) || !(exp.cdr == Compound.nil))))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Body for closureid 3. It never reads the XSymbol binding and returns Globals.FALSE, so
		/// every one-argument call answers false.
		/// </summary>
		public Flowable AlwaysFalseBody(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}


		/// <summary>
		/// Requires exactly five arguments and binds them by position to PropertiesSymbol,
		/// ObjectsSymbol, AttributesSymbol, DeclarationsSymbol and OptionsSymbol. A list of four or
		/// six arguments gives the empty stream.
		/// </summary>
		public Flowable MatchModuleSections(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (((int)(exp.Length()))==((int)(5)))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.PropertiesSymbol, ((Flowable)(exp.car))));
				// Each cdr step moves to the next argument. The final step leaves exp at nil, and
				// nothing reads it afterwards.
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.ObjectsSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.AttributesSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.DeclarationsSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.OptionsSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Each of the five sections goes to SegmentReverse as a single argument, wrapped by
		/// crossCons(Compound.nil). Only the reversed properties then go on to ProcessProps, and
		/// crossAppend(Compound.nil) hands their elements over as the argument list itself rather
		/// than as one list argument. The five results, properties first and options last, become
		/// the arguments of Segment.
		/// </summary>
		public Flowable ModuleSectionsBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ProcessPropsSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(
			env.lookupVariable(SymbolCatalog.PropertiesSymbol).crossCons(Compound.nil), 
			null, globals).crossAppend(Compound.nil), 
			null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(
			env.lookupVariable(SymbolCatalog.ObjectsSymbol).crossCons(Compound.nil), 
			null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(
			env.lookupVariable(SymbolCatalog.AttributesSymbol).crossCons(Compound.nil), 
			null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(
			env.lookupVariable(SymbolCatalog.DeclarationsSymbol).crossCons(Compound.nil), 
			null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(
			env.lookupVariable(SymbolCatalog.OptionsSymbol).crossCons(Compound.nil), 
			null, globals).crossCons(Compound.nil))))), 
			null, globals);
		}


		/// <summary>
		/// Always succeeds. Any argument list, including an empty one, is accepted whole, so
		/// closureid 1 never reaches apply's fallback.
		/// </summary>
		public Flowable MatchFontProps(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return BindPropsSegment(exp, exp, frame, env, globals);
		}


		/// <summary>
		/// Binds PropsSymbol to a SegmentAtom over the entire argument list, so the body can splice
		/// every property into a call with crossAppend. The frame itself is the match result, and
		/// apply reads it back through getHead().
		/// </summary>
		public Flowable BindPropsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.PropsSymbol, (new SegmentAtom(exp, Compound.nil))));
		}


		/// <summary>
		/// Body for closureid 1. It defines FontName from CheckFontName over the name property and
		/// the TrueType marker, defines FontCharset as an empty segment, then builds FontArgs and
		/// reads the charset and size values, all as variables of env. It then applies defaults and
		/// charset handling and returns one segment. Each statement's result is forced with
		/// forceAllSolutions and discarded. Later statements read variables set by earlier ones.
		/// ApplyCharset rewrites FontArgs and FontCharset, so it must run before the final segment
		/// is built.
		/// </summary>
		public Flowable FontPropsBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.FontNameSymbol, ((env.lookupVariable(SymbolCatalog.CheckFontNameSymbol).apply((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol).apply((
			((Flowable)(SerializedPropertyTable.NameProperty)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals)).crossCons((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol).apply((
			((Flowable)(SerializedPropertyTable.TrueTypeMarker)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals)).crossCons(Compound.nil)), 
			null, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FontCharsetSymbol, (env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, 
			null, globals)))).forceAllSolutions();
			// The environment and symbol are captured first, and the whole value expression is
			// evaluated before defineVariable. FontArgs therefore exists only after all seven
			// style lookups have run.
			Environment fontArgsEnv = env;
			SymbolAtom fontArgsSymbol = SymbolCatalog.FontArgsSymbol;
			// Makes seven ProcessFontStyle calls. Each gets a property value read by
			// ProcessFontProperty, the value that selects the style, and a style keyword
			// pretranslated with type Long. Weight is tested once, against BoldWeightNumber.
			// Underline, italic and strikethrough are each tested twice with the same keyword,
			// against NegativeOneNumber and against Globals.TRUE. The seven results form one
			// Segment, which SegmentMinus receives together with a segment holding ZeroNumber.
			// Each ReservedCompoundN is a one-element keyword list created on first use and then
			// reused from its static field by every later call.
			Flowable fontArgsValue = (env.lookupVariable(SymbolCatalog.SegmentMinusSymbol)).apply((env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply(
			(env.lookupVariable(SymbolCatalog.ProcessFontStyleSymbol)).apply((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol)).apply((
			((Flowable)(SerializedPropertyTable.WeightName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals).crossCons(((Flowable)(SerializedPropertyTable.BoldWeightNumber)).crossCons((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound10 != null) ? SerializedPropertyTable.ReservedCompound10 : (SerializedPropertyTable.ReservedCompound10 = new Compound(SerializedPropertyTable.FontStyleBoldName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals).crossCons(
			(env.lookupVariable(SymbolCatalog.ProcessFontStyleSymbol)).apply((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol)).apply((
			((Flowable)(SerializedPropertyTable.UnderlineName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals).crossCons(((Flowable)(SerializedPropertyTable.NegativeOneNumber)).crossCons((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound9 != null) ? SerializedPropertyTable.ReservedCompound9 : (SerializedPropertyTable.ReservedCompound9 = new Compound(SerializedPropertyTable.FontStyleUnderlineName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals).crossCons(
			(env.lookupVariable(SymbolCatalog.ProcessFontStyleSymbol)).apply((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol)).apply((
			((Flowable)(SerializedPropertyTable.UnderlineName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals).crossCons(((Flowable)(Globals.TRUE)).crossCons((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound9 != null) ? SerializedPropertyTable.ReservedCompound9 : (SerializedPropertyTable.ReservedCompound9 = new Compound(SerializedPropertyTable.FontStyleUnderlineName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals).crossCons(
			(env.lookupVariable(SymbolCatalog.ProcessFontStyleSymbol)).apply((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol)).apply((
			((Flowable)(SerializedPropertyTable.ItalicName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals).crossCons(((Flowable)(SerializedPropertyTable.NegativeOneNumber)).crossCons((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound8 != null) ? SerializedPropertyTable.ReservedCompound8 : (SerializedPropertyTable.ReservedCompound8 = new Compound(SerializedPropertyTable.FontStyleItalicName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals).crossCons(
			(env.lookupVariable(SymbolCatalog.ProcessFontStyleSymbol)).apply((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol)).apply((
			((Flowable)(SerializedPropertyTable.ItalicName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals).crossCons(((Flowable)(Globals.TRUE)).crossCons((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound8 != null) ? SerializedPropertyTable.ReservedCompound8 : (SerializedPropertyTable.ReservedCompound8 = new Compound(SerializedPropertyTable.FontStyleItalicName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals).crossCons(
			(env.lookupVariable(SymbolCatalog.ProcessFontStyleSymbol)).apply((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol)).apply((
			((Flowable)(SerializedPropertyTable.StrikethroughName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals).crossCons(((Flowable)(SerializedPropertyTable.NegativeOneNumber)).crossCons((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound7 != null) ? SerializedPropertyTable.ReservedCompound7 : (SerializedPropertyTable.ReservedCompound7 = new Compound(SerializedPropertyTable.FontStyleStrikeoutName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals).crossCons(
			(env.lookupVariable(SymbolCatalog.ProcessFontStyleSymbol)).apply((env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol)).apply((
			((Flowable)(SerializedPropertyTable.StrikethroughName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals).crossCons(((Flowable)(Globals.TRUE)).crossCons((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound7 != null) ? SerializedPropertyTable.ReservedCompound7 : (SerializedPropertyTable.ReservedCompound7 = new Compound(SerializedPropertyTable.FontStyleStrikeoutName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals).crossCons(Compound.nil))))))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound6 != null) ? SerializedPropertyTable.ReservedCompound6 : (SerializedPropertyTable.ReservedCompound6 = new Compound(SerializedPropertyTable.ZeroNumber, Compound.nil))), 
			null, globals).crossCons(Compound.nil)), 
			null, globals);
			((Sexp)fontArgsEnv.defineVariable(fontArgsSymbol, fontArgsValue)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FontCharsetValueSymbol, (env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol).apply((
			((Flowable)(SerializedPropertyTable.CharsetName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FontSizeValueSymbol, (env.lookupVariable(SymbolCatalog.ProcessFontPropertySymbol).apply((
			((Flowable)(SerializedPropertyTable.SizeName)).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossAppend(Compound.nil))), 
			null, globals)))).forceAllSolutions();
			((env.lookupVariable(SymbolCatalog.NullPredicateSymbol).apply((
			((Flowable)(env.lookupVariable(SymbolCatalog.FontSizeValueSymbol))).crossCons(Compound.nil)), 
			null, globals).getHead()==((Atom)(Globals.FALSE))) ? (Flowable)(Globals.TRUE) : (Flowable)(env.setVariable(SymbolCatalog.FontSizeValueSymbol, (Flowable)(SerializedPropertyTable.FontSizeValue)))).forceAllSolutions();
			((((Flowable)(((env.lookupVariable(SymbolCatalog.NullPredicateSymbol)).apply((
			((Flowable)(env.lookupVariable(SymbolCatalog.FontCharsetValueSymbol))).crossCons(Compound.nil)), 
			null, globals).getHead()!=((Atom)(Globals.FALSE))) ? ((Atom)(Globals.FALSE)) : (Atom)(Globals.TRUE))).getHead()==((Atom)(Globals.FALSE))) ? (Flowable)(Globals.TRUE) : ApplyCharset(env, globals)).forceAllSolutions();
			// Before this call, a null FontSizeValue is replaced by
			// SerializedPropertyTable.FontSizeValue, and a non-null one is kept. ApplyCharset runs
			// only when NullPredicate does not return FALSE for the charset value's null test, and
			// the double negation encodes that. This call passes the charset value, ZeroNumber and
			// the Regular keyword to ProcessFontStyle, and its result is only forced.
			env.lookupVariable(SymbolCatalog.ProcessFontStyleSymbol).apply(env.lookupVariable(SymbolCatalog.FontCharsetValueSymbol).crossCons(((Flowable)(SerializedPropertyTable.ZeroNumber)).crossCons((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound5 != null) ? SerializedPropertyTable.ReservedCompound5 : (SerializedPropertyTable.ReservedCompound5 = new Compound(SerializedPropertyTable.FontStyleRegularName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals).forceAllSolutions();
			// Builds Segment(name, SngValue(NumberToString(size)), style parts..., charset
			// parts...). An empty FontArgs yields an empty Segment, which splices in nothing. One
			// element is used as it is, and more than one are folded by BuildStyleOr into a single
			// Or. Example: no style matched but a charset is present, so FontArgs holds only the
			// Regular keyword and that element is used directly. FontCharset is empty unless
			// ApplyCharset replaced it.
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.FontNameSymbol).crossCons((env.lookupVariable(SymbolCatalog.SngValueSymbol)).apply((env.lookupVariable(SymbolCatalog.NumberToStringSymbol)).apply(
			env.lookupVariable(SymbolCatalog.FontSizeValueSymbol).crossCons(Compound.nil), 
			null, globals).crossCons(Compound.nil), 
			null, globals).crossCons(((Flowable)(((((Flowable)(((env.lookupVariable(SymbolCatalog.EmptySegmentSymbol)).apply(
			env.lookupVariable(SymbolCatalog.FontArgsSymbol).crossCons(Compound.nil), 
			null, globals).getHead()!=((Atom)(Globals.FALSE))) ? ((Atom)(Globals.FALSE)) : (Atom)(Globals.TRUE))).getHead()==((Atom)(Globals.FALSE))) ? env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, 
			null, globals) : ((((env.lookupVariable(SymbolCatalog.GreaterThanSymbol)).apply((env.lookupVariable(SymbolCatalog.SegmentLengthSymbol)).apply(
			env.lookupVariable(SymbolCatalog.FontArgsSymbol).crossCons(Compound.nil), 
			null, globals).crossCons(((Flowable)(SerializedPropertyTable.OneNumber)).crossCons(Compound.nil)), 
			null, globals).getHead()==((Atom)(Globals.FALSE))) ? env.lookupVariable(SymbolCatalog.FontArgsSymbol) : BuildStyleOr(env, globals)))))).crossAppend(env.lookupVariable(SymbolCatalog.FontCharsetSymbol).crossAppend(Compound.nil)))), 
			null, globals);
		}


		/// <summary>
		/// Reached only when FontArgs has more than one element. It applies OrSymbol to those
		/// elements as separate arguments and stores the result as TheBitOrSymbol. It then sends
		/// SetIsBitExpSymbol with Globals.TRUE to that result through MUtils.the_sexecuting.
		/// </summary>
		public Flowable BuildStyleOr(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.TheBitOrSymbol, ((env.lookupVariable(SymbolCatalog.OrSymbol)).apply((env.lookupVariable(SymbolCatalog.FontArgsSymbol)).crossAppend(Compound.nil), 
			null, globals)))).forceAllSolutions();
			(MUtils.the_sexecuting(SymbolCatalog.SetIsBitExpSymbol, (env.lookupVariable(SymbolCatalog.TheBitOrSymbol))).apply(
			((SerializedPropertyTable.ReservedCompound2 != null) ? SerializedPropertyTable.ReservedCompound2 : (SerializedPropertyTable.ReservedCompound2 = new Compound(Globals.TRUE, Compound.nil))), 
			null, globals)).forceAllSolutions();
			// Wrapping the Or in a one-element segment lets the caller splice it like the other
			// style branches.
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.TheBitOrSymbol).crossCons(Compound.nil), 
			null, globals);
		}


		/// <summary>
		/// Runs only when the charset value is not null. FontCharsetValue2 becomes the charset
		/// value when NumberPredicate accepts it, and ZeroNumber otherwise. For example, a
		/// non-numeric charset reaches the CByte call as ZeroNumber.
		/// </summary>
		public Flowable ApplyCharset(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.FontCharsetValue2Symbol, (((env.lookupVariable(SymbolCatalog.NumberPredicateSymbol)).apply(env.lookupVariable(SymbolCatalog.FontCharsetValueSymbol).crossCons(Compound.nil), 
			null, globals).getHead()==((Atom)(Globals.FALSE))) ? (Flowable)(SerializedPropertyTable.ZeroNumber) : env.lookupVariable(SymbolCatalog.FontCharsetValueSymbol)))).forceAllSolutions();
			// Uses setVariable because FontPropsBody already defined FontArgs in this same
			// environment. The Regular keyword is appended after the existing elements, so
			// FontArgs is never empty afterwards, and the caller's final segment reads this
			// updated value.
			env.setVariable(SymbolCatalog.FontArgsSymbol, (env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply(env.lookupVariable(SymbolCatalog.FontArgsSymbol).crossAppend((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound5 != null) ? SerializedPropertyTable.ReservedCompound5 : (SerializedPropertyTable.ReservedCompound5 = new Compound(SerializedPropertyTable.FontStyleRegularName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil)), 
			null, globals)).forceAllSolutions();
			// Replaces the empty FontCharset with a two-element segment. It holds the
			// GraphicsUnitPoint keyword typed Long, followed by a call to the CByte identifier
			// with FontCharsetValue2 as its only parameter. setVariable's return value is this
			// method's result, and the caller only forces it.
			return env.setVariable(SymbolCatalog.FontCharsetSymbol, (env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.IdKeywordSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound4 != null) ? SerializedPropertyTable.ReservedCompound4 : (SerializedPropertyTable.ReservedCompound4 = new Compound(SerializedPropertyTable.GraphicsUnitPointName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.LongSymbol)).apply(Compound.nil, 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.CallSymbol)).apply((env.lookupVariable(SymbolCatalog.IdSymbol)).apply(
			((SerializedPropertyTable.ReservedCompound3 != null) ? SerializedPropertyTable.ReservedCompound3 : (SerializedPropertyTable.ReservedCompound3 = new Compound(SerializedPropertyTable.CByteName, Compound.nil))), 
			null, globals).crossCons((env.lookupVariable(SymbolCatalog.ParamListSymbol)).apply(env.lookupVariable(SymbolCatalog.FontCharsetValue2Symbol).crossCons(Compound.nil), 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil)), 
			null, globals));
		}


		/// <summary>
		/// Requires exactly two arguments, bound in order to ExpSymbol and TypeSymbol. Any other
		/// length yields the empty stream.
		/// </summary>
		public Flowable MatchExpAndType(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (((int)(exp.Length()))==((int)(2)))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.ExpSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.TypeSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Body for closureid 0. It pretranslates the bound expression once and stores it as
		/// ResultSymbol, then sends SetTypeSymbol with the bound type to that same object. The
		/// value returned is therefore the one whose type was set, not a fresh pretranslation.
		/// </summary>
		public Flowable PretranslateWithTypeBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.ResultSymbol, ((env.lookupVariable(SymbolCatalog.PretranslatedExpSymbol)).apply((env.lookupVariable(SymbolCatalog.ExpSymbol)).crossCons(Compound.nil), 
			null, globals)))).forceAllSolutions();
			(MUtils.the_sexecuting(SymbolCatalog.SetTypeSymbol, (env.lookupVariable(SymbolCatalog.ResultSymbol))).apply((env.lookupVariable(SymbolCatalog.TypeSymbol)).crossCons(Compound.nil), 
			null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultSymbol);
		}


		/// <summary>
		/// Continuation entry for the GenericInternalFunction that apply builds for closureid 1
		/// under CallXOperatorSymbol. Label 0 is the only label handled, arg's head is the match
		/// frame, and state[0] carries the Globals. Any other label returns null. The extended
		/// environment is stored in the static InternalFunction.addjoinresult before FontPropsBody
		/// runs on it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				case ((int)(0)):
					InternalFunction.addjoinresult = env.adjoin(((Frame)((object)(arg.getHead()))));
					result = FontPropsBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
			}

			return result;
		}


		/// <summary>
		/// Selects the procedure in apply: 0 pretranslates with a type, 1 handles font properties,
		/// 2 handles module sections, and 3 answers false for one argument.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only the id is stored here. The environment goes to the ClosureAtom base.
		/// </summary>
		public ProcedureClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid=cid;
		}


		/// <summary>
		/// Runs the matcher for closureid and, on success, the paired body in env extended with the
		/// matched frame. args is the argument list, and exp decides what a failed match returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable bodyresult = null;

			switch (closureid)
			{
			case ((int)(0)):
				bodyresult = MatchExpAndType(args, env, globals);
				// The test is a reference comparison against the shared empty-stream object.
				if ((bodyresult != KStream.theEmptyStream))
				{
					result = PretranslateWithTypeBody(env.adjoin(((Frame)((object)(bodyresult.getHead())))), globals);
				}
	
				break;
	
			case ((int)(1)):
				bodyresult = MatchFontProps(args, env, globals);
				if ((bodyresult != KStream.theEmptyStream))
				{
					// Under CallXOperatorSymbol, the body is reached through flatmap over the
					// match result, and call label 0 redoes the environment extension. Otherwise
					// the body runs at once.
					if ((exp != SymbolCatalog.CallXOperatorSymbol))
					{
						result = FontPropsBody(env.adjoin(((Frame)((object)(bodyresult.getHead())))), globals);
					}
					else
					{
						result = bodyresult.flatmap(new GenericInternalFunction(this, ((0)), new object[] {globals}));
					}
				}
	
				break;
	
			case ((int)(2)):
				bodyresult = MatchModuleSections(args, env, globals);
				if ((bodyresult != KStream.theEmptyStream))
				{
					result = ModuleSectionsBody(env.adjoin(((Frame)((object)(bodyresult.getHead())))), globals);
				}
	
				break;
	
			case ((int)(3)):
				bodyresult = MatchSingleArg(args, env, globals);
				if ((bodyresult != KStream.theEmptyStream))
				{
					result = AlwaysFalseBody(env.adjoin(((Frame)((object)(bodyresult.getHead())))), globals);
				}
	
				break;
			}

			// Fallback for a failed match, which only cases 0, 2 and 3 can produce. Under
			// CallXOperatorSymbol the empty stream is returned, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException. Example: closureid 0
			// called with three arguments and a symbol exp returns that symbol.
			if ((bodyresult == KStream.theEmptyStream))
			{
				if ((exp == (SymbolCatalog.CallXOperatorSymbol)))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}

			return result;
		}


		/// <summary>
		/// The copy keeps closureid, so it runs the same procedure, but it closes over the given
		/// environment. The constructor does not store the null globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ProcedureClosure(closureid, env, null);
		}

	}


}
