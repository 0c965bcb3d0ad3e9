/*
 * Three closures each turn one event-argument pattern into a call of the closure bound to
 * Names.ApplySymbol. Each apply binds the incoming arguments to Names.ArgsSymbol, and its
 * dispatcher then tests the head of that binding against two patterns in a fixed order. A pattern
 * matches when WfeHelper.wfeFunctorCheckExpression returns non-null for its symbol and the cdr of
 * that result is Compound.nil; a match yields the empty PairFrame and a miss yields
 * KStream.theEmptyStream. The first matching pattern builds either a quoted five-element handler
 * list or a three-element registration list for the apply closure, and when neither matches the
 * result is Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.VBUpgrade.Maps.Mappings;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


	/// <summary>
	/// SSDataWidgets_B_SSDBCombo_Click - Cloasure
	/// </summary>
	[Serializable]
		public class SSDataWidgets_B_SSDBCombo_Click : ClosureAtom
		{
			/// <summary>
			/// Class constructor
			/// </summary>
			public SSDataWidgets_B_SSDBCombo_Click(Environment env) : base(env)
			{ }

			/// <summary>
			/// Evaluate the atom according to the enviroment
			/// </summary>
			/// <returns>The <see cref="Flowable" /> result of evluation the atom</returns>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				// The captured environment is extended rather than replaced: mmpat binds the whole
				// args compound to Names.ArgsSymbol, and the dispatcher reads it back under that
				// name; the exp parameter plays no part in the result.
				Environment environment = null;
				environment = MUtils.mmpat(Names.ArgsSymbol, args, env);
				return  BindValueChangedOrClick(environment, globals);
			}
			/// <summary>
			/// The ValueChanged pattern is tried before the Click pattern, so a head that would
			/// pass both checks takes the first branch; when neither matches the result is
			/// Compound.nil.
			/// </summary>
			public Flowable BindValueChangedOrClick(Environment env, Globals globals)
			{
				// Only the first element of the bound arguments is matched, so any further
				// arguments have no effect on which branch runs.
				Sexp argsHead = (Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Names.ArgsSymbol).getHead());
				Flowable flow = null;
				// Each attempt starts from the empty frame; the patterns bind no variables, so a
				// successful match hands this same frame back unchanged.
				Frame cframe = PairFrame.nil;
				// A miss is detected by reference comparison with the shared theEmptyStream
				// instance, which every TryBind method returns on failure; any other result counts
				// as a match.
				if((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)(flow = TryBindValueChanged(argsHead, 
				cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The head of the matched flow is adjoined as a new frame, and the apply
					// closure is then looked up in that extended environment.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flow.getHead());
					// crossCons chains the items onto Compound.nil, giving the proper list
					// (QuoteSymbol "ValueChanged" "System.Windows.Forms.EventArgs"
					// "System.Windows.Forms.EventHandler" HandlerSymbol) with each element wrapped
					// in a QuotedAtom; null is passed as the expression argument.
					return (Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Names.ApplySymbol).apply((Compound)(new QuotedAtom(((Sexp)Names.QuoteSymbol))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("ValueChanged")))).crossCons((new QuotedAtom((Sexp)(new StringAtom("System.Windows.Forms.EventArgs")))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("System.Windows.Forms.EventHandler")))).
						crossCons((new QuotedAtom(((Sexp)Names.HandlerSymbol))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)null, globals));
				}
				else
				{
				// Reached only after the ValueChanged pattern has missed.
				if((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)(flow = TryBindClick(argsHead, 
				cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flow.getHead());
					// The registration form has three quoted elements: RegisterSymbol, the event
					// name "Click" and EventNameSymbol, again ending in Compound.nil.
					return (Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Names.ApplySymbol).apply((Compound)(new QuotedAtom(((Sexp)Names.RegisterSymbol))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("Click")))).
						crossCons((new QuotedAtom(((Sexp)Names.EventNameSymbol))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)null, globals));
				}
				else
				{
					// Neither pattern matched, so this closure yields the empty compound rather
					// than the theEmptyStream value used internally for a miss.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				}
			}

			/// <summary>
			/// Receives the remainder after the matched functor and succeeds only when it is empty:
			/// with no trailing elements cframe is returned unchanged, and with any trailing
			/// element the result is theEmptyStream.
			/// </summary>
			public Flowable ClickArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Tests the head against Names.FunctorCheckSymbol; exp is reassigned to the checker's
			/// result so that its cdr can be examined.
			/// </summary>
			public Flowable TryBindClick(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Names.FunctorCheckSymbol)) != null)
				{
					// A non-null checker result is cast to Compound here, and its cdr must be
					// Compound.nil for the match to succeed.
					return ClickArgsEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					// A null from the checker becomes the theEmptyStream value that the dispatcher
					// compares against.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Same shape as TryBindClick but tests Names.ValueChangedFunctorSymbol; the dispatcher
			/// calls this one first.
			/// </summary>
			public Flowable TryBindValueChanged(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Names.ValueChangedFunctorSymbol)) != null)
				{
					return ValueChangedArgsEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Same empty-remainder test as ClickArgsEnd, applied to the result of the ValueChanged
			/// check.
			/// </summary>
			public Flowable ValueChangedArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}

	/// <summary>
	/// SSDataWidgets_B_SSDBCombo_CloseUp - Cloasure
	/// </summary>
	[Serializable]
		public class SSDataWidgets_B_SSDBCombo_CloseUp : ClosureAtom
		{
			/// <summary>
			/// Class constructor
			/// </summary>
			public SSDataWidgets_B_SSDBCombo_CloseUp(Environment env) : base(env)
			{ }

			/// <summary>
			/// Evaluate the atom according to the enviroment
			/// </summary>
			/// <returns>The <see cref="Flowable" /> result of evluation the atom</returns>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Environment environment = null;
				// Arguments are bound under Names.ArgsSymbol exactly as in the Click closure, and
				// exp is likewise ignored.
				environment = MUtils.mmpat(Names.ArgsSymbol, args, env);
				return  BindCloseUpOrNone(environment, globals);
			}
			/// <summary>
			/// Both branches use the event name "CloseUp"; the first is selected by the
			/// Names.ValueChangedFunctorSymbol check and the second by the Names.FunctorCheckSymbol
			/// check, in that order.
			/// </summary>
			public Flowable BindCloseUpOrNone(Environment env, Globals globals)
			{
				Sexp argsHead = (Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Names.ArgsSymbol).getHead());
				Flowable flow = null;
				// The empty frame is shared by both attempts, and a successful match returns it
				// unchanged.
				Frame cframe = PairFrame.nil;
				// TryBindCloseUp runs first, so a head that passes both checks always produces the
				// handler list rather than the registration.
				if((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)(flow = TryBindCloseUp(argsHead, 
				cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The matched frame is adjoined before Names.ApplySymbol is looked up, exactly
					// as in the Click dispatcher.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flow.getHead());
					// The handler list has the same five elements as the ValueChanged branch of
					// the Click closure, with "CloseUp" as the event name.
					return (Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Names.ApplySymbol).apply((Compound)(new QuotedAtom(((Sexp)Names.QuoteSymbol))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("CloseUp")))).crossCons((new QuotedAtom((Sexp)(new StringAtom("System.Windows.Forms.EventArgs")))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("System.Windows.Forms.EventHandler")))).
						crossCons((new QuotedAtom(((Sexp)Names.HandlerSymbol))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)null, globals));
				}
				else
				{
				if((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)(flow = TryBindCloseUpAlternate(argsHead, 
				cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flow.getHead());
					// The registration list (RegisterSymbol "CloseUp" EventNameSymbol) is built
					// only when the first check missed.
					return (Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Names.ApplySymbol).apply((Compound)(new QuotedAtom(((Sexp)Names.RegisterSymbol))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("CloseUp")))).
						crossCons((new QuotedAtom(((Sexp)Names.EventNameSymbol))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)null, globals));
				}
				else
				{
					// The empty compound is returned when neither check accepts the head.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				}
			}

			/// <summary>
			/// Succeeds only on an empty remainder after the FunctorCheckSymbol match.
			/// </summary>
			public Flowable CloseUpAlternateArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Tests Names.FunctorCheckSymbol and then requires that nothing follows the matched
			/// functor.
			/// </summary>
			public Flowable TryBindCloseUpAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Names.FunctorCheckSymbol)) != null)
				{
					return CloseUpAlternateArgsEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Flowable CloseUpArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Tests Names.ValueChangedFunctorSymbol, the same symbol that TryBindValueChanged uses
			/// in the Click closure.
			/// </summary>
			public Flowable TryBindCloseUp(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Names.ValueChangedFunctorSymbol)) != null)
				{
					return CloseUpArgsEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}

	/// <summary>
	/// SSDataWidgets_B_SSDBCombo_DropDown - Cloasure
	/// </summary>
	[Serializable]
		public class SSDataWidgets_B_SSDBCombo_DropDown : ClosureAtom
		{
			/// <summary>
			/// Class constructor
			/// </summary>
			public SSDataWidgets_B_SSDBCombo_DropDown(Environment env) : base(env)
			{ }

			/// <summary>
			/// Evaluate the atom according to the enviroment
			/// </summary>
			/// <returns>The <see cref="Flowable" /> result of evluation the atom</returns>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Environment environment = null;
				// Arguments are bound under Names.ArgsSymbol exactly as in the other two closures.
				environment = MUtils.mmpat(Names.ArgsSymbol, args, env);
				return  BindDropDownOrNone(environment, globals);
			}
			/// <summary>
			/// The first branch uses cancel-event types: its list carries "System.Object",
			/// "System.ComponentModel.CancelEventArgs" and CancelHandlerSymbol in the positions
			/// where the other closures put the EventArgs and EventHandler strings and
			/// HandlerSymbol.
			/// </summary>
			public Flowable BindDropDownOrNone(Environment env, Globals globals)
			{
				Sexp argsHead = (Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Names.ArgsSymbol).getHead());
				Flowable flow = null;
				Frame cframe = PairFrame.nil;
				// TryBindDropDownCancel is tried first and tests Names.ValueChangedFunctorSymbol.
				if((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)(flow = TryBindDropDownCancel(argsHead, 
				cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flow.getHead());
					// Builds the list (QuoteSymbol "DropDown" "System.Object"
					// "System.ComponentModel.CancelEventArgs" CancelHandlerSymbol), each element
					// quoted and the list ending in Compound.nil.
					return (Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Names.ApplySymbol).apply((Compound)(new QuotedAtom(((Sexp)Names.QuoteSymbol))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("DropDown")))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("System.Object")))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("System.ComponentModel.CancelEventArgs")))).
						crossCons((new QuotedAtom(((Sexp)Names.CancelHandlerSymbol))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)null, globals));
				}
				else
				{
				if((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)(flow = TryBindDropDown(argsHead, 
				cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flow.getHead());
					// Builds the registration list (RegisterSymbol "DropDown" EventNameSymbol),
					// used when the cancel-pattern check missed.
					return (Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Names.ApplySymbol).apply((Compound)(new QuotedAtom(((Sexp)Names.RegisterSymbol))).
						crossCons((new QuotedAtom((Sexp)(new StringAtom("DropDown")))).
						crossCons((new QuotedAtom(((Sexp)Names.EventNameSymbol))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)null, globals));
				}
				else
				{
					// Neither pattern matched, so the empty compound is returned.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				}
			}

			/// <summary>
			/// Returns cframe only when nothing follows the FunctorCheckSymbol match.
			/// </summary>
			public Flowable DropDownArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Tests Names.FunctorCheckSymbol and is reached only after TryBindDropDownCancel has
			/// returned theEmptyStream.
			/// </summary>
			public Flowable TryBindDropDown(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Names.FunctorCheckSymbol)) != null)
				{
					return DropDownArgsEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Returns cframe only when nothing follows the ValueChangedFunctorSymbol match.
			/// </summary>
			public Flowable DropDownCancelArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Tests Names.ValueChangedFunctorSymbol and decides whether the cancel-handler list is
			/// built.
			/// </summary>
			public Flowable TryBindDropDownCancel(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Names.ValueChangedFunctorSymbol)) != null)
				{
					// The cdr of the checker's result must be Compound.nil, otherwise this pattern
					// counts as a miss.
					return DropDownCancelArgsEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					// A null from the checker becomes theEmptyStream, which sends the dispatcher
					// on to TryBindDropDown.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
}
