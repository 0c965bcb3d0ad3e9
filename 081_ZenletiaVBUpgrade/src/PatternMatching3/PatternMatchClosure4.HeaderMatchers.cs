/*
 * Collects property descriptions into keyed objects by matching s-expressions against fixed
 * patterns and keeping shared state in variables of the evaluator environment. RunPipeline defines
 * those variables, passes a new instance of this class with CtrlProps to IterSegment, and returns
 * the hash table's values followed by SsgroupProps. Evaluate resets the per-item variables, then
 * ProcessHead matches Arg as a VbProp form. On a match, ExtendEnvironment builds a name, looks it
 * up, and has ProcessTail create or extend the object. ApplyRules then records it in the tables.
 * An item that does not match is appended to SsgroupProps. Matchers return the empty stream on
 * failure and a frame of bindings on success.
 */
#pragma warning disable 109
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.PatternMatching3
{
	public partial class PatternMatchClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeader(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The exact-length check comes first so that each of the fifteen positional checks
			// below has an element to read; a longer or shorter list fails at once.
			if (exp.Length() != 15)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Elements are compared in order with equalp against fixed atoms, and the first
			// mismatch returns the empty stream, which callers read as no match.
			if (!exp.car.equalp(SexpressionAtomTable.CharI2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharC))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharO))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharN2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharS2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharS))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharM))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharA))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharL2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharL2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharC2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharO))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharU))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharN2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.CharT2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			// The pattern binds no variables, so on success the caller's frame is returned
			// unchanged as the single result.
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The list must have exactly two elements: the first is bound to GroupName and the
			// second to CtrlProps, in a fresh frame; for example (g p) gives {GroupName: g,
			// CtrlProps: p}.
			if (exp.Length() != 2)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.GroupName, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.CtrlProps, exp.car));
			exp = exp.cdr;
			return frame;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// VbObjects holds the result of calling MakehashEqual with no arguments, and
			// SsgroupProps starts as an empty segment; each definition is forced so it exists
			// before the iteration below reads it.
			env.defineVariable(ParserSymbols.VbObjects, env.lookupVariable(ParserSymbols.MakehashEqual).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(ParserSymbols.SsgroupProps, env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// These four defaults are also reset by Evaluate for each item, so their values here
			// matter only for the first item.
			env.defineVariable(ParserSymbols.VbObject, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(ParserSymbols.VbObjectType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(ParserSymbols.VbObjectName, SexpressionAtomTable.EmptyText).forceAllSolutions();
			env.defineVariable(ParserSymbols.InsertVb, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// IterSegment is applied to the list (new instance, CtrlProps) and forced for its side
			// effects on the variables defined above.
			env.lookupVariable(ParserSymbols.IterSegment).apply(new PatternMatchClosure4(3, env, globals).crossCons(env.lookupVariable(ParserSymbols.CtrlProps).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// The result splices the hash table's values, via HashtableValuesToSegment, ahead of
			// SsgroupProps: collected objects come first, then unmatched items in the order they
			// were appended.
			return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.HashtableValuesToSegment).apply(env.lookupVariable(ParserSymbols.VbObjects).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(ParserSymbols.SsgroupProps).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one element is accepted; an empty list or a list with a second element fails
			// with the empty stream.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Arg, exp.car));
			return frame;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// setVariable updates the bindings RunPipeline defined, so an object, type or name
			// from the previous item cannot carry into this one.
			env.setVariable(ParserSymbols.InsertVb, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.setVariable(ParserSymbols.VbObject, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.setVariable(ParserSymbols.VbObjectType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.setVariable(ParserSymbols.VbObjectName, SexpressionAtomTable.EmptyText).forceAllSolutions();
			ProcessHead(env, globals).forceAllSolutions();
			// InsertVb is still FALSE here when Arg lacked the VbProp form, since ProcessHead then
			// only appends Arg to SsgroupProps, or when IsNull judged VbObject null; in both cases
			// TRUE is returned and the tables are left alone.
			if (env.lookupVariable(ParserSymbols.InsertVb).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return ApplyRules(env, globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The key passed to PutPropCharac is StringAppend of CurrentModuleName, DotText and
			// VbObjectName, in that order, stored under PropertiesTable together with IsAVariable.
			env.lookupVariable(ParserSymbols.PutPropCharac).apply(env.lookupVariable(ParserSymbols.PropertiesTable).crossCons(env.lookupVariable(ParserSymbols.StringAppend).apply(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(SexpressionAtomTable.DotText.crossCons(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.IsAVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// AddtoMultiplehash receives the name, the module, UserTypes and the type, in that
			// argument order.
			env.lookupVariable(ParserSymbols.AddtoMultiplehash).apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(env.lookupVariable(ParserSymbols.UserTypes).crossCons(env.lookupVariable(ParserSymbols.VbObjectType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			// Puthash takes key, table and value in this order, storing VbObject under its name in
			// VbObjects; its result is also Evaluate's result.
			return env.lookupVariable(ParserSymbols.Puthash).apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.VbObjects).crossCons(env.lookupVariable(ParserSymbols.VbObject).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Arg).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings_U2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A non-empty stream means the VbProp pattern matched; its first frame is adjoined so
			// ExtendEnvironment can read the pattern's bindings.
			if ((bindings_U2 = MatchForm(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings_U2.getHead()));
				return ExtendEnvironment(env, globals);
			}
			// No match: an empty frame is adjoined and Arg is appended at the end of SsgroupProps;
			// for example (a b) with Arg c becomes (a b c).
			bindings_U2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings_U2.getHead()));
			return env.setVariable(ParserSymbols.SsgroupProps, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.SsgroupProps).crossAppend(env.lookupVariable(ParserSymbols.Arg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// NewProp is defined in the adjoined environment, so ProcessTail, which gets the same
			// environment, can read it.
			env.defineVariable(ParserSymbols.NewProp, env.lookupVariable(ParserSymbols.VbProp).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.PropNameText).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.PropInfoEntry).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// VbObjectName joins a StringKeyword of a fixed run of character atoms followed by the
			// spliced Index, then UnderscoreName, then GroupName. Properties with the same Index
			// and GroupName therefore share a name, and so share one hash entry.
			env.setVariable(ParserSymbols.VbObjectName, env.lookupVariable(ParserSymbols.StringAppend).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(SexpressionAtomTable.CharL.crossCons(SexpressionAtomTable.CharI.crossCons(SexpressionAtomTable.CharS2.crossCons(SexpressionAtomTable.CharT2.crossCons(SexpressionAtomTable.CharI2.crossCons(SexpressionAtomTable.CharT2.crossCons(SexpressionAtomTable.CharE.crossCons(SexpressionAtomTable.CharM.crossCons(SexpressionAtomTable.CharUnderscore.crossCons(env.lookupVariable(ParserSymbols.Index).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))), null, globals).crossCons(SexpressionAtomTable.UnderscoreName.crossCons(env.lookupVariable(ParserSymbols.GroupName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// The one-element argument list holding SSListItemName is built once and cached in a
			// static field of SexpressionAtomTable, then reused on later calls.
			if (SexpressionAtomTable.UnsetCompound16 == null)
			{
				SexpressionAtomTable.UnsetCompound16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.SSListItemName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			env.setVariable(ParserSymbols.VbObjectType, env.lookupVariable(ParserSymbols.TypeMarker).apply(SexpressionAtomTable.UnsetCompound16, null, globals)).forceAllSolutions();
			// The looked-up value decides ProcessTail's branch: nil starts a new object, and a
			// RubyObject form is extended.
			env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.Gethash).apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.VbObjects).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			ProcessTail(env, globals).forceAllSolutions();
			// InsertVb is the negation of IsNull(VbObject): FALSE when IsNull returns anything
			// other than FALSE, and TRUE otherwise.
			return env.setVariable(ParserSymbols.InsertVb, env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.VbObject).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Two shapes of the looked-up object are tried in order: nil first, then a RubyObject
			// form.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.VbObject).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings_U2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool noMatch;
			// Nil case: RubyObject is applied to the current type, name and NewProp, giving an
			// object with a single property.
			if (!((noMatch = (bindings_U2 = CheckEmpty(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings_U2.getHead()));
				return env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.VbObjectType).crossCons(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.NewProp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
			}
			// Existing object: its type, name and properties are rebound, and RubyObject is
			// applied to them with NewProp added last. For example, type T, name N and properties
			// p1 p2 become T N p1 p2 NewProp.
			if (!((noMatch = (bindings_U2 = MatchFunctor(exp, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings_U2.getHead()));
				return env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.VbType).crossCons(env.lookupVariable(ParserSymbols.VbName).crossCons(env.lookupVariable(ParserSymbols.VbProps).crossAppend(env.lookupVariable(ParserSymbols.NewProp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
			}
			// Any other value leaves VbObject as the hash returned it, and nil is returned.
			bindings_U2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result is used as a compound whose car is the RubyObject functor, so its
			// cdr holds the arguments to bind.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)
			{
				return BindTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// At least two arguments are required, the first bound to VbType and the second to
			// VbName; fewer gives the empty stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VbType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VbName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Whatever follows the name, possibly nil, becomes VbProps.
			return BindSegment2(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The remaining list is wrapped in a SegmentAtom so ProcessTail can splice it with
			// crossAppend; with only type and name, VbProps is an empty segment.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VbProps, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the exact Compound.nil value succeeds, returning the given frame with no new
			// bindings; any other value, including a non-empty list, fails.
			if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This works like MatchFunctor but requires the VbProp functor and hands the arguments
			// on to ExpandRest.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return ExpandRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// At least one argument is needed; MatchStringAtom3 matches the first one, and flatmap
			// runs the continuation, chosen by its numeric index and carrying the rest, env and
			// globals, on each resulting frame.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchStringAtom3(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same list is passed both as the list to bind and as the segment start, as
			// BindTail does for BindSegment2.
			return BindSegment(exp, exp, cframe, env, globals);
		}
	}
}
