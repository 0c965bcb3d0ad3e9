/*
 * Implements four matching rules as one closure, and closureid picks the rule. Each apply matches
 * the argument list against a shape, collects variable bindings in a fresh frame, and evaluates a
 * builder in the closure's env extended by that frame. The &id rule yields the bound name. The two
 * &param-list rules yield either comma-separated text or the empty string, and the single-argument
 * rule yields the empty string. When exp is the Callxoperator symbol and the rule has a deferred
 * path, the builder runs through flatmap, which calls back into call with a label naming the
 * builder and globals in its state array.
 */
using System;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	[Serializable]
	public class VectorMethod : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Requires exactly one argument: exp must be non-nil with a nil cdr. With (x) the lone x
		/// is then tested against &amp;id. With () or (x y) the empty stream signals no match. Each
		/// call starts from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchAmpersandId(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless exp is a compound headed by &id. The
			// head is then dropped and only its operands go to BindIdName.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) != null)
			{
				return BindIdName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Needs exactly one operand. (&id foo) binds IdName to foo and returns the frame
			// itself as the match result, while (&id) or (&id foo bar) gives the empty stream.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs only after the matched frame has been adjoined, so it finds the operand bound by
		/// BindIdName; for (&amp;id foo) the result is foo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupIdName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.IdName);
		}
		
		/// <summary>
		/// Same one-argument check as MatchAmpersandIdArgs, but the argument is bound to X directly
		/// with no shape test. Any single value matches, while (a b) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The result does not depend on the bound X: any single argument yields the empty-string
		/// atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyForX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return KnownNameAtoms.EmptyString;
		}
		
		/// <summary>
		/// Exactly one argument is allowed, and it must then be an &amp;param-list compound. The
		/// frame starts empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchAmpersandParamList(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts only compounds headed by &param-list. Its operands are passed on without the
			// head.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamList)) != null)
			{
				return BindFirstParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one operand. For operands (a b c), Y gets a and the remainder (b c) goes
		/// on to be bound as Args. With no operands the empty stream ends the match, so
		/// (&amp;param-list) never reaches BuildParamListString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Y, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestArgs(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Args to a segment atom over the remaining operands, ending at nil; for a
		/// one-operand list that segment is empty. The frame, with both Y and Args, is returned as
		/// the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Args, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildParamListString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Concatenates the text of Y with a tail. When Args is not empty, the tail is the
			// comma separator followed by the text of &param-list applied to the remaining args,
			// so the rule calls itself on a list that is one shorter each time. For (&param-list a
			// b c) this gives text(a), separator, text of (&param-list b c), and so on down to c,
			// which adds no tail.
			return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExpr).apply(env.lookupVariable(SymbolAtoms.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((env.lookupVariable(SymbolAtoms.EmptySegmentQuery).apply(env.lookupVariable(SymbolAtoms.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.StringAppend).apply(KnownNameAtoms.CommaSeparator.crossCons(env.lookupVariable(SymbolAtoms.GetExpr).apply(env.lookupVariable(SymbolAtoms.AmpersandParamList).apply(env.lookupVariable(SymbolAtoms.Args).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : KnownNameAtoms.EmptyString)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same one-argument check, leading to an &amp;param-list test that accepts any operand
		/// count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchEmptyAmpersandParamList(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyAmpersandParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamList)) != null)
			{
				return BindParamListSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Unlike BindFirstParam, nothing is required here: every operand, including none, is bound
		/// as the Args segment, so (&amp;param-list) matches too.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAllArgs(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Args, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The result ignores the bound Args, so (&amp;param-list) and (&amp;param-list a b) both
		/// give the empty-string atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyForParamList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return KnownNameAtoms.EmptyString;
		}
		
		/// <summary>
		/// Callback target of the GenericInternalFunction built in apply. flatmap hands it each
		/// matched frame as arg, together with the label chosen there and the state array holding
		/// globals at index 0. Label 2 looks up IdName, 1 builds the parameter text and 0 returns
		/// the empty string. Any other label leaves the result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @out = null;
			switch (label)
			{
				case (2):
					// The extended environment passes through the shared static
					// InternalFunction.addjoinresult, so every call writes that field and reads it
					// back at once.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					@out = LookupIdName(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case (1):
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					@out = BuildParamListString(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case (0):
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					@out = ReturnEmptyForParamList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return @out;
		}
		
		/// <summary>
		/// Selects which matcher and builder pair apply runs. It is set by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env goes to the ClosureAtom base.
		/// </summary>
		public VectorMethod(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Returns the builder's result on a match. arg holds the matcher's frame, or the empty
		/// stream on a mismatch. An id outside 0 to 3 leaves both arg and the result null, so the
		/// method returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @out = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			// Each case pairs a matcher with its builder: 3 resolves an &id to its name, 2 turns a
			// single argument into the empty string, 1 builds the text of a non-empty &param-list,
			// and 0 turns any &param-list into the empty string.
			switch (closureid)
			{
				case (3):
					arg = MatchAmpersandIdArgs(args, env, globals);
					// A match is detected by reference comparison with the shared empty-stream
					// instance.
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Outside the Callxoperator case, the builder runs at once in env extended
						// with the matched frame, which getHead takes from arg.
						if (!(exp == SymbolAtoms.Callxoperator))
						{
							@out = LookupIdName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), globals);
						}
						else
						{
							// With Callxoperator the work is deferred through flatmap. Label 2
							// makes call run LookupIdName on each frame in arg, with globals
							// passed in the state array.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable sk86__temp = arg;
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret86 = sk86__temp.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[]{globals})));
							@out = ret86;
						}
					}
					break;
				case (2):
					// This rule has no Callxoperator branch, so a matched single argument always
					// goes straight to ReturnEmptyForX.
					arg = MatchXArgs(args, env, globals);
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						@out = ReturnEmptyForX(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), globals);
					}
					break;
				case (1):
					arg = MatchParamListArgs(args, env, globals);
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!(exp == SymbolAtoms.Callxoperator))
						{
							@out = BuildParamListString(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), globals);
						}
						else
						{
							// Label 1 makes call run BuildParamListString on each frame in arg.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable sk86__temp1 = arg;
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret861 = sk86__temp1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[]{globals})));
							@out = ret861;
						}
					}
					break;
				case (0):
					arg = MatchEmptyParamListArgs(args, env, globals);
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!(exp == SymbolAtoms.Callxoperator))
						{
							@out = ReturnEmptyForParamList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), globals);
						}
						else
						{
							// Label 0 makes call run ReturnEmptyForParamList on each frame in arg.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable sk86__temp2 = arg;
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret862 = sk86__temp2.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[]{globals})));
							@out = ret862;
						}
					}
					break;
			}
			// Mismatch handling is shared by all four cases and runs after the switch.
			if (arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Under Callxoperator a failed match is just the empty stream, so the caller sees
				// no result rather than an error.
				if (exp == SymbolAtoms.Callxoperator)
				{
					@out = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Otherwise a symbol exp is returned unchanged as the result.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						@out = exp;
					}
					else
					{
						// Any other exp, such as a compound, ends evaluation with
						// OutOfTheLanguageException carrying that exp. A null exp is not a
						// SymbolAtom, so it also ends here.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return @out;
		}
		
		/// <summary>
		/// The copy keeps closureid but closes over the given env. It passes null for globals,
		/// which the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new VectorMethod(closureid, env, null);
		}
	}
}
