/*
 * Implements four rewrite rules as one serializable closure. apply picks a rule by closureid,
 * matches the argument list into a binding frame and, on a match, evaluates that rule's body in
 * the closure environment extended with the frame. Each matcher returns either the empty stream or
 * a frame. Guard predicates are evaluated against the partial frame before later arguments are
 * matched. When a step yields a stream of several values, work resumes through call, which serves
 * as the continuation table keyed by the labels given to GenericInternalFunction; rule bodies
 * force side-effecting calls such as AddImport before returning their value.
 */
using System;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	using SymbolCatalog = global::SymbolCatalog;
	[Serializable]
	public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Continuation dispatcher: each GenericInternalFunction built in this class carries this
		/// closure, a label and extra values, which the code here reads back from state in the
		/// order they were supplied, while arg is the stream element being processed. Labels 8, 7
		/// and 2 finish a rule body, 6 and 1 match the remaining arguments, 5 applies the project
		/// guard, and 4, 3 and 0 keep a saved frame. An unhandled label leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, 
				object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mres;
			switch (label)
			{
				case 8:
					// Rebuilds the body environment from the head of arg and parks it in the
					// static InternalFunction.addjoinresult slot, which every such continuation
					// overwrites; the body reads it straight back. state[0] is the globals passed
					// by apply for closureid 3.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					result = this.BuildReversedString(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 7:
					// Same as label 8, but finishes rule 2 with BuildSupportMemberName.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					result = this.BuildSupportMemberName(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 6:
					// Reached once for each frame that survives the GenerateCsharp guard in
					// MatchCompatibilityNamespaceArguments: state holds the unmatched argument
					// tail, the environment and the globals, and arg is the frame matched so far,
					// to which the second argument's Rest binding is added.
					result = this.MatchSupportNameArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 5:
					mres = null;
					// Adjoins the candidate frame to the saved environment so the project guard
					// can see Rest; state[0] and state[1] come from MatchSupportNameArgument.
					mres = this.IsRestMissingFromProject(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					// Same three-way split as the Filter methods: an empty guard drops the frame,
					// a singleton keeps the frame unless it is FALSE, and a longer stream is
					// resumed element by element under label 4 with the frame saved.
					if(mres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if(mres.isSingletonStream())
					{
						if(mres != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							result = arg;
						}
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						return mres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, arg));
					break;
				// Shared tail for the guard fan-outs under labels 4, 3 and 0: a FALSE element
				// discards the candidate, and any other element yields the frame saved in
				// state[0]. A guard stream with two non-FALSE elements therefore yields that frame
				// twice.
				case 4:
					if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
				case 3:
					if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
				case 2:
					// Finishes rule 1 for one matching frame, as label 8 does for rule 3.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					result = this.BuildSqlClientClassName(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 1:
					// Binds the last argument to ClassName once the namespace and migration guard
					// have matched; state has the same layout as under label 6.
					result = this.BindClassNameArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
			}

			return result;
		}
		
		/// <summary>
		/// Selects which of the four rules apply runs; values other than 0 to 3 match no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not read, so getcopy can pass null.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Rule entry point. When exp is SymbolCatalog.CallxOperatorSymbol, the caller receives a
		/// stream with one result per match. Otherwise only the head of the match stream is used
		/// and a single result is returned. Rule 0 always takes the single-result path.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult = null;
			switch (closureid)
			{
				case 3:
					// Rule 3 takes one string argument and returns it passed through the segment
					// reverse and string bindings.
					mresult = this.MatchSingleStringArgument(args, env, globals);
					if(mresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.CallxOperatorSymbol)
						{
							// Only the first matching frame is used on this path; any further
							// matches are ignored.
							res = this.BuildReversedString(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (mresult.getHead())), globals);
						}
						else
						{
							// Each matching frame is handed to call under label 8, so a lazy
							// stream of results comes back directly and skips the fallback below.
							return mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals));
						}
					}
					break;
				case 2:
					// Rule 2 takes the compatibility namespace followed by one string that starts
					// with the eight-character prefix checked in MatchSupportPrefix.
					mresult = this.MatchCompatibilityNamespaceArguments(args, env, globals);
					if(mresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.CallxOperatorSymbol)
						{
							res = this.BuildSupportMemberName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (mresult.getHead())), globals);
						}
						else
						{
							return mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals));
						}
					}
					break;
				case 1:
					// Rule 1 takes the SQL client namespace followed by a class name, and applies
					// only while the migration guard holds.
					mresult = this.MatchSqlClientNamespaceArguments(args, env, globals);
					if(mresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.CallxOperatorSymbol)
						{
							res = this.BuildSqlClientClassName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (mresult.getHead())), globals);
						}
						else
						{
							return mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				case 0:
					// Rule 0 takes exactly a namespace and a class name, with no guard.
					mresult = this.MatchNamespaceAndClassArguments(args, env, globals);
					if(mresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = this.BuildImportedClassName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (mresult.getHead())), globals);
					}
					break;
			}

			// No rule matched. With Callx, the empty stream means no solutions; a symbol is
			// returned unchanged; anything else raises OutOfTheLanguageException. If closureid is
			// outside 0 to 3, mresult is still null, this branch is skipped and null is returned.
			if(mresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallxOperatorSymbol)
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return res;
		}
		
		/// <summary>
		/// A copy keeps the rule selector but takes the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Succeeds only for a one-element argument list; an empty or longer list gives the empty
		/// stream. Each match starts from a fresh PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fstore = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return this.MatchStrAtom(exp.car, fstore, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Non-string expressions fail; a string is turned into its character list for segment
		/// matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStrAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return this.MatchStrCharacters(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (exp)).toCharList(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// No prefix is consumed here, so the whole character list becomes the Str segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStrCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindStrSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStrSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Str is bound to a SegmentAtom built from the full list with Compound.nil as its
			// second bound; nothing checks the list, so an empty string still matches.
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildReversedString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Evaluated inside-out: the list (Str) is passed to the SegmentReverse binding,
			// crossAppend with nil turns that result into an argument list, and the String binding
			// applied to it gives the rule's value.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals));
		}
		
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument must equal
		/// Vb6CompatibilityNamespace, and GenerateCsharp must be FALSE when looked up in the
		/// environment extended with the still-empty frame. Each surviving frame then goes to label
		/// 6 along with the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompatibilityNamespaceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fstore = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.FilterNotGeneratingCsharp((this.MatchVb6CompatibilityNamespace(exp.car, fstore, env, globals)), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one remaining argument. Each frame produced by MatchSupportName is then
		/// checked against the project under label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSupportNameArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.MatchSupportName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds a string from Rest's characters, passes it to GetMostLeft, and calls
		/// ExistsSymbolInPrj with the argument list (FALSE, that result). The answer is inverted: a
		/// FALSE head gives TRUE and any other head gives FALSE, so rule 2 proceeds only when the
		/// lookup's first value is FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsRestMissingFromProject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.ExistsSymbolInPrjSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolCatalog.GetMostLeftSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.RestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSupportName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSupportStringAtom(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSupportStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return this.MatchSupportPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (exp)).toCharList(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSupportPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Walks the characters one at a time and requires, in order, LetterUpperS,
			// LetterLowerU, LetterLowerP, LetterLowerP, LetterLowerO, LetterLowerR, LetterLowerT
			// and DotCharacter; running out of characters or any mismatch fails. An
			// eleven-character string with that prefix leaves 11 - 8 = 3 characters for Rest, and
			// a string of exactly the eight still matches with nothing left.
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp(UpgradeSymbolTable.LetterUpperS))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp = exp.cdr;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp(UpgradeSymbolTable.LetterLowerU))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp = exp.cdr;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp(UpgradeSymbolTable.LetterLowerP))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp = exp.cdr;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp(UpgradeSymbolTable.LetterLowerP))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp = exp.cdr;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp(UpgradeSymbolTable.LetterLowerO))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp = exp.cdr;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp(UpgradeSymbolTable.LetterLowerR))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp = exp.cdr;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp(UpgradeSymbolTable.LetterLowerT))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp = exp.cdr;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp(UpgradeSymbolTable.DotCharacter))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp = exp.cdr;
			// Only the characters after the prefix are bound; their content and count are not
			// checked.
			return this.BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest uses the same segment form as Str, so Rest's characters are everything after
			// the prefix.
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Guard combinator: evaluates IsNotGeneratingCsharp with the candidate frame visible and
		/// keeps the frame only when the guard is not FALSE. Empty input and an empty guard both
		/// drop the candidate, and a multi-element guard fans out through label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterNotGeneratingCsharp(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mres = null;
			mres = this.IsNotGeneratingCsharp(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchresult)), globals);
			if(mres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				mres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(mres.isSingletonStream())
			{
				if(mres != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					mres = matchresult;
				}
				else
					mres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return mres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, matchresult));
			return mres;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNotGeneratingCsharp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads only the head of GenerateCsharp and negates it. For example, a head of TRUE
			// makes this guard FALSE, so rule 2 never matches while that holds.
			return (env.lookupVariable(SymbolCatalog.GenerateCsharpSymbol).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVb6CompatibilityNamespace(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compares by equalp; this position binds no variable, so on success the incoming
			// frame is returned unchanged.
			if(!(exp.equalp(UpgradeSymbolTable.Vb6CompatibilityNamespace)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSupportMemberName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.AddImportSymbol).apply((UpgradeSymbolTable.CompoundSlotTwo != null?UpgradeSymbolTable.CompoundSlotTwo:UpgradeSymbolTable.CompoundSlotTwo = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbolTable.Vb6CompatibilityNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals)).forceAllSolutions();
			// AddImport is called with the compatibility namespace and forced first, so the import
			// happens even though its result is dropped; CompoundSlotTwo creates the one-element
			// list on first use and reuses it afterwards. The result is the String binding applied
			// to Rest's characters, that is, the part of the argument after the prefix.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.RestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSqlClientNamespaceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fstore = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Example: arguments (DataSqlClientNamespace C) with a truthy migration guard
				// produce a frame binding ClassName to C, and the body returns C.
				return this.FilterNewNetPlatformMigration((this.MatchDataSqlClientNamespace(exp.car, fstore, env, globals)), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassNameArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts exactly one remaining argument; a missing or extra argument fails. The
			// argument is bound as-is to ClassName, with no type check.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same combinator as FilterNotGeneratingCsharp, but with the migration guard and fan-out
		/// label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterNewNetPlatformMigration(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mres = null;
			mres = this.IsNewNetPlatformMigration(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchresult)), globals);
			if(mres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				mres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(mres.isSingletonStream())
			{
				if(mres != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					mres = matchresult;
				}
				else
					mres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return mres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
			return mres;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNewNetPlatformMigration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls CurrentMigrationToNewNetPlatform with no arguments and uses its value without
			// negation; a multi-element result is fanned out by the filter under label 0.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.CurrentMigrationToNewNetPlatformSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataSqlClientNamespace(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compares by equalp against DataSqlClientNamespace; on success the frame passes
			// through unchanged.
			if(!(exp.equalp(UpgradeSymbolTable.DataSqlClientNamespace)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// The import and the project reference both take the list cached in CompoundSlotThree: the
		/// first call creates it and the second reuses it. Each call is forced so that its side
		/// effect completes before ClassName is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSqlClientClassName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.AddImportSymbol).apply((UpgradeSymbolTable.CompoundSlotThree != null?UpgradeSymbolTable.CompoundSlotThree:UpgradeSymbolTable.CompoundSlotThree = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbolTable.MsDataSqlClientNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.AddProjectReferenceSymbol).apply((UpgradeSymbolTable.CompoundSlotThree != null?UpgradeSymbolTable.CompoundSlotThree:UpgradeSymbolTable.CompoundSlotThree = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbolTable.MsDataSqlClientNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals)).forceAllSolutions();
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.ClassNameSymbol));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamespaceAndClassArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fstore = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Needs exactly two arguments: the first is bound to ANamespace and the second to
			// ClassName, in that order.
			if(exp.Length() == 2)
			{
				fstore = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (fstore.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ANamespaceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				fstore = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (fstore.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				return fstore;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildImportedClassName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For arguments (N C), ANamespace is N and ClassName is C: AddImport is called with
			// (N) and forced, then C is returned.
			env.lookupVariable(SymbolCatalog.AddImportSymbol).apply((env.lookupVariable(SymbolCatalog.ANamespaceSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals).forceAllSolutions();
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.ClassNameSymbol));
		}
	}
}
