/*
 * Implements four pattern-matching rules over type-library objects, chosen by closureid. Rule 0
 * turns a VbTypeInfo value into one entry pairing its typelib-qualified name with its type
 * expression. Rule 1 gets an expression from a CObject according to the class of its proxy. Rule 2
 * tests whether a type info is an enum or record kind after following an alias. Rule 3 looks up a
 * string key in a typelib and builds either type entries or a global-symbol entry. apply matches
 * the argument list into a Frame of bindings, adjoins it to the closure's environment and runs the
 * rule body, which works through named variables in env; multi-solution steps continue through
 * GenericInternalFunction callbacks into call, so the labels and state arrays built at each
 * flatmap must stay in step with the cases in call.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
	/// <summary>
	/// SCM ClosureAtom
	/// </summary>
	[Serializable()]
	public class TypeInfoRulesClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects which rule apply runs; cases exist for 0 to 3, and getcopy passes the value on
		/// to the copy.
		/// </summary>
		public int	closureid		= 0;
		/// <summary>
		/// Only env reaches the ClosureAtom base, whose env the rule bodies adjoin their match
		/// frames to; the globals argument is not stored, so apply and call receive globals on each
		/// use instead.
		/// </summary>
		public TypeInfoRulesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// PERFORMS THE FUNCTIONS OF THIS CLOSURE WITH THE ARGUMENTS COMPOUND ARGS
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result_ = null;
			// Holds the rule's match: a Frame, a stream whose head is a Frame, or
			// KStream.theEmptyStream when the arguments do not fit the pattern; every test below
			// compares by reference with that shared empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult_ = null;
			switch (closureid)
			{
				// Rule 3 needs exactly (key typelib) with a key that IsString accepts.
				case  3: 
					_matchresult_ = MatchKeyAndTypelib(args, env, globals);
					if (_matchresult_ != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// When exp is CallXOperator every match solution is processed through call
						// label 4 with state {globals} and the results are joined by flatmap; for
						// any other exp only the first solution's Frame is used.
						if (exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)LispSymbolCatalog.CallXOperator)
						{
							// getHead yields the first solution's Frame, so FindTypeInfo sees
							// KeyEntry and MTypelib as ordinary variables of the adjoined
							// environment.
							_result_ = FindTypeInfo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (_matchresult_.getHead()))), globals);
						}
						else
						{
							_result_ = _matchresult_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				
				case  2: 
					_matchresult_ = MatchTypeInfo(args, env, globals);
					if (_matchresult_ != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The adjoined frame makes the PTypeInfo bound by MatchTypeInfo visible to
						// IsStructOrEnum.
						_result_ = IsStructOrEnum(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (_matchresult_.getHead()))), globals);
					}
					break;
				
				case  1: 
					_matchresult_ = MatchCObject(args, env, globals);
					if (_matchresult_ != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// ThePObj bound by MatchCObject is read by GetExprFromObject from the
						// adjoined frame.
						_result_ = GetExprFromObject(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (_matchresult_.getHead()))), globals);
					}
					break;
				
				case  0: 
					_matchresult_ = MatchVbTypeInfo(args, env, globals);
					if (_matchresult_ != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// PTypeInfo bound by MatchVbTypeInfo is read by CreateTypeInfoEntry from
						// the adjoined frame.
						_result_ = CreateTypeInfoEntry(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (_matchresult_.getHead()))), globals);
					}
					break;
				
			}
			// On a failed match, a CallXOperator call gives no solutions, a symbolic exp is handed
			// back unchanged, and any other exp raises OutOfTheLanguageException carrying exp.
			if (_matchresult_ == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (exp == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)LispSymbolCatalog.CallXOperator)
				{
					_result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					_result_ = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return _result_;
		}
		/// <summary>
		/// Continuation entry point for GenericInternalFunction: label picks the step, state is the
		/// object array captured when that function was built, and arg is one solution of the
		/// stream being flatmapped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result_ = null;
			switch (label)
			{
				case  4: 
					// Label 4 comes from rule 3 with state {globals}; the head of arg is a match
					// Frame, and the adjoined environment is also stored in the shared static
					// InternalFunction.addjoinresult before FindTypeInfo runs in it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (arg.getHead()))));
					_result_ = FindTypeInfo(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) (state[0]));
					break;
				
				case  3: 
					// Label 3 comes from MatchKeyAndTypelib with state {remaining arguments, env,
					// globals}; arg is the Frame already holding KeyEntry, to which MatchTypelib
					// adds MTypelib.
					_result_ = MatchTypelib((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
				
				case  2: 
					// Label 2 comes from CheckKeyIsString with state {match frame}: a non-FALSE
					// solution passes that frame on, and FALSE drops it as an empty stream.
					if (arg != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						_result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case  1: 
					// Labels 1 and 0 come from IsStructOrEnum and CheckEnumKind with state {env,
					// globals}; each receives one answer of an EqualOp kind comparison.
					_result_ = CheckEnumKind(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[1]));
					break;
				
				case  0: 
					_result_ = CheckRecordKind(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[1]));
					break;
				
			}
			return _result_;
		}
		/// <summary>
		/// Makes a closure with the same rule id over another environment; globals is passed as
		/// null because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TypeInfoRulesClosure(closureid, env, null);
		}
		/// <summary>
		/// Matches rule 3's arguments in three steps: BindKey binds the first element to KeyEntry,
		/// CheckKeyIsString keeps the frame only if IsString accepts that key, and call label 3
		/// hands the rest to MatchTypelib. For (k lib) the result is a frame with KeyEntry=k and
		/// MTypelib=lib; an empty list, a key IsString rejects, or a rest other than one element
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyAndTypelib(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each match starts from the empty PairFrame and grows by addBinding, which returns a
			// new frame that must be reassigned.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return CheckKeyIsString(BindKey(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypelib(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The rest must hold exactly one element: (lib) matches, while () and (lib x) do not.
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.MTypelib, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters a match frame by the IsString test. The frame itself, not its head, is adjoined
		/// because BindKey returns a bare Frame. A single-solution answer is compared with FALSE
		/// directly; a multi-solution answer is flatmapped through call label 2, so the frame
		/// appears once for each non-FALSE solution and not at all if every solution is FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckKeyIsString(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result_;
			if (matchresult != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				_result_ = KeyIsString(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchresult))), globals);
				if (_result_ != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (_result_.isSingletonStream())
					{
						if (_result_ != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							_result_ = matchresult;
						}
						else
						{
							_result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						_result_ = _result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
					}
				}
				else
				{
					_result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return _result_;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeyIsString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the IsString function found in env to a one-element argument list; crossCons
			// of the KeyEntry value onto Compound.nil builds that list.
			return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.KeyEntry).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds KeyEntry to the first argument; the returned Frame counts as a one-solution
			// match.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.KeyEntry, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp)));
			return cframe;
		}
		/// <summary>
		/// Calls KFindTypeInfo through MUtils.the_sexecuting on the MTypelib value with (KeyEntry)
		/// and stores the answer as PTypeInfo, forced at once so the next lookup sees it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindTypeInfo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.PTypeInfo, ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.KFindTypeInfo, env.lookupVariable(LispSymbolCatalog.MTypelib)).apply(env.lookupVariable(LispSymbolCatalog.KeyEntry).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))))).forceAllSolutions();
			// A proxy equal to ZeroAtom counts as not found: EqualOp gives FALSE only for a
			// non-zero proxy, which builds the type entries, while a zero proxy tries the key as a
			// global symbol instead.
			return (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.ZeroAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? BuildTypeInfoEntries(env, globals) : FindGlobalSymbol(env, globals));
		}
		/// <summary>
		/// Looks the key up with FindGlobal on MTypelib into PSymbol and tests its proxy against
		/// ZeroAtom the same way FindTypeInfo does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindGlobalSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.PSymbol, ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.FindGlobal, env.lookupVariable(LispSymbolCatalog.MTypelib)).apply(env.lookupVariable(LispSymbolCatalog.KeyEntry).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))))).forceAllSolutions();
			// A non-zero proxy yields Segment of one Epair whose first part is FALSE and whose
			// second is GetExprFromGlobal of PSymbol; a zero proxy yields Compound.nil, so a key
			// found neither as a type nor as a global gives no entries.
			return (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.ZeroAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(((Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(LispSymbolCatalog.GetExprFromGlobal).apply(env.lookupVariable(LispSymbolCatalog.PSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Builds the entries for a found type. TypeKind and StrType come from GetTypeKind and
		/// KGetName on PTypeInfo, and TypeDef and ModuleName start as Compound.nil and EmptyAtom so
		/// that ResolveModuleAndTypeDef can overwrite them with setVariable. Then EpairHash =
		/// Epair(TRUE, TypeDef), EpairType = Epair(ModuleName, CreateTypeExpression(PTypeInfo)) and
		/// Epair2 = Epair(FALSE, Segment(EpairType)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTypeInfoEntries(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.TypeKind, ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.StrType, ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.TypeDef, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.ModuleName, ((SexpressionAtoms.EmptyAtom))))).forceAllSolutions();
			// Must run after the two defaults are defined and before EpairHash and EpairType read
			// TypeDef and ModuleName; moving it later would leave nil and EmptyAtom in those
			// pairs.
			ResolveModuleAndTypeDef(env, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.EpairHash, env.lookupVariable(LispSymbolCatalog.Epair).apply(((Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(LispSymbolCatalog.TypeDef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.EpairType, env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.ModuleName).crossCons(env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.Epair2, env.lookupVariable(LispSymbolCatalog.Epair).apply(((Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.EpairType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// When IsPTypeInfoStructOrEnum answers FALSE the result is Segment(EpairHash, Epair2);
			// otherwise it is Segment(Epair(FALSE, Segment(EpairType, EpairHash)), EpairHash), so
			// EpairHash appears both inside the nested segment and after it.
			return (env.lookupVariable(LispSymbolCatalog.IsPTypeInfoStructOrEnum).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.EpairHash).crossCons(env.lookupVariable(LispSymbolCatalog.Epair2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(((Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.EpairType).crossCons(env.lookupVariable(LispSymbolCatalog.EpairHash).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.EpairHash).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Takes the first value of CreateTypeInfoEpair applied to PTypeInfo. An Epair form with
		/// exactly two arguments supplies ModuleName and TypeDef through ResolveFromEpair; any
		/// other value falls back to ResolveFromTypeInfoHash.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveModuleAndTypeDef(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp xconfig = env.lookupVariable(LispSymbolCatalog.CreateTypeInfoEpair).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((_matchresult_ = MatchEpair(xconfig, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (_matchresult_.getHead())));
				return ResolveFromEpair(env, globals);
			}
			else
			{
				// The fallback adjoins the head of PairFrame.nil, so ResolveFromTypeInfoHash runs
				// with no new bindings.
				_matchresult_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (_matchresult_.getHead())));
				return ResolveFromTypeInfoHash(env, globals);
			}
		}
		/// <summary>
		/// Sets TypeDef to CreateMultipleHashtable of the TypeInfoHash result for
		/// (TypeInfoHashGetValue PTypeInfo); TypeDef and ModuleName must already be defined by
		/// BuildTypeInfoEntries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFromTypeInfoHash(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(LispSymbolCatalog.TypeDef, env.lookupVariable(LispSymbolCatalog.CreateMultipleHashtable).apply(env.lookupVariable(LispSymbolCatalog.TypeInfoHash).apply(env.lookupVariable(LispSymbolCatalog.TypeInfoHashGetValue).crossCons(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// ModuleName becomes StringAppend of the typelib's KGetName, DotAtom and StrType: for
			// a typelib named L and a type named T that is L, then DotAtom, then T.
			return env.setVariable(LispSymbolCatalog.ModuleName, env.lookupVariable(LispSymbolCatalog.StringAppend).apply(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.MTypelib)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.DotAtom)).crossCons(env.lookupVariable(LispSymbolCatalog.StrType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		}
		/// <summary>
		/// Copies the matched Epair arguments: ModuleSymbol into ModuleName and TypeSymbol into
		/// TypeDef, both already defined by BuildTypeInfoEntries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFromEpair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(LispSymbolCatalog.ModuleName, env.lookupVariable(LispSymbolCatalog.ModuleSymbol)).forceAllSolutions();
			return env.setVariable(LispSymbolCatalog.TypeDef, env.lookupVariable(LispSymbolCatalog.TypeSymbol));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless exp is headed by the Epair functor; a
			// non-null result is used as a Compound whose cdr is the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (LispSymbolCatalog.Epair)))) != null)
			{
				return MatchEpairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments: (m t) binds ModuleSymbol=m and TypeSymbol=t, while one or
			// three arguments give theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.ModuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2's pattern: exactly one argument, bound to PTypeInfo without the isType check that
		/// rules 0 and 1 apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeInfo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.PTypeInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Decides whether PTypeInfo is an enum or a record. TypeKind is read first; when it equals
		/// TypeKindAlias, ResolveAliasKind may replace it with the aliased type's kind, and the
		/// other branch yields TRUE only so the expression has a value to force. The enum test is
		/// flatmapped through call label 1, and only a FALSE answer goes on to the record test
		/// through label 0, so the two checks act as an or.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsStructOrEnum(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.TypeKind, ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))))).forceAllSolutions();
			((env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindAlias).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ((ResolveAliasKind(env, globals))))).forceAllSolutions();
			// Example: for an alias whose target is an enum, TypeKind already holds the enum kind
			// here, label 1 receives a true answer and returns it without testing for a record.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result_ = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindEnum).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			return _result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals }));
		}
		/// <summary>
		/// Takes one answer of the enum test. A symbolic answer cannot be decided and raises
		/// UnknownErrorException; a non-FALSE answer is returned as the result; FALSE moves on to
		/// comparing TypeKind with TypeKindRecord through call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnumKind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result_ = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindRecord).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				return _result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Last step of IsStructOrEnum's or: symbolic answers raise the same exception, FALSE stays
		/// FALSE, and any other answer is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRecordKind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Follows an alias one step: AliasPTypeInfo is GetVbTypeInfo of GetAliasType of PTypeInfo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAliasKind(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.AliasPTypeInfo, ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetVbTypeInfo, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetAliasType, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))))).forceAllSolutions();
			// DiamondSymbol is applied to the alias proxy and ZeroAtom; a FALSE head returns TRUE
			// and leaves TypeKind as the alias kind, any other head sets TypeKind to the alias's
			// GetTypeKind. Only one level is followed, so an alias of an alias ends with the alias
			// kind.
			return env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.AliasPTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.ZeroAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (env.setVariable(LispSymbolCatalog.TypeKind, ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind, env.lookupVariable(LispSymbolCatalog.AliasPTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))));
		}
		/// <summary>
		/// Rule 1's pattern: exactly one argument that AMHelper.isType accepts as TvbsldCObject,
		/// bound to ThePObj; anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LispSymbolCatalog.TvbsldCObject, exp.car, env, globals))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.ThePObj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Result is defined as Compound.nil before the proxy test, because GetExprFromObjectProxy
		/// writes it with setVariable and returns it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetExprFromObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.Result, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
			// A proxy equal to ZeroAtom returns Compound.nil at once; a non-zero proxy goes to
			// GetExprFromObjectProxy.
			return (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.ThePObj)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.ZeroAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? GetExprFromObjectProxy(env, globals) : Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Wraps the proxy of ThePObj as PObj and asks IsKindOf for MethodInfoClass, then
		/// VarInfoClass, then TypeInfoClass, comparing each answer with OneAtom. The first class
		/// that matches wins: Result becomes GetExprFromMethodInfo with FALSE as an extra argument,
		/// GetExprFromVarInfo, or GetExprFromTypeInfo, each applied to a new wrapper built from the
		/// same proxy. If none matches, the branch yields TRUE and Result keeps Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetExprFromObjectProxy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// PObj is defined in a child Environment; Result is not redefined here, so the
			// setVariable calls below and the final lookup reach the Result defined by
			// GetExprFromObject.
			env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.PObj, env.lookupVariable(LispSymbolCatalog.NewVbsldCObject).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.ThePObj)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((env.lookupVariable(LispSymbolCatalog.EqualOp).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.IsKindOf, env.lookupVariable(LispSymbolCatalog.PObj)).apply(env.lookupVariable(LispSymbolCatalog.MethodInfoClass).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.OneAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.EqualOp).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.IsKindOf, env.lookupVariable(LispSymbolCatalog.PObj)).apply(env.lookupVariable(LispSymbolCatalog.VarInfoClass).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.OneAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbolCatalog.EqualOp).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.IsKindOf, env.lookupVariable(LispSymbolCatalog.PObj)).apply(env.lookupVariable(LispSymbolCatalog.TypeInfoClass).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.OneAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(LispSymbolCatalog.Result, env.lookupVariable(LispSymbolCatalog.GetExprFromTypeInfo).apply(env.lookupVariable(LispSymbolCatalog.NewVbsldVbTypeInfo).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PObj)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)) : env.setVariable(LispSymbolCatalog.Result, env.lookupVariable(LispSymbolCatalog.GetExprFromVarInfo).apply(env.lookupVariable(LispSymbolCatalog.NewVbsldCVarInfo).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PObj)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)) : env.setVariable(LispSymbolCatalog.Result, env.lookupVariable(LispSymbolCatalog.GetExprFromMethodInfo).apply(env.lookupVariable(LispSymbolCatalog.NewVbsldCMethodInfo).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PObj)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// Returns whichever value the class chain left in Result.
			return env.lookupVariable(LispSymbolCatalog.Result);
		}
		/// <summary>
		/// Rule 0's pattern: exactly one argument that AMHelper.isType accepts as TvbsldVbTypeInfo,
		/// bound to PTypeInfo; an empty list, two arguments or another type give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbTypeInfo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LispSymbolCatalog.TvbsldVbTypeInfo, exp.car, env, globals))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.PTypeInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds one entry for a type info: StrCompleteName is first the KGetName of the type's
		/// typelib, taken through GetTypelib on PTypeInfo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateTypeInfoEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.StrCompleteName, ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.KGetName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))))).forceAllSolutions();
			// StrCompleteName is reused: StringAppend replaces the typelib name with it joined to
			// DotAtom and the type's own name, so typelib L and type T give L, DotAtom and T in
			// sequence.
			env.setVariable(LispSymbolCatalog.StrCompleteName, env.lookupVariable(LispSymbolCatalog.StringAppend).apply(env.lookupVariable(LispSymbolCatalog.StrCompleteName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SexpressionAtoms.DotAtom)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbolCatalog.ExpType, env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// The result is Segment of a single Epair(StrCompleteName, ExpType); unlike
			// BuildTypeInfoEntries, no module name or TypeDef is resolved, and the qualified name
			// is the first part of the pair.
			return ((env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.StrCompleteName).crossCons(env.lookupVariable(LispSymbolCatalog.ExpType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)));
		}
	}
}
