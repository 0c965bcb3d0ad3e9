/*
 * Classifies the data source behind a control's binding and records binding info for it, as
 * pattern-matching code over s-expressions. EvaluateBindingSource builds an EPair expression from
 * the symbol table's type for Data and from S2, then tries three matchers in a fixed order; the
 * first one that yields a frame has that frame adjoined to env, and the matching Add…BindingInfo
 * handler runs. If none matches, it tests whether the type's ancestors equal the data-environment
 * type, and either continues through GetDataBindingsInfo1 on RestObjects or inspects S2 for a
 * DataMember property. Matchers return KStream.theEmptyStream on failure and a Frame of bindings
 * (Tbl, DefFlag2, S5, S6) on success. Each handler calls AddDataBindingsInfo for its side effect
 * and then recurses through GetDataBindingsInfo1 on RestObjects.
 */
namespace Zenletia.VBUpgrade.Evaluation4 {
	using System;
	public partial class RuleClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Entry point for one object. The order of the three matcher tries matters: only the first
		/// successful matcher's handler runs, and the type-ancestry test is reached only when all
		/// three return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingSource(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Evaluates EPair over a two-item argument list: the result of GetType (run against
			// SymbolTable) on IdRef(Data), and the value of S2. getHead keeps only the first
			// result as the expression to match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp source = env.lookupVariable(GeneratorSymbols.EPairSymbol).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol,env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply((env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply((env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((env.lookupVariable(GeneratorSymbols.S2Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A matcher signals failure only by returning the shared empty stream, so success is
			// any other value; its head is the frame of bindings that gets adjoined to env.
			if ((((match = m114280(source,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false)) {
				env = env.adjoin(match.getHead());
				return z1114281(env,globals);
			} else {
				// The second matcher's bindings are read by AddTableBindingInfo through env, so it
				// must succeed before that handler is called.
				if ((((match = z1114311(source,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false)) {
					env = env.adjoin(match.getHead());
					return AddTableBindingInfo(env,globals);
				} else {
					// Third try: an EPair whose first argument is an Adodc or MSRDC type
					// reference, handled as a recordset binding.
					if ((((match = MatchEPair3(source,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false)) {
						env = env.adjoin(match.getHead());
						return AddRecordsetBindingInfo(env,globals);
					} else {
						// On the fall-through, env still gains a frame, but the empty one, so
						// later lookups behave as if a match had added no bindings.
						match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						env = env.adjoin(match.getHead());
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable equal = env.lookupVariable(GeneratorSymbols.EqualSymbol);
						// Computes GetAncestorAllSources of GetCompleteName of GetType of
						// IdRef(Data). This is the same type expression used for the EPair source,
						// passed through two more symbol-table lookups.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable ancestors = env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol,env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol,env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply((env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply((env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeDot = env.lookupVariable(GeneratorSymbols.TypeDotSymbol);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRef = env.lookupVariable(GeneratorSymbols.IdRefSymbol);
						// The one-element argument lists for IdRef are built on first use and
						// stored in BindingAtoms, so later calls reuse the same Compound instead
						// of allocating a new one.
						if (BindingAtoms.CachedCompoundTwentyOne == null) {
							BindingAtoms.CachedCompoundTwentyOne = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.DeRuntimeObjectsName),Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						}
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable runtimeObjectsRef = idRef.apply(BindingAtoms.CachedCompoundTwentyOne,null,globals);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable environmentIdRef = env.lookupVariable(GeneratorSymbols.IdRefSymbol);
						if (BindingAtoms.CachedCompoundTwenty == null) {
							BindingAtoms.CachedCompoundTwenty = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.DataEnvironmentName),Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						}
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable dataEnvironmentRef = environmentIdRef.apply(BindingAtoms.CachedCompoundTwenty,null,globals);
						// Equal compares the ancestor list with
						// TypeDot(IdRef(DeRuntimeObjectsName), IdRef(DataEnvironmentName)). Only a
						// result whose head is exactly Globals.FALSE skips to the next object. Any
						// other head, not only a literal true, leads to
						// ProcessDataEnvironmentBinding.
						return equal.apply(ancestors.crossCons(typeDot.apply(runtimeObjectsRef.crossCons(dataEnvironmentRef.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals):ProcessDataEnvironmentBinding(env,globals);
					}
				}
			}
		}
		/// <summary>
		/// Handles a source already known to be of the data-environment type. If S2 holds a VbProp
		/// DataMember entry, it records a data-member binding; otherwise it moves on to the
		/// remaining objects with nothing recorded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDataEnvironmentBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp bindingValue = env.lookupVariable(GeneratorSymbols.S2Symbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// S2 must be a segment atom for this to succeed; any other value fails at once in
			// MatchDataMemberSegment.
			if ((((match = MatchDataMemberSegment(bindingValue,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false)) {
				env = env.adjoin(match.getHead());
				return AddDataMemberBindingInfo(env,globals);
			} else {
				// Adjoins an empty frame before continuing, just as EvaluateBindingSource does
				// when no matcher succeeds.
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(match.getHead());
				return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
		}
		/// <summary>
		/// Records a binding from Type, Name, Data, Tbl and Fld, all read from env, then continues
		/// with the rest of the objects. Tbl comes from the frame that MatchVbPropDataMemberArgs
		/// adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDataMemberBindingInfo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// forceAllSolutions drives the lazy AddDataBindingsInfo stream to completion, so its
			// side effect takes place before the recursive call below.
			env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons((env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons((env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons((env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons((env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))),null,globals).forceAllSolutions();
			// RestObjects is appended to the argument list rather than consed onto it as one
			// argument, so its elements become the arguments of GetDataBindingsInfo1.
			return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Unwraps a segment atom into its list of elements; anything else is a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataMemberSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				return MatchDataMemberSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataMemberSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchDataMemberSegmentFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Searches the list for the first VbProp DataMember element and binds S5 to the elements
		/// skipped before it. For (a b (VbProp DataMember t f) c), a and b fail, so S5 grows to (a
		/// b) and the third element matches, binding Tbl=t and DefFlag2=f.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataMemberSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame prevframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// S5 is bound to this one SegmentAtom object, and setEnd below changes it in place.
			// Because of that, the frame already holding S5 always sees the prefix up to the
			// current position.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S5Symbol,segment));
			// If no element matches before nil, the loop ends and the call after it on nil yields
			// the empty stream.
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if ((((result = MatchDataMemberElements(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false)) {
					// On the first success, the current results are interleaved with a promise
					// (index 14) that holds the current position, the segment start and the frame
					// from before S5 was bound. This lets later alternatives be produced lazily
					// instead of at once.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,14,new object[] { exp, iseg, prevframe, env, globals }));
				} else {
					// Extends the skipped prefix by one element before trying the next position.
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return MatchDataMemberElements(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the head element as a VbProp DataMember. Each frame it yields is passed through
		/// internal function 13 together with the rest of the list. An empty list cannot match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataMemberElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchVbPropDataMember(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRemainingElementsFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S6 to a segment that runs from exp to the end of the list, so the rest of the
		/// elements are captured, and returns the extended frame as a single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingElementsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S6Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives a non-null expression only when the functor is VbProp;
		/// the arguments are then its cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPropDataMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.VbPropSymbol))) != null)) {
				return MatchVbPropDataMemberArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly three arguments with DataMemberName first, for example (DataMember t
		/// f), which binds Tbl=t and DefFlag2=f. Two or four arguments, or any other first
		/// argument, fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPropDataMemberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp.Length() == 3)==false)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				if (((exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.DataMemberName))==false)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					// Bindings are added to a new frame value each time, and the returned frame
					// carries both, so the caller's cframe is not extended.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.TblSymbol,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DefFlag2Symbol,exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
		}
		/// <summary>
		/// Like AddTableBindingInfo, except the fourth argument of AddDataBindingsInfo is the
		/// constant RecordsetTypeName instead of the Tbl variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRecordsetBindingInfo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons((env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons((env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.RecordsetTypeName)).crossCons((env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))),null,globals).forceAllSolutions();
			return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Matches an expression whose functor is EPair, as built in EvaluateBindingSource, and
		/// then matches its arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEPair3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.EPairSymbol))) != null)) {
				return MatchEPairArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be an Adodc or MSRDC type reference. Each frame that succeeds is
		/// passed through internal function 12 with the rest of the arguments. An empty argument
		/// list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEPairArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchDataControlType(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a one-element list; the condition is false exactly when exp is
		/// non-empty and its cdr is nil. That single element must then be a segment atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)==false)) {
				return MatchEPairTailSegment(exp.car,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEPairTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				return MatchEPairTailSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEPairTailSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindEPairTail(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds S5 to the whole segment, from its first element to the end, and returns the
			// frame as the single solution.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S5Symbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Tries the Adodc type reference first. The promise with index 11 receives the expression
		/// and the original frame, so further alternatives are matched against the same input and
		/// are produced lazily after these results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataControlType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame prevframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchAdodcTypeRef2(exp,cframe,env,globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,11,new object[] { exp, prevframe, env, globals }));
		}
		/// <summary>
		/// Alternative path for MatchDataControlType; it delegates directly to the MSRDC
		/// type-reference matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsrdcTypeAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchMsrdcTypeRef2(exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsrdcTypeRef2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.TypeRefSymbol))) != null)) {
				return MatchMsrdcTypeRefArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the TypeRef has exactly one argument and that argument equals
		/// MsrdcName. It adds no bindings and returns the incoming frame unchanged as the single
		/// solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsrdcTypeRefArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.MsrdcName)))==false)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdodcTypeRef2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,GeneratorSymbols.TypeRefSymbol))) != null)) {
				return MatchAdodcTypeRefArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as the MSRDC check, but the single argument must equal AdodcName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdodcTypeRefArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.AdodcName)))==false)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Handler for the second matcher. It records Type, Name, Data, Tbl and Fld from env,
		/// forces the side effect to complete, and then continues with RestObjects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTableBindingInfo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons((env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons((env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons((env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons((env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))),null,globals).forceAllSolutions();
			return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
	}
}
