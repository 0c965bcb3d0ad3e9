/*
 * Rewrites expressions for three properties, selected by TitleKey, RevisionKey and ProductNameKey,
 * by matching the one argument a closure receives against two patterns. A two-operand dot access
 * is replaced by a chain of dot applications over fixed keys from AppSettingAtoms. An equals
 * assignment whose target is a dot access is instead passed to LogWasNotUpgraded, together with
 * the rebuilt original and a new zero-argument closure that builds an assignment replacement when
 * invoked. closureid picks the behavior: 0, 2 and 4 match and translate an argument, while 1, 3
 * and 5 are the deferred builders. Matchers bind pattern variables into frames and report failure
 * with KStream.theEmptyStream, and the assignment matcher continues through flatmap into call,
 * whose label picks the value binder.
 */
namespace Zenletia.VBUpgrade.AmbClosures
{
	using System;

	/// <summary>
	/// A closure atom whose closureid selects one of six behaviors in apply. getcopy keeps the id,
	/// so a copy made for another environment behaves the same. The Title, Revision and ProductName
	/// method groups have the same structure. They differ only in the keys they emit, the closure
	/// ids they create, the call labels they hand to flatmap, and the number of dot levels in the
	/// access result.
	/// </summary>
	[Serializable]
	public class AppInfoPropertyClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument. It returns a frame binding Expression to that argument, or
		/// theEmptyStream when args is empty or has two or more elements. For args (e) the result
		/// is the frame {Expression: e}. For () or (a b) it is theEmptyStream, which makes apply
		/// fall back to its handling of exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTitleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so the returned frame holds only the Expression
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a one-element list: args is not nil and its tail is nil.
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The caller later takes getHead() of this result and casts it to Frame before
				// adjoining it to the environment.
				tmpFrame = tmpFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return tmpFrame;
			}
			

			// Failure marker. apply compares against this instance by reference, not by content.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached from apply with closureid 4 after MatchTitleArguments succeeded, so env already
		/// holds the Expression binding that the body reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateTitle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TranslateTitleBody(env, globals);
		}
		/// <summary>
		/// Tries the access pattern first and then the assignment pattern. It returns the rebuilt
		/// dot chain for an access and the logger's result for an assignment. When neither pattern
		/// matches, it returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateTitleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The single argument bound by MatchTitleArguments. getHead takes its value out of the
			// stream that the lookup returns.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundL = env.lookupVariable(LispSymbols.Expression).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame PF0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Access pattern: a DotMarker form with exactly two operands, which are bound to
			// XVariable and YVariable. The operands are not inspected, so any two-operand dot form
			// matches here. Matching starts from the empty frame PF0.
			if ((object) (tmpFlow0 = MatchTitleAccess(boundL, PF0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Layers the X/Y frame over env. The matcher's result is turned into a Frame
				// through getHead and a cast through object.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow0.getHead());
				// Three separate lookups of the same DotKeyword value, one per nesting level.
				// WrappedAnd324 wraps the innermost pair, WrappedAnd323 the middle level and
				// WrappedAnd322 the outermost.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd322 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd323 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd324 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply5 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl53;
				// On first use this creates the one-element list (MyKey) and stores it in a shared
				// static field. Every later call, from this or any other method that reads
				// UnusedCompound25, reuses that same list instance.
				if (AppSettingAtoms.UnusedCompound25 != null)
				    argl53 = AppSettingAtoms.UnusedCompound25;
				else
				{
						argl53 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.MyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound25 = argl53;
				}
				// IdKeyword applied to (MyKey). A null exp is passed, and globals comes from the
				// caller.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply6 = apply5.apply(argl53, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply7 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl54;
				if (AppSettingAtoms.UnusedCompound24 != null)
				    argl54 = AppSettingAtoms.UnusedCompound24;
				else
				{
						argl54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.ApplicationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound24 = argl54;
				}
				// Innermost level: DotKeyword applied to (Id(MyKey) Id(ApplicationKey)). Each
				// crossCons chain ending in Compound.nil forms the argument list, here two
				// elements long.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow50 = WrappedAnd324.apply(apply6.crossCons(apply7.apply(argl54, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply8 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl55;
				if (AppSettingAtoms.UnusedCompound23 != null)
				    argl55 = AppSettingAtoms.UnusedCompound23;
				else
				{
						argl55 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.InfoKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound23 = argl55;
				}

				// Wraps the previous result with Id(InfoKey), giving Dot(Dot(Id(MyKey),
				// Id(ApplicationKey)), Id(InfoKey)).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow51 = WrappedAnd323.apply(tmpFlow50.crossCons(apply8.apply(argl55, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply9 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl56;
				// The (TitleKey) list is cached in UnusedCompound17, which BuildTitleAssignment
				// also reads and fills.
				if (AppSettingAtoms.UnusedCompound17 != null)
				    argl56 = AppSettingAtoms.UnusedCompound17;
				else
				{
						argl56 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.TitleKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound17 = argl56;
				}
				// Outermost level: appending Id(TitleKey) gives Dot(Dot(Dot(Id(MyKey),
				// Id(ApplicationKey)), Id(InfoKey)), Id(TitleKey)). The chain is built from fixed
				// keys alone, so two different matched dot accesses produce the same result.
				return WrappedAnd322.apply(tmpFlow51.crossCons(apply9.apply(argl56, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Assignment pattern: an EqualsMarker form whose first operand is a two-operand
				// DotMarker form, bound to X and Y, and whose only remaining operand is bound to
				// ZVariable. Success is tested by reference against theEmptyStream.
				if ((object) (tmpFlow0 = MatchTitleAssignment(boundL, PF0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The adjoined frame holds X, Y and Z. The closure created next captures this
					// env, which lets its later BuildTitleAssignment call look them up.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow0.getHead());

					// Closure id 5 makes apply run BuildTitleAssignment when it is called with no
					// arguments. The closure is only built here; nothing in this method invokes
					// it.
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom ClosureAtom5 = new AppInfoPropertyClosure(5, env, globals);

					// The logger is found in the environment like every other operator here, so
					// its behavior depends on what env binds to LogWasNotUpgraded.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply11 = env.lookupVariable(LispSymbols.LogWasNotUpgraded);

					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply12 = env.lookupVariable(LispSymbols.EqualsMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply13 = env.lookupVariable(LispSymbols.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply14 = env.lookupVariable(LispSymbols.XVariable);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply15 = env.lookupVariable(LispSymbols.YVariable);
					// The two-element list (X Y), which is fed to the DotMarker value to rebuild
					// the matched target.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply16 = apply14.crossCons(apply15.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply17 = env.lookupVariable(LispSymbols.ZVariable);
					// The list (Dot(X, Y) Z), which is fed to the EqualsMarker value to rebuild
					// the whole matched assignment.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply18 = apply13.apply(apply16, null, globals).crossCons(apply17.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					// Argument list for the logger: (TitleKey, Equals(Dot(X, Y), Z), closure). The
					// middle element reconstructs the matched assignment from its bound parts by
					// applying the EqualsMarker and DotMarker values found in env.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply19 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.TitleKey).crossCons(apply12.apply(apply18, null, globals).crossCons(ClosureAtom5.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
					// The translation result is whatever LogWasNotUpgraded returns for that list.
					return apply11.apply(apply19, null, globals);
				}

				// Neither pattern matched. Compound.nil is returned here rather than
				// theEmptyStream, and apply's fallback does not run because it tests tmpFlow,
				// which held a successful argument match.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Run through apply with closureid 5, over the environment captured in TranslateTitleBody,
		/// so XVariable and ZVariable resolve to the matched target object and the assigned value.
		/// It builds AssignOp(Dot(ToResArrow(X, WithoutMap()), Id(TitleKey)), ToResArrow(Z)). Each
		/// operator is looked up in env and applied with a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTitleAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd278 = env.lookupVariable(LispSymbols.AssignOp);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd279 = env.lookupVariable(LispSymbols.DotKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply2 = env.lookupVariable(LispSymbols.ToResArrow);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply3 = env.lookupVariable(LispSymbols.WithoutMap);
			// WithoutMap is applied to the empty list. Its result becomes the second element of
			// ToResArrow's argument list, after X.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply4 = apply3.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply5 = env.lookupVariable(LispSymbols.XVariable).crossCons(apply4.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// ToResArrow applied to (X, WithoutMap()).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply6 = apply2.apply(apply5, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply7 = env.lookupVariable(LispSymbols.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl57;
			// Shares the cached (TitleKey) list with TranslateTitleBody through UnusedCompound17,
			// and creates it here if this method runs first.
			if (AppSettingAtoms.UnusedCompound17 != null)
			    argl57 = AppSettingAtoms.UnusedCompound17;
			else
			{
				argl57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.TitleKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    AppSettingAtoms.UnusedCompound17 = argl57;
			}
			// Id applied to (TitleKey), the member part of the left-hand side.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow48 = apply7.apply(argl57, null, globals);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply8 = apply6.crossCons(tmpFlow48.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// Left side of the assignment: Dot(ToResArrow(X, WithoutMap()), Id(TitleKey)).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply13 = WrappedAnd279.apply(apply8, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply9 = env.lookupVariable(LispSymbols.ToResArrow);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply10 = env.lookupVariable(LispSymbols.ZVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply11 = apply10.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// Right side: ToResArrow applied to the one-element list (Z). A second lookup of
			// ToResArrow is made for this use.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply12 = apply9.apply(apply11, null, globals);

			// Combines both sides as the two-element argument list for AssignOp.
			return WrappedAnd278.apply(apply13.crossCons(apply12.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Tests that exp has EqualsMarker as its functor. wfeFunctorCheckExpression returns null
		/// on a mismatch; otherwise its result is cast to Compound, and its cdr, the operand list,
		/// goes to the parts matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTitleAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.EqualsMarker)) != null)
				return MatchTitleAssignmentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                                 , cframe
				                                 , env
				                                 , globals);


			// Any other shape yields theEmptyStream, which TranslateTitleBody treats as no match
			// and which leads it to return Compound.nil.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one operand. The first must match the dot target, and flatmap then
		/// continues with label 2 and a state array holding the remaining operands, env and
		/// globals. call receives each frame from the target match as arg and passes it to
		/// BindTitleAssignmentValue. Example: operands (Dot(a, b), v) give {X: a, Y: b}, then {X:
		/// a, Y: b, Z: v}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTitleAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Label 2 must stay in step with case 2 in call, and the state order (rest, env,
				// globals) must match how call reads state[0], state[1] and state[2]. An
				// unrecognised label makes call return null.
				return MatchTitleAssignmentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]
				                                                                                                                         	{
				                                                                                                                         		((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr
				                                                                                                                         		, env
				                                                                                                                         		, globals
				                                                                                                                         	}));
			}
			

			// An equals form with no operands fails here, before any target matching.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached only through call label 2. exp is what remained after the target operand, and
		/// exactly one element is required. For (v), Z is bound to v; for () or (v w) the result is
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTitleAssignmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// True only for a one-element list, the same test as in the argument matchers.
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Extends the frame from the target match rather than starting a fresh one, so X
				// and Y stay alongside Z.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The same DotMarker functor test as MatchTitleAccess, applied here to the assignment's
		/// first operand rather than to the whole expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTitleAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means the functor did not match. Otherwise the operand list is passed
			// on for the length check.
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotMarker)) != null)
				return BindTitleAssignmentTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                                      , cframe
				                                      , env
				                                      , globals);


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Length must be exactly 2. The first operand is bound to XVariable and the second to
		/// YVariable, while one or three operands give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTitleAssignmentTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length() walks the operand list. Nil has length 0 and fails this check.
			if ((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				// exp was advanced one cell, so car is now the second operand.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Called first by TranslateTitleBody on the whole bound expression. A match returns the
		/// frame from BindTitleAccessParts; anything else returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTitleAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotMarker)) != null)
				return BindTitleAccessParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                            , cframe
				                            , env
				                            , globals);


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same binding rule as the assignment-target version: two operands go to XVariable and
		/// YVariable, and any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTitleAccessParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length must be exactly 2 for the access pattern to hold.
			if ((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Revision counterpart of MatchTitleArguments, used by closureid 2. One argument is bound
		/// as Expression; anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRevisionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				tmpFrame = tmpFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return tmpFrame;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached from apply with closureid 2 once the single argument has been bound as
		/// Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRevision(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TranslateRevisionBody(env, globals);
		}
		/// <summary>
		/// Same two-pattern structure as TranslateTitleBody, but the access result has one extra
		/// dot level. The assignment branch uses RevisionKey, closure id 3 and call label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRevisionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundL = env.lookupVariable(LispSymbols.Expression).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame PF0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The access pattern is tried first, and any two-operand DotMarker form matches.
			if ((object) (tmpFlow0 = MatchRevisionAccess(boundL, PF0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow0.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd496 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd497 = env.lookupVariable(LispSymbols.DotKeyword);
				// Four DotKeyword lookups, one per level. WrappedAnd499 builds the innermost pair
				// and WrappedAnd496 the outermost.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd498 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd499 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply5 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl53;
				if (AppSettingAtoms.UnusedCompound25 != null)
				    argl53 = AppSettingAtoms.UnusedCompound25;
				else
				{
						argl53 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.MyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound25 = argl53;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply6 = apply5.apply(argl53, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply7 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl54;
				if (AppSettingAtoms.UnusedCompound24 != null)
				    argl54 = AppSettingAtoms.UnusedCompound24;
				else
				{
						argl54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.ApplicationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound24 = argl54;
				}
				// Innermost level, the same as in the title chain: Dot(Id(MyKey),
				// Id(ApplicationKey)).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow50 = WrappedAnd499.apply(apply6.crossCons(apply7.apply(argl54, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply8 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl55;
				if (AppSettingAtoms.UnusedCompound23 != null)
				    argl55 = AppSettingAtoms.UnusedCompound23;
				else
				{
						argl55 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.InfoKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound23 = argl55;
				}

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow51 = WrappedAnd498.apply(tmpFlow50.crossCons(apply8.apply(argl55, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply9 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl56;
				// Caches the (VersionKey) list in UnusedCompound9 for reuse by later calls.
				if (AppSettingAtoms.UnusedCompound9 != null)
				    argl56 = AppSettingAtoms.UnusedCompound9;
				else
				{
						argl56 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.VersionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound9 = argl56;
				}
				// Fourth key. The chain so far is Dot(Dot(Dot(Id(MyKey), Id(ApplicationKey)),
				// Id(InfoKey)), Id(VersionKey)).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow52 = WrappedAnd497.apply(tmpFlow51.crossCons(apply9.apply(argl56, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply10 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl57;
				// The (RevisionKey) list lives in UnusedCompound2, which BuildRevisionAssignment
				// also reads.
				if (AppSettingAtoms.UnusedCompound2 != null)
				    argl57 = AppSettingAtoms.UnusedCompound2;
				else
				{
						argl57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.RevisionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound2 = argl57;
				}
				// The final result has four Dot levels and ends with Id(RevisionKey), one level
				// deeper than the title and product-name chains.
				return WrappedAnd496.apply(tmpFlow52.crossCons(apply10.apply(argl57, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Assignment pattern as in the title case. Success binds X, Y and Z in the head
				// frame.
				if ((object) (tmpFlow0 = MatchRevisionAssignment(boundL, PF0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow0.getHead());

					// Closure id 3 runs BuildRevisionAssignment when applied to an empty argument
					// list.
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom ClosureAtom5 = new AppInfoPropertyClosure(3, env, globals);

					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply11 = env.lookupVariable(LispSymbols.LogWasNotUpgraded);

					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply12 = env.lookupVariable(LispSymbols.EqualsMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply13 = env.lookupVariable(LispSymbols.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply14 = env.lookupVariable(LispSymbols.XVariable);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply15 = env.lookupVariable(LispSymbols.YVariable);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply16 = apply14.crossCons(apply15.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply17 = env.lookupVariable(LispSymbols.ZVariable);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply18 = apply13.apply(apply16, null, globals).crossCons(apply17.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					// Logger arguments: (RevisionKey, Equals(Dot(X, Y), Z), closure).
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply19 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.RevisionKey).crossCons(apply12.apply(apply18, null, globals).crossCons(ClosureAtom5.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
					return apply11.apply(apply19, null, globals);
				}

				// No pattern matched, so Compound.nil is returned. apply passes it through
				// unchanged.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Same construction as BuildTitleAssignment, with Id(RevisionKey) as the member:
		/// AssignOp(Dot(ToResArrow(X, WithoutMap()), Id(RevisionKey)), ToResArrow(Z)). It is
		/// reached through apply with closureid 3 and the environment captured in
		/// TranslateRevisionBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRevisionAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd390 = env.lookupVariable(LispSymbols.AssignOp);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd391 = env.lookupVariable(LispSymbols.DotKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply2 = env.lookupVariable(LispSymbols.ToResArrow);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply3 = env.lookupVariable(LispSymbols.WithoutMap);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply4 = apply3.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply5 = env.lookupVariable(LispSymbols.XVariable).crossCons(apply4.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply6 = apply2.apply(apply5, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply7 = env.lookupVariable(LispSymbols.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl57;
			// Reuses the cached (RevisionKey) list in UnusedCompound2, or creates it.
			if (AppSettingAtoms.UnusedCompound2 != null)
			    argl57 = AppSettingAtoms.UnusedCompound2;
			else
			{
				argl57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.RevisionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    AppSettingAtoms.UnusedCompound2 = argl57;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow48 = apply7.apply(argl57, null, globals);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply8 = apply6.crossCons(tmpFlow48.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply13 = WrappedAnd391.apply(apply8, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply9 = env.lookupVariable(LispSymbols.ToResArrow);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply10 = env.lookupVariable(LispSymbols.ZVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply11 = apply10.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply12 = apply9.apply(apply11, null, globals);

			// AssignOp applied to the left side followed by the right side.
			return WrappedAnd390.apply(apply13.crossCons(apply12.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Requires EqualsMarker as the functor; otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRevisionAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.EqualsMarker)) != null)
				return MatchRevisionAssignmentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                                    , cframe
				                                    , env
				                                    , globals);


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the target first, then calls flatmap with call label 1, which dispatches to
		/// BindRevisionAssignmentValue with the rest of the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRevisionAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Label 1 must match case 1 in call, or call returns null for the value step.
				return MatchRevisionAssignmentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]
				                                                                                                                            	{
				                                                                                                                            		((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr
				                                                                                                                            		, env
				                                                                                                                            		, globals
				                                                                                                                            	}));
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ZVariable when exactly one operand remains after the target. It is called only
		/// from call label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRevisionAssignmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// DotMarker functor test on the assignment's first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRevisionAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotMarker)) != null)
				return BindRevisionAssignmentTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                                         , cframe
				                                         , env
				                                         , globals);


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two operands, bound to XVariable and then YVariable; any other count gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRevisionAssignmentTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tried first in TranslateRevisionBody. A two-operand DotMarker form yields the X/Y frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRevisionAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotMarker)) != null)
				return BindRevisionAccessParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                               , cframe
				                               , env
				                               , globals);


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The two operands are bound to XVariable and YVariable; any other length gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRevisionAccessParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Product-name counterpart of the one-argument matcher, used by closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProductNameArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				tmpFrame = tmpFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return tmpFrame;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached from apply with closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateProductName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TranslateProductNameBody(env, globals);
		}
		/// <summary>
		/// Same structure as TranslateTitleBody, with ProductNameKey in the last dot level, closure
		/// id 1 and call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateProductNameBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundL = env.lookupVariable(LispSymbols.Expression).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame PF0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The access pattern is tried first, and any two-operand DotMarker form matches.
			if ((object) (tmpFlow0 = MatchProductNameAccess(boundL, PF0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow0.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd410 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd411 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd412 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply5 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl53;
				if (AppSettingAtoms.UnusedCompound25 != null)
				    argl53 = AppSettingAtoms.UnusedCompound25;
				else
				{
						argl53 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.MyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound25 = argl53;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply6 = apply5.apply(argl53, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply7 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl54;
				if (AppSettingAtoms.UnusedCompound24 != null)
				    argl54 = AppSettingAtoms.UnusedCompound24;
				else
				{
						argl54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.ApplicationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound24 = argl54;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow50 = WrappedAnd412.apply(apply6.crossCons(apply7.apply(argl54, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply8 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl55;
				if (AppSettingAtoms.UnusedCompound23 != null)
				    argl55 = AppSettingAtoms.UnusedCompound23;
				else
				{
						argl55 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.InfoKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound23 = argl55;
				}

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow51 = WrappedAnd411.apply(tmpFlow50.crossCons(apply8.apply(argl55, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply9 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl56;
				// The (ProductNameKey) list is cached in UnusedCompound3, which
				// BuildProductNameAssignment shares.
				if (AppSettingAtoms.UnusedCompound3 != null)
				    argl56 = AppSettingAtoms.UnusedCompound3;
				else
				{
						argl56 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.ProductNameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    		AppSettingAtoms.UnusedCompound3 = argl56;
				}
				// Result: Dot(Dot(Dot(Id(MyKey), Id(ApplicationKey)), Id(InfoKey)),
				// Id(ProductNameKey)).
				return WrappedAnd410.apply(tmpFlow51.crossCons(apply9.apply(argl56, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Assignment pattern. Success puts X, Y and Z in the head frame.
				if ((object) (tmpFlow0 = MatchProductNameAssignment(boundL, PF0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow0.getHead());

					// Closure id 1 runs BuildProductNameAssignment when applied with no arguments.
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom ClosureAtom5 = new AppInfoPropertyClosure(1, env, globals);

					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply11 = env.lookupVariable(LispSymbols.LogWasNotUpgraded);

					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply12 = env.lookupVariable(LispSymbols.EqualsMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply13 = env.lookupVariable(LispSymbols.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply14 = env.lookupVariable(LispSymbols.XVariable);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply15 = env.lookupVariable(LispSymbols.YVariable);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply16 = apply14.crossCons(apply15.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply17 = env.lookupVariable(LispSymbols.ZVariable);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply18 = apply13.apply(apply16, null, globals).crossCons(apply17.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					// Logger arguments: (ProductNameKey, Equals(Dot(X, Y), Z), closure).
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply19 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.ProductNameKey).crossCons(apply12.apply(apply18, null, globals).crossCons(ClosureAtom5.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
					return apply11.apply(apply19, null, globals);
				}

				// No pattern matched, so Compound.nil is returned.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Builds AssignOp(Dot(ToResArrow(X, WithoutMap()), Id(ProductNameKey)), ToResArrow(Z)),
		/// evaluated in the environment captured by closure id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildProductNameAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd484 = env.lookupVariable(LispSymbols.AssignOp);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrappedAnd485 = env.lookupVariable(LispSymbols.DotKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply2 = env.lookupVariable(LispSymbols.ToResArrow);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply3 = env.lookupVariable(LispSymbols.WithoutMap);
			
			// WithoutMap is applied to an empty argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply4 = apply3.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply5 = env.lookupVariable(LispSymbols.XVariable).crossCons(apply4.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply6 = apply2.apply(apply5, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply7 = env.lookupVariable(LispSymbols.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argl57;
			// Reuses or creates the cached (ProductNameKey) list in UnusedCompound3.
			if (AppSettingAtoms.UnusedCompound3 != null)
			    argl57 = AppSettingAtoms.UnusedCompound3;
			else
			{
				argl57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppSettingAtoms.ProductNameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			    AppSettingAtoms.UnusedCompound3 = argl57;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow48 = apply7.apply(argl57, null, globals);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply8 = apply6.crossCons(tmpFlow48.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// Left side: Dot(ToResArrow(X, WithoutMap()), Id(ProductNameKey)).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply13 = WrappedAnd485.apply(apply8, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply9 = env.lookupVariable(LispSymbols.ToResArrow);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply10 = env.lookupVariable(LispSymbols.ZVariable);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply11 = apply10.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// Right side: ToResArrow(Z).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply12 = apply9.apply(apply11, null, globals);

			return WrappedAnd484.apply(apply13.crossCons(apply12.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Requires EqualsMarker as the functor; otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProductNameAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.EqualsMarker)) != null)
				return MatchProductNameAssignmentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                                       , cframe
				                                       , env
				                                       , globals);


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the target, then calls flatmap with call label 0, which leads to
		/// BindProductNameAssignmentValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProductNameAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Label 0 must match case 0 in call, and the state array order must match how call
				// unpacks it.
				return MatchProductNameAssignmentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]
				                                                                                                                               	{
				                                                                                                                               		((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr
				                                                                                                                               		, env
				                                                                                                                               		, globals
				                                                                                                                               	}));
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ZVariable when exactly one operand remains. It is called only from call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProductNameAssignmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// DotMarker functor test on the assignment's first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProductNameAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotMarker)) != null)
				return BindProductNameAssignmentTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                                            , cframe
				                                            , env
				                                            , globals);


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two operands, bound to XVariable and then YVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProductNameAssignmentTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tried first in TranslateProductNameBody on the whole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProductNameAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotMarker)) != null)
				return BindProductNameAccessParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr
				                                  , cframe
				                                  , env
				                                  , globals);


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Two operands are bound to XVariable and YVariable; any other length gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProductNameAccessParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry that GenericInternalFunction uses after flatmap. label picks the
		/// value binder, and state holds (remaining operands, env, globals) as packed by the
		/// AssignmentParts methods. arg is a frame produced by the target match. These labels are
		/// separate from closureid, and an unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;

			switch (label)
			{
				// Label 0 comes from MatchProductNameAssignmentParts.
				case 0:
					retVal = BindProductNameAssignmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Label 2 comes from MatchTitleAssignmentParts.
				case 2:
					retVal = BindTitleAssignmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));  
					break;
				// Label 1 comes from MatchRevisionAssignmentParts.
				case 1:
					retVal = BindRevisionAssignmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
			}

			// The value binder's frame or theEmptyStream, or null for an unlisted label.
			return retVal;
		}
		/// <summary>
		/// Chooses the case in apply. It is set by the constructor and carried over by getcopy: 0,
		/// 2 and 4 translate an argument, while 1, 3 and 5 build an assignment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the base ClosureAtom. The globals argument is not kept, so apply uses the
		/// globals passed to each call.
		/// </summary>
		public AppInfoPropertyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. The translate cases need exactly one argument and the build
		/// cases need none. Failure is signalled by tmpFlow being theEmptyStream, after which exp
		/// decides the result. The env used here is the inherited member, not a parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow = null;

			switch (closureid) {
				// Title builder. It requires an empty argument list and adjoins an empty frame so
				// that the builder runs in a new scope over the captured environment.
				case 5:
					if (((object) args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					    {
					        tmpFlow = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					        retVal = BuildTitleAssignment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow.getHead()), globals);
					    }
					    else
					    {
					    	// Any argument makes this a failure, which the fallback below handles.
					    	tmpFlow = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					    }
					    break;
				// Revision builder, with the same empty-argument rule as case 5.
				case 3:
					if (((object) args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					    {
					        tmpFlow = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					        retVal = BuildRevisionAssignment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow.getHead()), globals);
					    }
					    else
					    {
					    	tmpFlow = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					    }
					    break;
				// Product-name builder, with the same empty-argument rule.
				case 1:
					if (((object) args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					    {
					        tmpFlow = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					        retVal = BuildProductNameAssignment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow.getHead()), globals);
					    }
					    else
					    {
					    	tmpFlow = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					    }
					    break;
				// Title translation. Exactly one argument is required, and the frame binding
				// Expression is adjoined before TranslateTitle reads it.
				case 4:
					tmpFlow = MatchTitleArguments(args, env, globals);
					if ((object) (tmpFlow) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retVal = TranslateTitle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow.getHead()), globals);
					}
					break;
				// Revision translation, with the same one-argument rule.
				case 2:
					tmpFlow = MatchRevisionArguments(args, env, globals);
					if ((object) (tmpFlow) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retVal = TranslateRevision(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow.getHead()), globals);
					}
					break;
				// Product-name translation, with the same one-argument rule.
				case 0:
					tmpFlow = MatchProductNameArguments(args, env, globals);
					if ((object) (tmpFlow) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retVal = TranslateProductName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmpFlow.getHead()), globals);
					}
					break;
			}
			// Fallback when matching failed. An unknown closureid leaves tmpFlow null, so this
			// check is skipped and null is returned.
			if ((object) (tmpFlow) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// When exp is the CallXOperator symbol itself, compared by reference, failure is
				// reported as theEmptyStream.
				if ((object) exp == (object) LispSymbols.CallXOperator)
				{
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unchanged as the result.
					retVal = exp;
				}
				else
				{
					// Any other exp is rejected with OutOfTheLanguageException.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			

			// Either the builder or translator result, or the fallback value.
			return retVal;
		}
		/// <summary>
		/// Copies keep the closureid and take the new env. globals is passed as null, which the
		/// constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{ 
      		return new AppInfoPropertyClosure(this.closureid, env, null);
		}
	}
}
