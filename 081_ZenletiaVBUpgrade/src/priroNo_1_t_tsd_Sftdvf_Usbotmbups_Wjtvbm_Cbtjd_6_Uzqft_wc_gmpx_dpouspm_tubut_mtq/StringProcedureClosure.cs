/*
 * Matches and evaluates two one-condition forms and one statement alternative. StringProcedure and
 * TextProcedure each accept a one-element compound and bind its element to CondSymbol. On execbody
 * they install three numbered closures as the GetStr, Lprint and ToRes methods, and the paired
 * closure class picks a body by that number in apply. The two pairs differ only in the marker
 * passed to the base constructor and in the operator and atom their bodies look up:
 * DoUntilOperator and UntilAtom versus DoWhileOperator and WhileAtom. QuasiquoteProcedure tests an
 * expression against the goto, resume and label types and combines the hits into one lazily
 * interleaved stream of frames.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// Closure whose behaviour is chosen by closureid: 0 runs GetStrBody, 1 runs LprintBody and 2
	/// runs ToResBody. These ids match the ones StringProcedure.execbody assigns to GetStr, Lprint
	/// and ToRes, and copies made by getcopy keep the id.
	/// </summary>
	[Serializable]
	public class StringProcedureClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Reads CondSymbol from env and applies BooleanMarker to no arguments. It passes that
		/// result and the condition to ForceType, then passes ForceType's result as the single
		/// argument to DoUntilOperator. Every apply call here gives null for the exp argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.DoUntilOperator).apply(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.BooleanMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.CondSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Applies Jprint to the CondSymbol value alone, then applies StringAppend to a two-element
		/// list whose first item is UntilAtom and whose second is Jprint's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicTokens.UntilAtom).crossCons(env.lookupVariable(VbSymbolAtoms.Jprint).apply(env.lookupVariable(VbSymbolAtoms.CondSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Ignores env and globals and returns the BlankPlaceholderAtom constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom;
		}
		/// <summary>
		/// Selects the body in apply; it is set once by the constructor and passed on by getcopy.
		/// </summary>
		public int closureid;
		/// <summary>
		/// globals is accepted but not stored; only env goes to the base class.
		/// </summary>
		public StringProcedureClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each body takes no parameters, so a call succeeds only when args is the very
		/// Compound.nil instance, compared by reference. The body then runs in env extended by the
		/// head of PairFrame.nil. Any other args leave newenv at the empty stream, which triggers
		/// the fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultS = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
			// An id other than 0, 1 or 2 matches no case, leaving both locals null, so apply
			// returns null.
			switch (closureid)
			{
				case 2:
				if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					resultS = this.ToResBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)newenv.getHead()))), globals);
				}
				else
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 1:
				if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					resultS = this.LprintBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)newenv.getHead()))), globals);
				}
				else
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 0:
				if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					resultS = this.GetStrBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)newenv.getHead()))), globals);
				}
				else
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// Fallback for rejected arguments. When exp is the CallXOperator atom the result is
			// the empty stream, and any other symbol atom is returned as is. Any other exp,
			// including null, raises OutOfTheLanguageException.
			if ((object)newenv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object)exp == (object)VbSymbolAtoms.CallXOperator)
				{
					resultS = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						resultS = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return resultS;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StringProcedureClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// TypeConstructor for a one-condition form built with DoUntilMarker; its instances carry the
	/// GetStr, Lprint and ToRes methods set up in execbody.
	/// </summary>
	[Serializable]
	public class StringProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new instance. The constructor has already bound VbDoCondition in the
		/// same env to that instance, so both names refer to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new StringProcedure(env, globals));
		}
		/// <summary>
		/// The three methods are added only while env reports it is not initialized, so repeated
		/// execbody calls don't redefine them. PartialResult and TranslatedCondition are reset to
		/// Compound.nil on every call.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// The ids 0, 1 and 2 must stay in step with the switch in
				// StringProcedureClosure.apply.
				env.defineMethod(VbSymbolAtoms.GetStr, new StringProcedureClosure(0, env, globals));
				env.defineMethod(VbSymbolAtoms.Lprint, new StringProcedureClosure(1, env, globals));
				env.defineMethod(VbSymbolAtoms.ToRes, new StringProcedureClosure(2, env, globals));
			}
			env.defineVariable(VbSymbolAtoms.PartialResult, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(VbSymbolAtoms.TranslatedCondition, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Accepts exactly one element: the condition reads exp is not nil and exp.cdr is nil. For
		/// (c) it returns a fresh frame binding CondSymbol to c, which is the name the closure
		/// bodies look up. For () or (a b) it returns the empty stream, meaning no match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame resultF = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				resultF = resultF.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CondSymbol, exp.car));
				return resultF;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Sets type to VbDoCondition and, as a side effect of construction, registers the instance
		/// under that same name in e.
		/// </summary>
		public StringProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbolAtoms.DoUntilMarker)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbolAtoms.VbDoCondition;
			e.defineVariable(VbSymbolAtoms.VbDoCondition, this);
		}
	}
	/// <summary>
	/// Same dispatch as StringProcedureClosure, with ids 0, 1 and 2 selecting GetStrBody,
	/// LprintBody and ToResBody; only the looked-up operator and atom differ.
	/// </summary>
	[Serializable]
	public class TextProcedureClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same nesting as StringProcedureClosure.ToResBody, that is
			// DoWhileOperator(ForceType(BooleanMarker(), condition)), with DoWhileOperator as the
			// outer call.
			return env.lookupVariable(VbSymbolAtoms.DoWhileOperator).apply(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.BooleanMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.CondSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies StringAppend to a list of WhileAtom followed by Jprint applied to the
			// CondSymbol value.
			return env.lookupVariable(VbSymbolAtoms.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicTokens.WhileAtom).crossCons(env.lookupVariable(VbSymbolAtoms.Jprint).apply(env.lookupVariable(VbSymbolAtoms.CondSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicTokens.BlankPlaceholderAtom;
		}
		public int closureid;
		public TextProcedureClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Identical argument rules to StringProcedureClosure.apply. A body runs only when args is
		/// Compound.nil, compared by reference. Otherwise CallXOperator gives the empty stream,
		/// another symbol atom is returned, and anything else throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultS = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
			switch (closureid)
			{
				case 2:
				if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					resultS = this.ToResBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)newenv.getHead()))), globals);
				}
				else
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 1:
				if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					resultS = this.LprintBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)newenv.getHead()))), globals);
				}
				else
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 0:
				if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					resultS = this.GetStrBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)newenv.getHead()))), globals);
				}
				else
				{
					newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			if ((object)newenv == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object)exp == (object)VbSymbolAtoms.CallXOperator)
				{
					resultS = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						resultS = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return resultS;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TextProcedureClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Counterpart of StringProcedure built with DoWhileMarker. It installs TextProcedureClosure
	/// methods and registers itself under the same VbDoCondition name and type.
	/// </summary>
	[Serializable]
	public class TextProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new TextProcedure(env, globals));
		}
		/// <summary>
		/// Ids 0, 1 and 2 must match the switch in TextProcedureClosure.apply. The methods are
		/// added only before env is initialized, while the two variables are reset to nil on each
		/// call.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbolAtoms.GetStr, new TextProcedureClosure(0, env, globals));
				env.defineMethod(VbSymbolAtoms.Lprint, new TextProcedureClosure(1, env, globals));
				env.defineMethod(VbSymbolAtoms.ToRes, new TextProcedureClosure(2, env, globals));
			}
			env.defineVariable(VbSymbolAtoms.PartialResult, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(VbSymbolAtoms.TranslatedCondition, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Same one-element rule as StringProcedure.match: (c) binds CondSymbol to c, and every
		/// other shape yields the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame resultF = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				resultF = resultF.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CondSymbol, exp.car));
				return resultF;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Like StringProcedure's constructor, this binds VbDoCondition in e to the new instance
		/// during construction.
		/// </summary>
		public TextProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbolAtoms.DoWhileMarker)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbolAtoms.VbDoCondition;
			e.defineVariable(VbSymbolAtoms.VbDoCondition, this);
		}
	}
	/// <summary>
	/// Property that matches an expression against three statement types: goto, resume and label.
	/// It yields the unchanged frame once for each of those types the expression has.
	/// </summary>
	[Serializable]
	public class QuasiquoteProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Tries goto first, then interleaves that result with a promise carrying label 1 and the
		/// four arguments. call reads the promise's state array back by index, so its order of exp,
		/// frame, env and globals must match the casts there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			b = this.MatchGotoStatement(exp, cframe, env, globals);
			object[] tempArray5 = new object[4] {
exp, newframe, env, globals};
			return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, tempArray5));
		}
		/// <summary>
		/// Returns cframe unchanged when AMHelper.isType reports that exp has the VbLabel type,
		/// otherwise the empty stream; no bindings are added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabel(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbLabel, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Same test as MatchLabel against VbResumeStatement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResumeStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbResumeStatement, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Same test as MatchLabel against VbGotoStatement; MatchAny runs it first, before the
		/// deferred alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbGotoStatement, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Continuation chain for the promises. Label 1 runs the resume test and interleaves it
		/// with a promise for label 0, which runs the label test. For an expression of resume type
		/// only, goto yields empty, label 1 yields cframe and label 0 yields empty, so the combined
		/// stream holds cframe once. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultf = null;
			switch (label)
			{
				case 1:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = this.MatchResumeStatement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				object[] tempArray6 = new object[4] {
(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]};
				resultf = b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, tempArray6));
				break;
				case 0:
				resultf = this.MatchLabel(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			}
			return resultf;
		}
		/// <summary>
		/// Sets type to ErrHandlingStat and binds that name in e to this instance.
		/// </summary>
		public QuasiquoteProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbolAtoms.ErrHandlingStat;
			this.env.defineVariable(VbSymbolAtoms.ErrHandlingStat, this);
		}
		/// <summary>
		/// Entry point. Matching starts from the empty PairFrame.nil, so any frame returned carries
		/// no bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultS = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			resultS = this.MatchAny(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), cframe, env, globals);
			return resultS;
		}
	}
}
