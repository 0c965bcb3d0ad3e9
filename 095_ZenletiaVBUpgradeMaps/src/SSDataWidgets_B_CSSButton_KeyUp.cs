/*
 * Rewrites one matched source expression for a button's KeyUp, MouseUp or GotFocus event into a
 * call on the list function bound in the environment; three closure classes share the same shape.
 * Each apply binds its arguments to the Kind pattern, reads the head of that binding back, and
 * passes it to a Bind method that tries two functor matchers in a fixed order. An expression whose
 * functor check against ApplyEventDecl leaves nothing after the functor yields a five-item list: a
 * migration symbol, the target event name, its argument and handler type names, and a correction
 * symbol. One that passes the same check against ApplyEventCall yields a three-item list: a call
 * symbol, the event name and a call correction symbol. Anything else yields Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;

	/// <summary>
	/// Closure for the KeyUp event; both outputs name "KeyUp", and the declaration form also
	/// carries the KeyEventArgs and KeyEventHandler type names.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_CSSButton_KeyUp: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// The environment is handed to the base closure and read back as this.env in apply, where
		/// argument bindings are layered on it.
		/// </summary>
		public SSDataWidgets_B_CSSButton_KeyUp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base (env)
		{
		}
		/// <summary>
		/// Only args and globals are used: args are matched against the Kind pattern in the
		/// closure's own environment, and the resulting environment drives the rewrite.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat returns a new environment where Kind is bound to the matched arguments; the
			// closure's stored environment is only its starting point.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((SymbolAtomCatalog.Kind), args, this.env);
			return this.BindKeyUpHandler(env, globals);
		}
		/// <summary>
		/// Result depends on which matcher succeeds first: an ApplyEventDecl form (checked first)
		/// gives the five-item migration call, an ApplyEventCall form gives the three-item call
		/// form, and neither gives Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeyUpHandler(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Kind is bound to the argument list, so getHead takes its first element; that single
			// expression is what both matchers inspect.
			var expression = env.lookupVariable((SymbolAtomCatalog.Kind)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			// Matching starts from the empty frame, and the matchers here add no bindings of their
			// own, returning this same frame on success.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is signalled by the shared theEmptyStream instance and tested by reference,
			// so a matcher must return that exact object to mean "no match"; any other value
			// counts as a match.
			if (!(Object.ReferenceEquals(match = this.MatchKeyUpExpression(expression, initialFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) 
			{
				// The head of the match result is adjoined as a frame on top of the environment
				// before ListSymbol is looked up, so that lookup sees any match bindings first.
				env = env.adjoin(match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
				// crossCons builds the list from the right onto Compound.nil, so the items arrive
				// in written order: migration symbol, "KeyUp",
				// "System.Windows.Forms.KeyEventArgs", "System.Windows.Forms.KeyEventHandler", key
				// correction symbol. Each item is wrapped in a QuotedAtom so the list function
				// receives it as data; null is passed as its expression argument.
				return env.lookupVariable((SymbolAtomCatalog.ListSymbol)).apply((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.DefaultRubyEventMigration)))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyUp"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyEventArgs"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyEventHandler"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.RubyKeyUpDownCorrection)))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			else if (!(Object.ReferenceEquals(match = this.MatchKeyUpArgs(expression, initialFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) 
			{
				// Same frame handling as the first branch, reached only when the ApplyEventDecl
				// check failed.
				env = env.adjoin(match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
				// Three-item list in order: call-event symbol, "KeyUp", key call correction
				// symbol; no type names are passed in this form.
				return env.lookupVariable((SymbolAtomCatalog.ListSymbol)).apply((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.DefaultRubyCallEventFun)))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyUp"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.RubyCallKeyUpDownCorrection)))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				// Neither form matched, so the rewrite produces an empty list.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Despite its name, this checks for the ApplyEventCall functor and is the second matcher
		/// tried by BindKeyUpHandler.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyUpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by the given functor;
			// otherwise exp is reassigned to the checked compound.
			if (Object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.ApplyEventCall), null)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				// Whatever follows the functor must be empty for the match to hold; the cast
				// assumes a successful check returns a Compound.
				return this.MatchKeyUpEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// Succeeds only when exp is exactly Compound.nil by reference, so the functor must stand
		/// alone with no trailing elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyUpEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Any trailing element, e.g. a list of the functor plus one argument, fails here with
			// theEmptyStream.
			if (!(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
		/// <summary>
		/// Checks for the ApplyEventDecl functor; BindKeyUpHandler tries it before MatchKeyUpArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyUpExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// A null return from the functor check means exp is not headed by ApplyEventDecl,
			// which is reported as no match.
			if (Object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.ApplyEventDecl), null)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return this.MatchKeyUpTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same end test as MatchKeyUpEnd: success only on an exactly empty remainder, returning
		/// the incoming frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyUpTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
	}
	/// <summary>
	/// Closure for the MouseUp event; the declaration output carries MouseEventArgs and
	/// MouseEventHandler and uses the mouse correction symbols.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_CSSButton_MouseUp: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		public SSDataWidgets_B_CSSButton_MouseUp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base (env)
		{
		}
		/// <summary>
		/// Identical flow to the KeyUp closure: bind args to Kind in this.env, then hand the new
		/// environment to BindMouseUpHandler.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((SymbolAtomCatalog.Kind), args, this.env);
			return this.BindMouseUpHandler(env, globals);
		}
		/// <summary>
		/// Here MatchMouseUpArgs holds the ApplyEventDecl check and runs first, so the five-item
		/// form again takes priority over the ApplyEventCall form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMouseUpHandler(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			var expression = env.lookupVariable((SymbolAtomCatalog.Kind)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First matcher tried is the ApplyEventDecl one; the result is compared by reference
			// with theEmptyStream.
			if (!(Object.ReferenceEquals(match = this.MatchMouseUpArgs(expression, initialFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) 
			{
				env = env.adjoin(match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
				// List in order: migration symbol, "MouseUp",
				// "System.Windows.Forms.MouseEventArgs", "System.Windows.Forms.MouseEventHandler",
				// mouse correction symbol, each quoted.
				return env.lookupVariable((SymbolAtomCatalog.ListSymbol)).apply((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.DefaultRubyEventMigration)))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseUp"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventArgs"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventHandler"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.RubyMouseUpDownMoveCorrection)))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			else if (!(Object.ReferenceEquals(match = this.MatchMouseUpExpression(expression, initialFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) 
			{
				env = env.adjoin(match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
				// Three-item call form: call-event symbol, "MouseUp", mouse call correction
				// symbol.
				return env.lookupVariable((SymbolAtomCatalog.ListSymbol)).apply((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.DefaultRubyCallEventFun)))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseUp"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.RubyCallMouseUpDownMoveCorrection)))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				// No form matched, so the result is Compound.nil.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Checks for the ApplyEventCall functor and is tried second, only after MatchMouseUpArgs
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseUpExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// A null result from the functor check means the expression is not an ApplyEventCall
			// form.
			if (Object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.ApplyEventCall), null)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return this.MatchMouseUpTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// Accepts only an exactly empty remainder after the functor and passes the incoming frame
		/// through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseUpTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
		/// <summary>
		/// Checks for the ApplyEventDecl functor; this is the first matcher BindMouseUpHandler
		/// runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseUpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// On success exp is reassigned to the checked compound, whose cdr is then required to
			// be empty.
			if (Object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.ApplyEventDecl), null)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return this.MatchMouseUpEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same end test: Compound.nil by reference succeeds with the given frame, anything else
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseUpEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
	}
	/// <summary>
	/// Closure for GotFocus; both outputs name the target event "Enter" rather than "GotFocus",
	/// with the general EventArgs and EventHandler type names.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_CSSButton_GotFocus: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		public SSDataWidgets_B_CSSButton_GotFocus(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base (env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((SymbolAtomCatalog.Kind), args, this.env);
			return this.BindGotFocusHandler(env, globals);
		}
		/// <summary>
		/// Tries the ApplyEventDecl check first (MatchGotFocusArgs), then the ApplyEventCall check
		/// (MatchGotFocusExpression), and returns Compound.nil when neither matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGotFocusHandler(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			var expression = env.lookupVariable((SymbolAtomCatalog.Kind)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reference comparison with theEmptyStream decides the branch, as in the other two
			// closures.
			if (!(Object.ReferenceEquals(match = this.MatchGotFocusArgs(expression, initialFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) 
			{
				env = env.adjoin(match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
				// List in order: migration symbol, "Enter", "System.EventArgs",
				// "System.EventHandler", and the change-to-default correction symbol, each quoted.
				return env.lookupVariable((SymbolAtomCatalog.ListSymbol)).apply((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.DefaultRubyEventMigration)))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enter"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.RubyEventCorrectionChangeToDefault)))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			else if (!(Object.ReferenceEquals(match = this.MatchGotFocusExpression(expression, initialFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) 
			{
				env = env.adjoin(match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
				// Three-item call form: call-event symbol, "Enter", and the default call
				// correction symbol.
				return env.lookupVariable((SymbolAtomCatalog.ListSymbol)).apply((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.DefaultRubyCallEventFun)))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enter"))))).crossCons((((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Sexp)SymbolAtomCatalog.RubyCallDefaultCorrection)))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				// Neither form matched, so the rewrite is an empty list.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Checks for the ApplyEventCall functor; runs only after the ApplyEventDecl check has
		/// failed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotFocusExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (Object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.ApplyEventCall), null)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return this.MatchGotFocusTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// Success requires an exactly empty remainder; the incoming frame is returned as the match
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotFocusTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
		/// <summary>
		/// Checks for the ApplyEventDecl functor and is the first matcher tried for GotFocus.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotFocusArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (Object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.ApplyEventDecl), null)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return this.MatchGotFocusEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same end test as the other matchers: only Compound.nil succeeds, and any trailing
		/// element gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotFocusEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else 
			{
				return cframe;
			}
		}
	}
}
