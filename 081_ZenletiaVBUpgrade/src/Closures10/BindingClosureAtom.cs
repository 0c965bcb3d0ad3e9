/*
 * Defines two closure atoms that each hold an integer id, and that id picks one of four
 * argument-pattern and body pairs when the closure is applied. Applying a closure first matches
 * the argument list against a one-element pattern, which binds that element to XSymbol in a fresh
 * frame. On a match, the captured environment is extended with that frame, and the body looks up a
 * constructor and applies it to a one-element list holding a type-name atom. That list is built
 * once and kept on TypeNameAtoms, so every instance shares it. When the match fails, apply falls
 * back on its exp argument: it yields the empty stream, returns exp unchanged, or throws.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using System;
namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Ids 3, 2 and 1 lead to identical ShapeHelper bodies; id 0 leads to the RadioButton body.
	/// </summary>
	[Serializable]
	public class BindingClosureAtom:ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element. For (a) it returns a frame with X bound
		/// to a; for () or (a b) it returns KStream.theEmptyStream, which apply treats as the
		/// no-match signal.
		/// </summary>
		public Flowable MatchShapeHelperArgs3(Compound exp,Environment env,Globals globals)
		{
			Frame new_env = PairFrame.nil;
			// The && short-circuits, so cdr is read only when the list is not nil.
			if (((object) exp != (object) Compound.nil && ((object) exp.cdr == (object) Compound.nil)))
			{
				new_env = new_env.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return new_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Finds the constructor in two steps: it looks up HelpersSymbol in env, then passes that
		/// value with ScConstructorSymbol to MUtils.the_sexecuting. The value the matcher bound to
		/// X is not read here.
		/// </summary>
		public Flowable EvaluateShapeHelper3(Environment env,Globals globals)
		{
			Flowable first;
			first = MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol));
			Compound _params62;
			// Lazy cache: the first call builds (ShapeHelperName) and stores it in
			// ReservedCompound97. Later calls reuse that same list object, including calls from
			// EvaluateShapeHelper1 and 2, which use the same field.
			if (TypeNameAtoms.ReservedCompound97 != null)
				_params62 = TypeNameAtoms.ReservedCompound97;
			else
			{
				_params62 = new Compound(TypeNameAtoms.ShapeHelperName,(Compound) Compound.nil);
				TypeNameAtoms.ReservedCompound97 = _params62;
			}
			// The list is applied with a null expression, so the callee receives only the
			// arguments and globals.
			return first.apply(_params62,(Flowable) null,(Globals) globals);
		}

		/// <summary>
		/// Same one-element rule as MatchShapeHelperArgs3.
		/// </summary>
		public Flowable MatchShapeHelperArgs2(Compound exp,Environment env,Globals globals)
		{
			Frame new_env = PairFrame.nil;
			if (((object) exp != (object) Compound.nil && ((object) exp.cdr == (object) Compound.nil)))
			{
				new_env = new_env.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return new_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same body as EvaluateShapeHelper3, sharing its cached list in ReservedCompound97.
		/// </summary>
		public Flowable EvaluateShapeHelper2(Environment env,Globals globals)
		{
			Flowable first;
			first = MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol));
			Compound _params71;
			if (TypeNameAtoms.ReservedCompound97 != null)
				_params71 = TypeNameAtoms.ReservedCompound97;
			else
			{
				_params71 = new Compound(TypeNameAtoms.ShapeHelperName,(Compound) Compound.nil);
				TypeNameAtoms.ReservedCompound97 = _params71;
			}
			return first.apply(_params71,(Flowable) null,(Globals) globals);
		}

		/// <summary>
		/// Same one-element rule as the other Match methods.
		/// </summary>
		public Flowable MatchShapeHelperArgs1(Compound exp,Environment env,Globals globals)
		{
			Frame new_env = PairFrame.nil;
			if (((object) exp != (object) Compound.nil && ((object) exp.cdr == (object) Compound.nil)))
			{
				new_env = new_env.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return new_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same body as EvaluateShapeHelper3, sharing its cached list.
		/// </summary>
		public Flowable EvaluateShapeHelper1(Environment env,Globals globals)
		{
			Flowable first;
			first = MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol));
			Compound _params80;
			if (TypeNameAtoms.ReservedCompound97 != null)
				_params80 = TypeNameAtoms.ReservedCompound97;
			else
			{
				_params80 = new Compound(TypeNameAtoms.ShapeHelperName,(Compound) Compound.nil);
				TypeNameAtoms.ReservedCompound97 = _params80;
			}
			return first.apply(_params80,(Flowable) null,(Globals) globals);
		}

		/// <summary>
		/// Same one-element rule as the other Match methods.
		/// </summary>
		public Flowable MatchRadioButtonArgs(Compound exp,Environment env,Globals globals)
		{
			Frame new_env = PairFrame.nil;
			if (((object) exp != (object) Compound.nil && ((object) exp.cdr == (object) Compound.nil)))
			{
				new_env = new_env.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return new_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Unlike the ShapeHelper bodies, this takes the constructor straight from the
		/// ConstructorKeyword binding in env. Its argument list (RadioButtonName) is cached
		/// separately in ReservedCompound98.
		/// </summary>
		public Flowable EvaluateRadioButton(Environment env,Globals globals)
		{
			Flowable first;
			first = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound _params89;
			if (TypeNameAtoms.ReservedCompound98 != null)
				_params89 = TypeNameAtoms.ReservedCompound98;
			else
			{
				_params89 = new Compound(TypeNameAtoms.RadioButtonName,(Compound) Compound.nil);
				TypeNameAtoms.ReservedCompound98 = _params89;
			}
			return first.apply(_params89,(Flowable) null,(Globals) globals);
		}

		/// <summary>
		/// Chooses the match/body pair in apply; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env is passed to the base class.
		/// </summary>
		public BindingClosureAtom(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Example: with closureid 0 and args (v), X is bound to v, then the ConstructorKeyword
		/// value is applied to (RadioButtonName) and its result is returned.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable res = null;
			Flowable temp = null;
			bool _testExpr103;
			// An id outside 0 to 3 matches no case and leaves temp null. The fallback below tests
			// for the empty stream, not null, so such an id returns null without evaluating or
			// throwing.
			switch (closureid)
			{
				case 3:
					temp = MatchShapeHelperArgs3(args,env,globals);
					_testExpr103 = (object) temp == (object) KStream.theEmptyStream;
					if (!_testExpr103)
					{
						// The body runs in env extended with the head of the matched frame, cast
						// back to Frame.
						res = EvaluateShapeHelper3(env.adjoin((Frame) temp.getHead()), globals);
					}
					break;
				case 2:
					temp = MatchShapeHelperArgs2(args,env,globals);
					_testExpr103 = (object) temp == (object) KStream.theEmptyStream;
					if (!_testExpr103)
					{
						res = EvaluateShapeHelper2(env.adjoin((Frame) temp.getHead()), globals);
					}
					break;
				case 1:
					temp = MatchShapeHelperArgs1(args,env,globals);
					_testExpr103 = (object) temp == (object) KStream.theEmptyStream;
					if (!_testExpr103)
					{
						res = EvaluateShapeHelper1(env.adjoin((Frame) temp.getHead()), globals);
					}
					break;
				case 0:
					temp = MatchRadioButtonArgs(args,env,globals);
					_testExpr103 = (object) temp == (object) KStream.theEmptyStream;
					if (!_testExpr103)
					{
						res = EvaluateRadioButton(env.adjoin((Frame) temp.getHead()), globals);
					}
					break;
			};
			// The fallback runs only after a failed match. For args () and exp CallXOperatorSymbol
			// the result is the empty stream; for any other SymbolAtom the symbol itself is
			// returned; for any other exp, null included, OutOfTheLanguageException is thrown.
			_testExpr103 = (object) temp != (object) KStream.theEmptyStream;
			if (!_testExpr103)
			{
				// This is a reference comparison against the registered symbol object, not a
				// comparison by name.
				_testExpr103 = (object) exp != (object) SymbolRegistry.CallXOperatorSymbol;
				if (!_testExpr103)
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					// Any SymbolAtom other than CallXOperatorSymbol is passed back unevaluated as
					// the result.
					_testExpr103 = !((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!_testExpr103)
					{
						res = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Rebinds the same closure id to another environment. Globals is passed as null because
		/// the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new BindingClosureAtom(closureid,env,null);
		}
	}

	/// <summary>
	/// Dispatches the same way as BindingClosureAtom, but every body looks up ConstructorKeyword
	/// directly. Id 3 builds MenuStrip, 2 Control, 1 CheckedListBox and 0 ListBox, each with its
	/// own cached list in ReservedCompound99 to 102.
	/// </summary>
	[Serializable]
	public class StreamClosureAtom:ClosureAtom
	{
		/// <summary>
		/// Same one-element rule: a frame binding X for (a), the empty stream otherwise.
		/// </summary>
		public Flowable MatchMenuStripArgs(Compound exp,Environment env,Globals globals)
		{
			Frame new_env = PairFrame.nil;
			if (((object) exp != (object) Compound.nil && ((object) exp.cdr == (object) Compound.nil)))
			{
				new_env = new_env.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return new_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the ConstructorKeyword value to (MenuStripName), which is built on first use and
		/// then reused from ReservedCompound99.
		/// </summary>
		public Flowable EvaluateMenuStrip(Environment env,Globals globals)
		{
			Flowable first;
			first = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound _params179;
			if (TypeNameAtoms.ReservedCompound99 != null)
				_params179 = TypeNameAtoms.ReservedCompound99;
			else
			{
				_params179 = new Compound(TypeNameAtoms.MenuStripName,(Compound) Compound.nil);
				TypeNameAtoms.ReservedCompound99 = _params179;
			}
			return first.apply(_params179,(Flowable) null,(Globals) globals);
		}

		/// <summary>
		/// Same one-element rule as the other Match methods.
		/// </summary>
		public Flowable MatchControlArgs(Compound exp,Environment env,Globals globals)
		{
			Frame new_env = PairFrame.nil;
			if (((object) exp != (object) Compound.nil && ((object) exp.cdr == (object) Compound.nil)))
			{
				new_env = new_env.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return new_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like EvaluateMenuStrip, but with ControlName cached in ReservedCompound100.
		/// </summary>
		public Flowable EvaluateControl(Environment env,Globals globals)
		{
			Flowable first;
			first = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound _params188;
			if (TypeNameAtoms.ReservedCompound100 != null)
				_params188 = TypeNameAtoms.ReservedCompound100;
			else
			{
				_params188 = new Compound(TypeNameAtoms.ControlName,(Compound) Compound.nil);
				TypeNameAtoms.ReservedCompound100 = _params188;
			}
			return first.apply(_params188,(Flowable) null,(Globals) globals);
		}

		public Flowable MatchCheckedListBoxArgs(Compound exp,Environment env,Globals globals)
		{
			Frame new_env = PairFrame.nil;
			if (((object) exp != (object) Compound.nil && ((object) exp.cdr == (object) Compound.nil)))
			{
				new_env = new_env.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return new_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like EvaluateMenuStrip, but with CheckedListBoxName cached in ReservedCompound101.
		/// </summary>
		public Flowable EvaluateCheckedListBox(Environment env,Globals globals)
		{
			Flowable first;
			first = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound _params197;
			if (TypeNameAtoms.ReservedCompound101 != null)
				_params197 = TypeNameAtoms.ReservedCompound101;
			else
			{
				_params197 = new Compound(TypeNameAtoms.CheckedListBoxName,(Compound) Compound.nil);
				TypeNameAtoms.ReservedCompound101 = _params197;
			}
			return first.apply(_params197,(Flowable) null,(Globals) globals);
		}

		public Flowable MatchListBoxArgs(Compound exp,Environment env,Globals globals)
		{
			Frame new_env = PairFrame.nil;
			if (((object) exp != (object) Compound.nil && ((object) exp.cdr == (object) Compound.nil)))
			{
				new_env = new_env.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return new_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like EvaluateMenuStrip, but with ListBoxName cached in ReservedCompound102.
		/// </summary>
		public Flowable EvaluateListBox(Environment env,Globals globals)
		{
			Flowable first;
			first = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound _params206;
			if (TypeNameAtoms.ReservedCompound102 != null)
				_params206 = TypeNameAtoms.ReservedCompound102;
			else
			{
				_params206 = new Compound(TypeNameAtoms.ListBoxName,(Compound) Compound.nil);
				TypeNameAtoms.ReservedCompound102 = _params206;
			}
			return first.apply(_params206,(Flowable) null,(Globals) globals);
		}

		/// <summary>
		/// Chooses the body in apply; 0 to 3 are the ids with a case.
		/// </summary>
		public int closureid = 0;
		public StreamClosureAtom(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable res = null;
			Flowable temp = null;
			bool _testExpr220;
			// As in BindingClosureAtom, an unknown id leaves temp null, so apply returns null.
			switch (closureid)
			{
				case 3:
					temp = MatchMenuStripArgs(args,env,globals);
					_testExpr220 = (object) temp == (object) KStream.theEmptyStream;
					if (!_testExpr220)
					{
						res = EvaluateMenuStrip(env.adjoin((Frame) temp.getHead()), globals);
					}
					break;
				case 2:
					temp = MatchControlArgs(args,env,globals);
					_testExpr220 = (object) temp == (object) KStream.theEmptyStream;
					if (!_testExpr220)
					{
						res = EvaluateControl(env.adjoin((Frame) temp.getHead()), globals);
					}
					break;
				case 1:
					temp = MatchCheckedListBoxArgs(args,env,globals);
					_testExpr220 = (object) temp == (object) KStream.theEmptyStream;
					if (!_testExpr220)
					{
						res = EvaluateCheckedListBox(env.adjoin((Frame) temp.getHead()), globals);
					}
					break;
				case 0:
					temp = MatchListBoxArgs(args,env,globals);
					_testExpr220 = (object) temp == (object) KStream.theEmptyStream;
					if (!_testExpr220)
					{
						res = EvaluateListBox(env.adjoin((Frame) temp.getHead()), globals);
					}
					break;
			};
			// After a failed match, the result depends only on exp: the empty stream for
			// CallXOperatorSymbol, exp itself for another SymbolAtom, otherwise an exception.
			_testExpr220 = (object) temp != (object) KStream.theEmptyStream;
			if (!_testExpr220)
			{
				_testExpr220 = (object) exp != (object) SymbolRegistry.CallXOperatorSymbol;
				if (!_testExpr220)
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					_testExpr220 = !((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!_testExpr220)
					{
						res = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}

		/// <summary>
		/// The copy keeps closureid and takes the new environment; globals is not retained.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosureAtom(closureid,env,null);
		}
	}
}
