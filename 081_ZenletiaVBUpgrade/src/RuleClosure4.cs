/*
 * Implements four rule closures for a VB upgrade rule set, and closureid picks which one apply
 * runs. Closure 3 rewrites a single (DefKeyword name type new-expression) form into a Def of an
 * underscore-prefixed name initialised with NothingKeyword, and queues a property whose getter
 * assigns the new-expression when the field Is Nothing. Closure 1 renames and retypes a variable
 * declaration, then emits a field or a local definition. Closure 2 returns its one argument, and
 * closure 0 inserts a DimNewMarker declaration into DimListDecls. Pattern helpers return a Frame
 * on success and KStream.theEmptyStream on failure, and lazy alternatives resume through call by
 * numbered label. Intermediate results pass between steps as variables defined on the adjoined
 * Environment, so the order of define and set calls matters.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
namespace Zenletia.VBUpgrade
{
	#region Closures
	#region Closure
	namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
	{
		/// <summary>
		/// Every instance shares the environment held by the ClosureAtom base and differs only in
		/// closureid. apply and call read that environment as the inherited env field.
		/// </summary>
		[Serializable]
		public class RuleClosure4 : ClosureAtom
		{
			/// <summary>
			/// Selects the branch taken in apply: 0 runs RunChoices, 1 runs RunProgram, 2 returns
			/// its single argument through SymbolD, and 3 runs the Def rewrite in Solve.
			/// </summary>
			public int closureid  = 0;
			/// <summary>
			/// The environment goes to the base class, where apply and call later read it as env.
			/// The closure id is kept so getcopy can reproduce the same branch.
			/// </summary>
			public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
			/// <summary>
			/// Accepts exactly one argument, so zero or several arguments yield the empty stream
			/// and apply falls back. The argument is matched against the Def pattern from an empty
			/// frame. Each resulting frame is then filtered by the Negate guard through label 10 in
			/// call.
			/// </summary>
			public Flowable EvaluateFirst(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					// Label 10 needs env and globals in its state so it can evaluate the guard in
					// env extended by each candidate frame.
					return ProcessExpression(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Guard for the Def rewrite. It yields TRUE only when the head of
			/// UpgradeSupportMigration is FALSE, so any other value of that flag makes closure 3
			/// produce no frames.
			/// </summary>
			public Flowable Negate(Environment env, Globals globals)
			{
				if(env.lookupVariable(UpgradeSymbols.UpgradeSupportMigration).getHead() != Globals.FALSE)
				{
					return Globals.FALSE;
				}
				return Globals.TRUE;
			}
			public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return ProcessTail(exp, cframe, env, globals);
			}
			public Flowable ProcessTail(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// wfeFunctorCheckExpression returns null unless exp is a form headed by
				// DefKeyword. On success, the arguments after the functor go to
				// BindThreeArguments.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DefKeyword)) != null)
				{
					return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires exactly three arguments and binds them in order to NameSymbol, TypeSymbol
			/// and NewKeyword. For example, (DefKeyword x T e) gives Name = x, Type = T and
			/// NewKeyword = e. Two or four arguments yield the empty stream, and the frame itself
			/// is the single solution.
			/// </summary>
			public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp.Length() == 3)
				{
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.NameSymbol, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeSymbol, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewKeyword, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Performs the rewrite for one matched frame. It defines NewName as UnderscoreAtom
			/// appended before the name. It replaces the current Dim statement's modifiers with
			/// PrivateMarker plus the non-access modifiers, and queues a property around NewName
			/// via AddPostStats. Each defineVariable is forced at once because the lookups that
			/// follow read those variables.
			/// </summary>
			public Flowable Solve(Environment env, Globals globals)
			{
				((Sexp)env.defineVariable(UpgradeSymbols.NewName, env.lookupVariable(UpgradeSymbols.StringAppend).apply(((Sexp)VbLiteralAtoms.UnderscoreAtom).crossCons(env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
				// When CurrentStatement is not a DimList form, Mods is an empty segment; otherwise
				// it is that statement's Modifiers.
				Flowable mods = TestRemainder(env, globals).getHead() == Globals.FALSE
					? env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals)
					: MUtils.the_sexecuting(UpgradeSymbols.Modifiers, env.lookupVariable(UpgradeSymbols.CurrentStatement));
				((Sexp)env.defineVariable(UpgradeSymbols.Mods, mods)).forceAllSolutions();

				// PrivateMarker will head NewMods. widerModifiers lists PublicMarker,
				// GlobalModifier, PrivateMarker and FriendModifier, which SegmentMinus removes
				// from Mods below.
				Flowable privateModifier = env.lookupVariable(UpgradeSymbols.PrivateMarker).apply(Compound.nil, null, globals);
				Flowable widerModifiers = env.lookupVariable(UpgradeSymbols.Segment).apply(
					env.lookupVariable(UpgradeSymbols.PublicMarker).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(UpgradeSymbols.GlobalModifier).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(UpgradeSymbols.PrivateMarker).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(UpgradeSymbols.FriendModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals);
				// otherModifiers keeps only the modifiers that are none of the four. For example,
				// Mods (Static, PublicMarker) leaves (Static), and NewMods is then built from
				// PrivateMarker followed by that remainder.
				Flowable otherModifiers = env.lookupVariable(UpgradeSymbols.SegmentMinus).apply(env.lookupVariable(UpgradeSymbols.Mods).crossCons(widerModifiers.crossCons(Compound.nil)), null, globals);
				((Sexp)env.defineVariable(UpgradeSymbols.NewMods, env.lookupVariable(UpgradeSymbols.Segment).apply(privateModifier.crossCons(otherModifiers.crossAppend(Compound.nil)), null, globals))).forceAllSolutions();

				// HasMatches tests the same DimList pattern as TestRemainder, so the statement is
				// rewritten only when Mods was read from it. ResolveSegments below still works on
				// the original Mods, not NewMods.
				if(HasMatches(env, globals).getHead() != Globals.FALSE)
				{
					MUtils.the_sexecuting(UpgradeSymbols.SetModifiers, env.lookupVariable(UpgradeSymbols.CurrentStatement)).apply(env.lookupVariable(UpgradeSymbols.NewMods).crossCons(Compound.nil), null, globals).forceAllSolutions();
				}
				((Sexp)env.defineVariable(UpgradeSymbols.PropertyVisibilityMod, ResolveSegments(env, globals))).forceAllSolutions();

				// Header of the property: VbSubDecl with the visibility from ResolveSegments, the
				// declared type, the original name and two empty segments.
				Flowable declaration = env.lookupVariable(UpgradeSymbols.VbSubDecl).apply(
					env.lookupVariable(UpgradeSymbols.PropertyVisibilityMod).crossCons(
					env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(
					env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(
					env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
				// An empty segment placed between the header and the accessors in the VbProperty
				// call.
				Flowable separator = env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals);

				// Getter: MakePropName combines GetKeyword with the original name.
				Flowable getterName = env.lookupVariable(UpgradeSymbols.MakePropName).apply(((Sexp)VbLiteralAtoms.GetKeyword).crossCons(env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(Compound.nil)), null, globals);
				// The condition tests whether Id(NewName) Is Nothing. createInstance is a
				// one-statement Seq that assigns the bound NewKeyword expression to Id(NewName).
				Flowable isNothing = env.lookupVariable(UpgradeSymbols.VbIsOperator).apply(
					env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.NewName).crossCons(Compound.nil), null, globals).crossCons(
					env.lookupVariable(UpgradeSymbols.NothingKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable createInstance = env.lookupVariable(UpgradeSymbols.SeqKeyword).apply(
					env.lookupVariable(UpgradeSymbols.AssignOperator).apply(
						env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.NewName).crossCons(Compound.nil), null, globals).crossCons(
						env.lookupVariable(UpgradeSymbols.NewKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				// IfKeyword receives only the condition and the creation block, so no else branch
				// is built.
				Flowable ifStatement = env.lookupVariable(UpgradeSymbols.IfKeyword).apply(isNothing.crossCons(createInstance.crossCons(Compound.nil)), null, globals);
				Flowable returnStatement = env.lookupVariable(UpgradeSymbols.ReturnKeyword).apply(
					env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.NewName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
				// The creation check comes before the return, so the getter returns Id(NewName)
				// after it may have been assigned.
				Flowable getterBody = env.lookupVariable(UpgradeSymbols.SeqKeyword).apply(ifStatement.crossCons(returnStatement.crossCons(Compound.nil)), null, globals);
				Flowable getter = env.lookupVariable(UpgradeSymbols.VbSubDecl).apply(
					env.lookupVariable(UpgradeSymbols.PropertyVisibilityMod).crossCons(
					env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(
					getterName.crossCons(
					env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals).crossCons(
					getterBody.crossCons(Compound.nil)))))), null, globals);

				// Setter: named from SetKeyword and the original name and typed VoidType. Its body
				// assigns the identifier produced by GenerateCaseSensitiveValueString to
				// Id(NewName).
				Flowable setterName = env.lookupVariable(UpgradeSymbols.MakePropName).apply(((Sexp)VbLiteralAtoms.SetKeyword).crossCons(env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(Compound.nil)), null, globals);
				Flowable assignValue = env.lookupVariable(UpgradeSymbols.AssignOperator).apply(
					env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.NewName).crossCons(Compound.nil), null, globals).crossCons(
					env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.GenerateCaseSensitiveValueString).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable setterBody = env.lookupVariable(UpgradeSymbols.SeqKeyword).apply(assignValue.crossCons(Compound.nil), null, globals);
				Flowable setter = env.lookupVariable(UpgradeSymbols.VbSubDecl).apply(
					env.lookupVariable(UpgradeSymbols.PropertyVisibilityMod).crossCons(
					env.lookupVariable(UpgradeSymbols.VoidType).apply(Compound.nil, null, globals).crossCons(
					setterName.crossCons(
					env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals).crossCons(
					setterBody.crossCons(Compound.nil)))))), null, globals);

				// VbProperty takes its arguments in this order: visibility, header, separator,
				// getter, setter and a Nop.
				Flowable property = env.lookupVariable(UpgradeSymbols.VbProperty).apply(
					env.lookupVariable(UpgradeSymbols.PropertyVisibilityMod).crossCons(
					declaration.crossCons(
					separator.crossCons(
					getter.crossCons(
					setter.crossCons(
					env.lookupVariable(UpgradeSymbols.NopKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
				// The property is not returned. It is passed to StatementsControl through
				// AddPostStats and forced immediately.
				MUtils.the_sexecuting(UpgradeSymbols.AddPostStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(property.crossCons(Compound.nil), null, globals).forceAllSolutions();

				// The value returned replaces the matched form: a Def of NewName with the original
				// TypeSymbol and NothingKeyword() as its value, so the object is created only
				// inside the getter.
				return env.lookupVariable(UpgradeSymbols.DefKeyword).apply(
					env.lookupVariable(UpgradeSymbols.NewName).crossCons(
					env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(
					env.lookupVariable(UpgradeSymbols.NothingKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			}
			/// <summary>
			/// Derives the property visibility from Mods. If Mods is a SegmentAtom that contains
			/// one of the four access modifiers, the leftmost one goes through ToRes and is wrapped
			/// in a segment. Otherwise PublicModifier is used inside a type declaration, and an
			/// empty segment elsewhere.
			/// </summary>
			public Flowable ResolveSegments(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.Mods).getHead();
				Flowable match = null;
				Frame frame = PairFrame.nil;
				// Example: for Mods (Static, PrivateMarker), Static fails all four tests and the
				// scan advances. PrivateMarker then matches, so VisibilityMod is PrivateMarker and
				// Symbol1 covers (Static).
				if((match = MatchSegmentAtom(head, frame, env, globals)) != KStream.theEmptyStream)
				{
					// Only the first frame is used. Adjoining it makes VisibilityMod visible to
					// the lookup on the next line.
					env = env.adjoin(((Frame)match.getHead()));
					return env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.VisibilityMod).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
				}
				// IdentityFrame always returns the starting frame, so this branch depends only on
				// FilterMatch's test of ProcessingTypeDecl.
				if((match = FilterMatch(IdentityFrame(head, frame, env, globals), env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)match.getHead()));
					return env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.PublicModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
				}
				return env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals);
			}
			/// <summary>
			/// Keeps matchresult when ProcessingTypeDecl, read in env extended by that frame, is a
			/// single non-FALSE value, and drops it on FALSE or an empty value. For several values,
			/// label 8 yields the frame once per non-FALSE value.
			/// </summary>
			public Flowable FilterMatch(Flowable matchresult, Environment env, Globals globals)
			{
				if(matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				Flowable result = GetFlag(env.adjoin(((Frame)matchresult)), globals);
				if(result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if(result.isSingletonStream())
				{
					if(result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
				}
				return result;
			}
			/// <summary>
			/// Reads ProcessingTypeDecl, the flag that FilterMatch tests; RunProgram also reads
			/// this variable directly.
			/// </summary>
			public Flowable GetFlag(Environment env, Globals globals)
			{
				return env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl);
			}
			/// <summary>
			/// Pattern step that accepts any exp and adds no binding.
			/// </summary>
			public Flowable IdentityFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			/// <summary>
			/// Only a SegmentAtom can match; its items are scanned as a list obtained from
			/// segmentValue.
			/// </summary>
			public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp is SegmentAtom)
				{
					return MatchSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return CollectSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Searches for a split of exp into three parts. A prefix is bound to Symbol1, one
			/// access modifier to VisibilityMod, and the remaining items to Symbol2. iseg marks the
			/// start of the original list, and the segment end moves forward with exp.
			/// </summary>
			public Flowable CollectSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame startFrame = cframe;
				Flowable result = null;
				// One SegmentAtom object is bound to Symbol1 and then mutated by setEnd. The
				// binding therefore tracks the advancing prefix without being re-added.
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol1, segment));
				while(exp != Compound.nil)
				{
					// The first position that matches returns at once. Later splits are produced
					// lazily by label 7, which restarts one item further from startFrame with a
					// new SegmentAtom.
					if((result = FlatMapRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return result.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, startFrame, env, globals }));
					}
					exp = exp.cdr;
					segment.setEnd(exp);
				}
				// At the end of the list FlatMapRest sees nil and yields the empty stream. An
				// empty Mods, or one with no access modifier, therefore fails.
				return FlatMapRest(exp, cframe, env, globals);
			}
			/// <summary>
			/// Tries the current item as the access modifier and, for each frame, binds the items
			/// after it through label 6.
			/// </summary>
			public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					return EvaluateOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddRestBinding(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds Symbol2 to all of exp as a segment ending at nil, so any rest, including nil,
			/// matches.
			/// </summary>
			public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(UpgradeSymbols.Symbol2, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// Tries the four modifier patterns on exp. For each frame, label 5 binds exp itself as
			/// VisibilityMod.
			/// </summary>
			public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return InterleaveTerms(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
			}
			public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.VisibilityMod, exp));
				return cframe;
			}
			/// <summary>
			/// Tries PublicMarker first, then lazily tries GlobalModifier, PrivateMarker and
			/// FriendModifier through labels 4, 3 and 2, interleaving all the resulting streams.
			/// </summary>
			public Flowable InterleaveTerms(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFirstTerm(exp, cframe, env, globals).interleave(new GenericPromise(this, 4, new object[] { exp, cframe, env, globals }));
			}
			/// <summary>
			/// Label 2 step: delegates to the FriendModifier test.
			/// </summary>
			public Flowable MatchAndParseTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEmptyPrefix(exp, cframe, env, globals);
			}
			/// <summary>
			/// Label 3 step: delegates to the PrivateMarker test.
			/// </summary>
			public Flowable ParseTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSuffix(exp, cframe, env, globals);
			}
			/// <summary>
			/// Label 4 step: delegates to the GlobalModifier test.
			/// </summary>
			public Flowable ParseChoice(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchAltPrefix(exp, cframe, env, globals);
			}
			public Flowable MatchEmptyPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Matches only a FriendModifier form, and CheckEmptyEnd rejects it if it carries
				// any argument.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.FriendModifier)) != null)
				{
					return CheckEmptyEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable CheckEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Compound.nil)
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchSuffix(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Matches only a PrivateMarker form with no arguments.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateMarker)) != null)
				{
					return CheckSuffixEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable CheckSuffixEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Compound.nil)
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchAltPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Matches only a GlobalModifier form with no arguments.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.GlobalModifier)) != null)
				{
					return CheckAltEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable CheckAltEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Compound.nil)
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchFirstTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Matches only a PublicMarker form with no arguments.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PublicMarker)) != null)
				{
					return CheckFirstEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable CheckFirstEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Compound.nil)
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// TRUE when the head of CurrentStatement is a DimList form with any number of
			/// arguments. The Rest binding in AddGroupBinding accepts any remainder.
			/// </summary>
			public Flowable HasMatches(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
				Frame frame = PairFrame.nil;
				if(MatchFirstGroup(head, frame, env, globals) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}
				return Globals.FALSE;
			}
			public Flowable MatchFirstGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DimList)) != null)
				{
					return BindGroup(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindGroup(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddGroupBinding(exp, exp, cframe, env, globals);
			}
			public Flowable AddGroupBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// Same DimList test as HasMatches, used in Solve to choose where Mods comes from.
			/// </summary>
			public Flowable TestRemainder(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
				Frame frame = PairFrame.nil;
				if(MatchRemainder(head, frame, env, globals) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}
				return Globals.FALSE;
			}
			public Flowable MatchRemainder(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DimList)) != null)
				{
					return ProcessRemainder(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable ProcessRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddRemainderBinding(exp, exp, cframe, env, globals);
			}
			public Flowable AddRemainderBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// Pattern for closure 2: exactly one argument, bound to SymbolD. LookupHead then
			/// returns it from env extended with that frame.
			/// </summary>
			public Flowable BindHead(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					frame = frame.addBinding(new Binding(UpgradeSymbols.SymbolD, exp.car));
					return frame;
				}
				return KStream.theEmptyStream;
			}
			public Flowable LookupHead(Environment env, Globals globals)
			{
				return env.lookupVariable(UpgradeSymbols.SymbolD);
			}
			/// <summary>
			/// Closure 1 processes the declaration of VarName with type TypeSymbol. It reports the
			/// variable, optionally activates COM-freeing rules, computes NewType and chooses the
			/// final name through the renaming table. It logs unknown types and computes the New
			/// part. It ends with a field definition outside sub bodies or a local definition
			/// through FinishQuery.
			/// </summary>
			public Flowable RunProgram(Environment env, Globals globals)
			{
				// StartVariable opens the report entity that EndEntity closes further down.
				MUtils.the_sexecuting(UpgradeSymbols.StartVariable, env.lookupVariable(UpgradeSymbols.ReportManager)).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil), null, globals).forceAllSolutions();

				// freeComObject stays FALSE unless the SwFeatureFreeComObjects switch is on. In
				// that case it takes the result of ChecksIfActivexNotStructNorEnum for the type.
				Flowable freeComObject = Globals.FALSE;
				if(MUtils.the_sexecuting(UpgradeSymbols.IsFeatureOn, env.lookupVariable(UpgradeSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(UpgradeSymbols.SwFeatureFreeComObjects).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					freeComObject = env.lookupVariable(UpgradeSymbols.ChecksIfActivexNotStructNorEnum).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
				}
				if(freeComObject.getHead() != Globals.FALSE)
				{
					env.lookupVariable(UpgradeSymbols.ActivateFreeComObjRules).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil), null, globals).forceAllSolutions();
				}

				((Sexp)env.defineVariable(UpgradeSymbols.TmpType, Compound.nil)).forceAllSolutions();
				// For a VbUserType, TmpType is the type's Clone result; otherwise TmpType is
				// TypeSymbol itself. NewType is then ToRes of TmpType.
				if(TestSentinel(env, globals).getHead() == Globals.FALSE)
				{
					env.setVariable(UpgradeSymbols.TmpType, env.lookupVariable(UpgradeSymbols.TypeSymbol)).forceAllSolutions();
				}
				else
				{
					env.setVariable(UpgradeSymbols.TmpType, MUtils.the_sexecuting(UpgradeSymbols.Clone, env.lookupVariable(UpgradeSymbols.TypeSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
				}
				((Sexp)env.defineVariable(UpgradeSymbols.NewType, env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.TmpType).crossCons(Compound.nil), null, globals))).forceAllSolutions();

				// The starting RenamedName is the answer of RenameIfNecessary for
				// IdMarker(RenamesToName()), with TRUE as the second argument.
				Flowable renamesTo = env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.RenamesToName).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
				((Sexp)env.defineVariable(UpgradeSymbols.RenamedName, MUtils.the_sexecuting(UpgradeSymbols.RenameIfNecessary, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(renamesTo.crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)), null, globals))).forceAllSolutions();

				Flowable renamed = env.lookupVariable(UpgradeSymbols.RenamedName);
				// RenamedSuffix is appended to VarName only when all four checks hold. The module
				// of the variable must be a string, and TypeDeclInfo must hold an entry for
				// module, DotAtom and VarName. Neither ProcessingSubBody nor ProcessingTypeDecl
				// may be set. The && chain skips the hash lookup when the module is not a string.
				if(env.lookupVariable(UpgradeSymbols.IsString).apply(MUtils.the_sexecuting(UpgradeSymbols.GetModule, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
					&& env.lookupVariable(UpgradeSymbols.IsNull).apply(
						env.lookupVariable(UpgradeSymbols.GetHash).apply(
							env.lookupVariable(UpgradeSymbols.StringAppend).apply(
								MUtils.the_sexecuting(UpgradeSymbols.GetModule, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(
								((Sexp)VbLiteralAtoms.DotAtom).crossCons(
								env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))), null, globals).crossCons(
							env.lookupVariable(UpgradeSymbols.TypeDeclInfo).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
					&& env.lookupVariable(UpgradeSymbols.ProcessingSubBody).getHead() == Globals.FALSE
					&& env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() == Globals.FALSE)
				{
					renamed = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(((Sexp)VbLiteralAtoms.RenamedSuffix).crossCons(Compound.nil)), null, globals);
				}
				// RenamedName must be set before SelectBranch, which returns it unchanged unless
				// IsRenames is a RenamesToMarker form.
				env.setVariable(UpgradeSymbols.RenamedName, renamed).forceAllSolutions();
				env.setVariable(UpgradeSymbols.RenamedName, SelectBranch(env, globals)).forceAllSolutions();

				// Inside a sub body, a name that changed is registered in SymbolTableMap by
				// SetRenamesLocalVar with the old and new names.
				if(env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
					&& env.lookupVariable(UpgradeSymbols.ProcessingSubBody).getHead() != Globals.FALSE)
				{
					MUtils.the_sexecuting(UpgradeSymbols.SetRenamesLocalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(Compound.nil)), null, globals).forceAllSolutions();
				}

				// Inside a type declaration, GetRenamedName resolves the name again. It receives
				// the key CurrentModuleName, DotAtom, ProcessingTypeDeclName, DotAtom, VarName,
				// together with the current RenamedName and the table's FieldKeyword, and replaces
				// the earlier result.
				if(env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() != Globals.FALSE)
				{
					Flowable qualifiedName = env.lookupVariable(UpgradeSymbols.StringAppend).apply(
						env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(
						((Sexp)VbLiteralAtoms.DotAtom).crossCons(
						env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclName).crossCons(
						((Sexp)VbLiteralAtoms.DotAtom).crossCons(
						env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))))), null, globals);
					env.setVariable(UpgradeSymbols.RenamedName, MUtils.the_sexecuting(UpgradeSymbols.GetRenamedName, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(
						qualifiedName.crossCons(
						env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(
						MUtils.the_sexecuting(UpgradeSymbols.FieldKeyword, env.lookupVariable(UpgradeSymbols.RenamingTable)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
				}

				// Unknown types are reported through BuildQuery, except a VbUserType whose name
				// equals CurrentModuleName while a web class is being migrated. The && chain calls
				// GetStr only after the first two tests pass.
				if(MUtils.the_sexecuting(UpgradeSymbols.IsUnknownType, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					bool ownWebClassType = TestBody(env, globals).getHead() != Globals.FALSE
						&& env.lookupVariable(UpgradeSymbols.IsMigratingWebClass).getHead() != Globals.FALSE
						&& env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetStr, env.lookupVariable(UpgradeSymbols.TypeSymbol)).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE;
					if(!ownWebClassType)
					{
						BuildQuery(env, globals).forceAllSolutions();
					}
				}

				// keepsType is ProcessingTypeDecl OR TmpType being (TypeMarker ErrObjectName).
				// Label 1 evaluates the second test only when the flag is FALSE, and a symbolic
				// flag throws. When keepsType holds, NewPart is an empty segment; otherwise
				// NewPart is ToRes(NewMarker(TypeSymbol)).
				Flowable keepsType = env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
				Flowable newPart = keepsType.getHead() == Globals.FALSE
					? env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.NewMarker).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
					: env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals);
				((Sexp)env.defineVariable(UpgradeSymbols.NewPart, newPart)).forceAllSolutions();
				// EndEntity runs before the definition is built, closing the entity opened by
				// StartVariable.
				MUtils.the_sexecuting(UpgradeSymbols.EndEntity, env.lookupVariable(UpgradeSymbols.ReportManager)).apply(Compound.nil, null, globals).forceAllSolutions();

				// Outside a sub body, a Def of RenamedName and NewType followed by NewPart is
				// passed to GeneratePropertyForField. Inside a sub body, FinishQuery builds the
				// result instead.
				if(env.lookupVariable(UpgradeSymbols.ProcessingSubBody).getHead() == Globals.FALSE)
				{
					Flowable field = env.lookupVariable(UpgradeSymbols.DefKeyword).apply(
						env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(
						env.lookupVariable(UpgradeSymbols.NewType).crossCons(
						env.lookupVariable(UpgradeSymbols.NewPart).crossAppend(Compound.nil))), null, globals);
					return env.lookupVariable(UpgradeSymbols.GeneratePropertyForField).apply(field.crossCons(Compound.nil), null, globals);
				}
				return FinishQuery(env, globals);
			}
			/// <summary>
			/// Registers VarName with its dot-reduced type through NotifyDeclaredVar. It then
			/// returns a Def whose name passes through RenamesLocalVar, or a Nop when TypeSymbol
			/// equals VariantMarker().
			/// </summary>
			public Flowable FinishQuery(Environment env, Globals globals)
			{
				MUtils.the_sexecuting(UpgradeSymbols.NotifyDeclaredVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
				if(env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.VariantMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
				{
					return env.lookupVariable(UpgradeSymbols.DefKeyword).apply(
						MUtils.the_sexecuting(UpgradeSymbols.RenamesLocalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(Compound.nil), null, globals).crossCons(
						env.lookupVariable(UpgradeSymbols.NewType).crossCons(
						env.lookupVariable(UpgradeSymbols.NewPart).crossAppend(Compound.nil))), null, globals);
				}
				return env.lookupVariable(UpgradeSymbols.NopKeyword).apply(Compound.nil, null, globals);
			}
			/// <summary>
			/// Label 1 step of the OR in RunProgram. A non-FALSE value is returned as the result,
			/// and FALSE falls through to TestCondition, whose value label 0 reduces.
			/// </summary>
			public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
			{
				if(arg.symbolicP())
				{
					throw new UnknownErrorException("Condition not reducible to constant");
				}
				if(arg == Globals.FALSE)
				{
					return TestCondition(env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
				}
				return arg;
			}
			/// <summary>
			/// TRUE when the head of TmpType is a TypeMarker form whose only argument equals
			/// ErrObjectName. (TypeMarker X) or a two-argument form gives FALSE.
			/// </summary>
			public Flowable TestCondition(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.TmpType).getHead();
				Frame frame = PairFrame.nil;
				if(MatchConditionPattern(head, frame, env, globals) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}
				return Globals.FALSE;
			}
			public Flowable MatchConditionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeMarker)) != null)
				{
					return CheckConditionBody(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable CheckConditionBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp)VbLiteralAtoms.ErrObjectName))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Label 0 step: returns the condition value itself, FALSE included, and throws on a
			/// symbolic value.
			/// </summary>
			public Flowable ReduceConstant(Sexp arg, Environment env, Globals globals)
			{
				if(arg.symbolicP())
				{
					throw new UnknownErrorException("Condition not reducible to constant");
				}
				if(arg == Globals.FALSE)
				{
					return Globals.FALSE;
				}
				return arg;
			}
			/// <summary>
			/// TRUE when the head of TypeSymbol is a VbUserType according to AMHelper.isType.
			/// RunProgram uses it in the web class test.
			/// </summary>
			public Flowable TestBody(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.TypeSymbol).getHead();
				if(MatchBody(head, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}
				return Globals.FALSE;
			}
			public Flowable MatchBody(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				if(!AMHelper.isType(UpgradeSymbols.VbUserType, expr, env, globals))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Formats the type into MsgTypeName. Only when MsgTypeName is a StringAtom does it log
			/// LogmObjNotUpgraded with that name and the IdsObject string resource. Otherwise it
			/// returns nil without logging.
			/// </summary>
			public Flowable BuildQuery(Environment env, Globals globals)
			{
				((Sexp)env.defineVariable(UpgradeSymbols.MsgTypeName, MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
				if(CheckMatches(env, globals).getHead() == Globals.FALSE)
				{
					return Compound.nil;
				}
				return env.lookupVariable(UpgradeSymbols.LogEwi).apply(
					env.lookupVariable(UpgradeSymbols.LogmObjNotUpgraded).crossCons(
					env.lookupVariable(UpgradeSymbols.MsgTypeName).crossCons(
					env.lookupVariable(UpgradeSymbols.GetStringRes).apply(env.lookupVariable(UpgradeSymbols.IdsObject).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			}
			/// <summary>
			/// Any StringAtom in MsgTypeName matches, because AddStringBinding binds its whole char
			/// list to SymbolS.
			/// </summary>
			public Flowable CheckMatches(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.MsgTypeName).getHead();
				Frame frame = PairFrame.nil;
				if(MatchStringAtom(head, frame, env, globals) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}
				return Globals.FALSE;
			}
			public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp is StringAtom)
				{
					return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddStringBinding(exp, exp, cframe, env, globals);
			}
			public Flowable AddStringBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(UpgradeSymbols.SymbolS, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// If IsRenames is a RenamesToMarker form with at least one argument, its first
			/// argument is returned as the name. Otherwise the RenamedName set just before the call
			/// is kept.
			/// </summary>
			public Flowable SelectBranch(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.IsRenames).getHead();
				Flowable match = null;
				Frame frame = PairFrame.nil;
				if((match = MatchBranchHead(head, frame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)match.getHead()));
					return env.lookupVariable(UpgradeSymbols.NewName);
				}
				return env.lookupVariable(UpgradeSymbols.RenamedName);
			}
			public Flowable MatchBranchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.RenamesToMarker)) != null)
				{
					return MatchBranchArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// A RenamesToMarker form with no arguments fails. Arguments after the first are bound
			/// to VbctrlFlag, which SelectBranch does not read.
			/// </summary>
			public Flowable MatchBranchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewName, exp.car));
				exp = exp.cdr;
				return AddBranchBinding(exp, exp, cframe, env, globals);
			}
			public Flowable AddBranchBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(UpgradeSymbols.VbctrlFlag, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// Same VbUserType check as TestBody. Here it decides whether TypeSymbol is cloned
			/// before ToRes.
			/// </summary>
			public Flowable TestSentinel(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.TypeSymbol).getHead();
				if(MatchSentinel(head, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}
				return Globals.FALSE;
			}
			public Flowable MatchSentinel(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				if(!AMHelper.isType(UpgradeSymbols.VbUserType, expr, env, globals))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Closure 0: builds a DimNewMarker declaration from the extracted type name.
			/// DimListInsDecl receives FALSE, that declaration, Self and the current DimListDecls,
			/// and its result is stored back into DimListDecls.
			/// </summary>
			public Flowable RunChoices(Environment env, Globals globals)
			{
				((Sexp)env.defineVariable(UpgradeSymbols.TypeName, ChooseAlternative(env, globals))).forceAllSolutions();
				Flowable newDeclaration = ((Sexp)VbLiteralAtoms.DimNewMarker).apply(env.lookupVariable(UpgradeSymbols.TypeName).crossCons(Compound.nil), null, globals);
				return env.setVariable(UpgradeSymbols.DimListDecls, env.lookupVariable(UpgradeSymbols.DimListInsDecl).apply(
					((Sexp)Globals.FALSE).crossCons(
					newDeclaration.crossCons(
					env.lookupVariable(UpgradeSymbols.Self).crossCons(
					env.lookupVariable(UpgradeSymbols.DimListDecls).crossCons(Compound.nil)))), null, globals));
			}
			/// <summary>
			/// Takes the single argument x of a (TypeMarker x) value returned by ReduceTypeDots;
			/// any other shape gives VbLiteralAtoms.EmptyString.
			/// </summary>
			public Flowable ChooseAlternative(Environment env, Globals globals)
			{
				Sexp head = env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).getHead();
				Flowable match = null;
				Frame frame = PairFrame.nil;
				if((match = MatchAlternative(head, frame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)match.getHead()));
					return env.lookupVariable(UpgradeSymbols.SymbolX);
				}
				return VbLiteralAtoms.EmptyString;
			}
			public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeMarker)) != null)
				{
					return BindAlternative(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Resumes deferred steps. Each label matches a GenericInternalFunction or
			/// GenericPromise created above, whose state array holds the values captured there in
			/// that order. Labels 11 and 10 serve closure 3, 9 and 8 filter a frame by a flag
			/// value, 7 to 2 continue the modifier scan, and 1 and 0 evaluate the OR in RunProgram.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result = null;
				
				switch(label)
				{
					case 11:
					
						// Label 11 extends the closure's own env rather than one from state. It
						// stores the result in the static InternalFunction.addjoinresult before
						// solving.
						InternalFunction.addjoinresult = 
							env.adjoin(((Frame)arg.getHead()));
						result = Solve(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 10:
						// The guard runs in the captured env extended by the candidate frame. When
						// the guard is a single non-FALSE value, the frame itself is the result.
						Flowable condition = Negate(((Environment)state[0]).adjoin(((Frame)arg)), (Globals)state[1]);
						if((condition == KStream.theEmptyStream))
						{
							result = KStream.theEmptyStream;
						}
						else
						{
							if(condition.isSingletonStream())
							{
								if((condition != Globals.FALSE))
								{
									return arg;
								}
								else
								{
									result = KStream.theEmptyStream;
								}
							}
							else
							{
								// A guard with several values keeps the frame once per non-FALSE
								// value through label 9.
								return condition.flatmap(new GenericInternalFunction(this, 9, new object[] { arg }));
							}
						}
						break;
					case 9:
						if((arg != Globals.FALSE))
						{
							result = ((Flowable)state[0]);
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
					case 8:
						if((arg != Globals.FALSE))
						{
							result = ((Flowable)state[0]);
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
					case 7:
						
						// Continues the segment scan one item past state[0], keeping the original
						// start in state[1] and the frame from before Symbol1 was bound.
						result = CollectSegment(((Compound)state[0]).cdr, (Compound)state[1], ((Frame)state[2]), (Environment)state[3], (Globals)state[4]);
						break;
					case 6:
						
						result = BindRest(((Compound)state[0]), ((Frame)arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 5:
						
						result = BindOperand(((Sexp)state[0]), ((Frame)arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 4:
						// Label 4 tries GlobalModifier and defers PrivateMarker to label 3, which
						// then defers FriendModifier to label 2.
						Flowable choices = ParseChoice(((Sexp)state[0]), ((Frame)state[1]), (Environment)state[2], (Globals)state[3]);
						result = choices.interleave(new GenericPromise(this, 3, new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 3:
						Flowable terms = ParseTerm(((Sexp)state[0]), ((Frame)state[1]), (Environment)state[2], (Globals)state[3]);
						result = terms.interleave(new GenericPromise(this, 2, new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 2:
						
						result = MatchAndParseTerm(((Sexp)state[0]), ((Frame)state[1]), (Environment)state[2], (Globals)state[3]);
						break;
					case 1:
						
						result = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
						break;
					case 0:
						
						result = ReduceConstant(arg, (Environment)state[0], (Globals)state[1]);
						break;
				}
				return result;
			}
			/// <summary>
			/// Dispatches on closureid. For closure 3, a plain call solves only the first frame,
			/// while a call through CallXOperator solves every frame lazily via label 11. Closures
			/// 0 and 1 accept only nil arguments, and closure 2 accepts exactly one argument.
			/// </summary>
			public override Flowable apply(Compound args,Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable arg = null;
				switch(closureid)
				{
					case 3:
						arg = EvaluateFirst(args, env, globals);
						if((arg != KStream.theEmptyStream))
						{
							if((exp != UpgradeSymbols.CallXOperator))
							{
								result = Solve(env.adjoin(((Frame)arg.getHead())), globals);
							}
							else
							{
								result = arg.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
							}
						}
						break;
					case 2:
						arg = BindHead(args, env, globals);
						if((arg != KStream.theEmptyStream))
						{
							result = LookupHead(env.adjoin(((Frame)arg.getHead())), globals);
						}
						break;
					case 1:
						if((args == Compound.nil))
						{
							arg = PairFrame.nil;
							result = RunProgram(env.adjoin(((Frame)arg.getHead())), globals);
						}
						else
						{
							arg = KStream.theEmptyStream;
						}
						break;
					case 0:
						if((args == Compound.nil))
						{
							arg = PairFrame.nil;
							result = RunChoices(env.adjoin(((Frame)arg.getHead())), globals);
						}
						else
						{
							arg = KStream.theEmptyStream;
						}
						break;
				}
				// Handles arguments that fit no pattern. Through CallXOperator the rule yields no
				// solutions, a SymbolAtom in exp is returned as the value, and anything else
				// raises OutOfTheLanguageException.
				if((arg == KStream.theEmptyStream))
				{
					if((exp == UpgradeSymbols.CallXOperator))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if((exp is SymbolAtom))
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
			/// A copy keeps closureid but is bound to the given env, and globals is passed as null.
			/// </summary>
			public override ClosureAtom getcopy(Environment env){return new RuleClosure4(this.closureid, env, null);}
		}
	}
	#endregion
	#endregion
}
