/*
 * Defines a type constructor that recognises forms of exactly two elements. The first element is
 * bound to Props. The second must pass the functor check against EventsKey, and every element
 * after its head must have type REventDeclaration; those elements are collected as the Events
 * segment. Matching returns a frame, or the empty stream on failure, and resumes through call when
 * a member check yields more than one frame. execbody installs a HeadMatchClosure as the ResTo
 * method, which reads these Props and Events bindings.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

	[System.Serializable]
	public class TypeDefinitionRule : TypeConstructor
	{
		/// <summary>
		/// Defines functor as a new rule; the constructor also defines RGridColumn, so both names
		/// are bound to the same instance.
		/// </summary>
		public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new TypeDefinitionRule(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// The IsInitialized guard means ResTo is defined only in an environment that is not
			// yet initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(FormSymbols.ResTo, new HeadMatchClosure(0, env, globals));
			}
		}

		/// <summary>
		/// Example: (p (EventsKey e1 e2)) binds Props to p and passes the second element on, while
		/// (), (p) and (p q r) give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Props, exp.car));
				exp = exp.cdr;
			} else
			{
				return KStream.theEmptyStream;
			}

			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			} else
			{
				return this.CheckFunctorAndBind(exp.car, cframe, env, globals);
			}
		}

		public Flowable CheckFunctorAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression rejects the form; otherwise its cdr,
			// the elements after the head, are matched as events.
			if (!object.ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.EventsKey), null))
			{
				return this.BindArguments(((Compound) exp).cdr, cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchElements(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Events is bound to a mutable SegmentAtom anchor that starts empty at iseg and is widened
		/// with setEnd after each accepted element, so the binding in cframe covers the accepted
		/// elements. For (e1 e2) the end moves to (e2) and then to nil. An element that fails the
		/// type check leaves exp non-empty, so RequireEmptyTail returns the empty stream.
		/// </summary>
		public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;
			Frame sframe = cframe;
			SegmentAtom anchor = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Events, anchor));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				// Members are checked against sframe, which lacks the Events binding, while cframe
				// keeps it and is what RequireEmptyTail returns.
				if (!object.ReferenceEquals(ret = this.CheckTypeMember(exp.car, sframe, env, globals), KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A stream with more than one frame stops the loop, and the rest of the list
					// is matched per frame through call label 0 with the remaining exp and the
					// original iseg.
					if (ret.isSingletonStream())
					{
						sframe = (Frame) ret.getHead();
					} else
					{
						Flowable stream = ret;
						TypeDefinitionRule closure_temp = this;
						int temp_int = 0;
						object[] state_temp = new object[] {exp, iseg, env, globals};
						return stream.flatmap(new GenericInternalFunction(closure_temp, temp_int, state_temp));
					}
				} else
				{
					return this.RequireEmptyTail(exp, cframe, env, globals);
				}

				anchor.setEnd(exp);
			}

			return this.RequireEmptyTail(exp, cframe, env, globals);
		}

		public Flowable CheckTypeMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(FormSymbols.REventDeclaration, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		public Flowable RequireEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			} else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Resumes MatchElements for label 0 with state {exp, iseg, env, globals} and the frame
		/// arg; other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			int temp_int = label;
			if (temp_int == 0)
			{
				ret = this.MatchElements((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			}

			return ret;
		}
		/// <summary>
		/// Passes FormFldGridColumn as the constructor name, sets type to RGridColumn and defines
		/// RGridColumn in e as this instance.
		/// </summary>
		public TypeDefinitionRule(Environment e, Globals g) : base(FormSymbols.FormFldGridColumn)
		{
			this.env = e;
			this.globals = g;
			this.type = FormSymbols.RGridColumn;
			e.defineVariable(FormSymbols.RGridColumn, this);
		}
	}

}
