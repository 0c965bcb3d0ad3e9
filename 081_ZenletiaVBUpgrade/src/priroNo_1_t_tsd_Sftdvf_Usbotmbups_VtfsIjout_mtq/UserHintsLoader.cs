/*
 * Sets up user-hints predicates in a Kablok environment. initialize creates two tables with
 * makehash-equal, then binds names to closure objects, each built with an integer id, the
 * environment and globals. For UserHintsClosure, apply matches the argument list against the shape
 * its id expects. On a match it binds the arguments in a new frame, adjoins that frame to the
 * captured environment and runs the clause body. The bodies look up other Kablok functions by name
 * when called and apply them, so those names must be bound in the environment by call time.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_VtfsIjout_mtq 
{ 
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
	
/// <summary>
/// Holds four clauses in one class, chosen by closureid. Ids 0 and 2 take a project name and a hint
/// name. Ids 1 and 3 take only a hint name and call the two-argument predicate again with
/// *project-name* put in front.
/// </summary>
[System.Serializable]
public  class UserHintsClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

	/// <summary>
	/// Selects the clause that apply runs; initialize gives ids 0 and 1 to is-user-hints-present?
	/// and ids 2 and 3 to is-user-hints-loaded?.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// The globals argument is accepted but not kept; only the environment goes to the base
	/// closure, where apply later reads it as this.env.
	/// </summary>
	public UserHintsClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) 
	{
		this.closureid = cid;
	}

	/// <summary>
	/// Returns the clause result when the arguments fit the clause's shape. Otherwise the answer
	/// depends on exp: the callxoperator symbol yields the empty stream, any other symbol is
	/// returned unchanged, and anything else raises OutOfTheLanguageException. For example, calling
	/// id 1 with two arguments fails its one-argument match, so a symbol exp comes back as it is.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable res;
		res = null;
		Flowable matchres;
		matchres = null;
		// Each case first runs a matcher, which returns either a frame of bindings or
		// theEmptyStream. Only a frame is adjoined to the captured environment, so the body can
		// look up project-name and hint-name there.
		switch(this.closureid)
		{
			// One argument: asks is-user-hints-loaded? about this hint for the current project.
			case 3:
				matchres = this.ParseSingleHintArg( args, this.env,globals);
				if(!ReferenceEquals(matchres,KStream.theEmptyStream))
				{
					res = this.InvokeIsLoaded( this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchres.getHead()),globals);
				}
				break;
			// Two arguments: tests the loaded-flags table under the key built from both arguments.
			case 2:
				matchres = this.ParseTwoHintArgs( args, this.env,globals);
				if(!ReferenceEquals(matchres,KStream.theEmptyStream))
				{
					res = this.CheckFlagKey( this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchres.getHead()),globals);
				}
				break;
			// One argument: asks is-user-hints-present? about this hint for the current project.
			case 1:
				matchres = this.ParseHintName( args, this.env,globals);
				if(!ReferenceEquals(matchres,KStream.theEmptyStream))
				{
					res = this.InvokeIsPresent( this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchres.getHead()),globals);
				}
				break;
			// Two arguments: fetches the hints for the pair and tests whether the segment is
			// empty.
			case 0:
				matchres = this.ParseProjectArgs( args, this.env,globals);
				if(!ReferenceEquals(matchres,KStream.theEmptyStream))
				{
					res = this.IsSegmentEmptyCheck( this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchres.getHead()),globals);
				}
				break;
		}
		
		// matchres is compared by reference, so only the shared theEmptyStream instance counts as
		// a failed match.
		if (ReferenceEquals(matchres, KStream.theEmptyStream))
		{
			// This test is by reference, so it relies on SymbolTable.getSymbol returning the same
			// atom each time for the same name.
			if (ReferenceEquals(exp, Symbols.CallXOperatorSymbol))
			{
				res = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				res = exp;
			}
			else
			{
				// A non-symbol exp has no value to fall back on, so the mismatch is raised as an
				// error carrying exp.
				throw new OutOfTheLanguageException(exp);
			}
		}
		return res;
	}

	/// <summary>
	/// Makes a closure for the same clause, bound to another environment; null is passed for
	/// globals because the constructor does not use it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new UserHintsClosure(this.closureid, env, null);
	}
	
    /// <summary>
    /// Matches exactly one argument: the list must be non-empty and its tail must be Compound.nil.
    /// The argument is bound to hint-name as given, with no evaluation here. ("Forms") yields a
    /// frame with hint-name bound to "Forms", while () or ("A" "B") yield theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleHintArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame newframe = PairFrame.nil;
		if ((!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(((Compound)(Sexp)exp.cdr), Compound.nil)))
		{
			newframe = newframe.addBinding(new Binding(Symbols.HintNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Sexp)exp.car));
			return newframe;
		}
		return KStream.theEmptyStream;
	}
	 

      
     /// <summary>
     /// Forwards to whatever is-user-hints-loaded? is bound to in env. The argument list
     /// (*project-name* hint-name) is built with nested crossCons calls ending in Compound.nil, and
     /// the callee's result is returned as it is.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIsLoaded( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.IsUserHintsLoadedSymbol).apply(((Compound)(Sexp)env.lookupVariable(Symbols.ProjectNameGlobalSymbol).crossCons(((Compound)(Sexp)env.lookupVariable(Symbols.HintNameSymbol).crossCons(((Compound)Compound.nil))))), null, globals);
	}
	 

      
     /// <summary>
     /// Matches exactly two arguments by length and binds them in order. ("App" "Forms") yields
     /// project-name "App" and hint-name "Forms"; a list of any other length yields theEmptyStream.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoHintArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame newframe = PairFrame.nil;
		if (exp.Length() == 2)
		{
			// Order matters: the first argument must be the project, matching the list
			// (*project-name* hint-name) that the one-argument clauses pass on.
			newframe = newframe.addBinding(new Binding(Symbols.ProjectNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Sexp)exp.car));
			exp = ((Compound)(Sexp)exp.cdr);
			newframe = newframe.addBinding(new Binding(Symbols.HintNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Sexp)exp.car));
			exp = ((Compound)(Sexp)exp.cdr);
			return newframe;
		}
		return KStream.theEmptyStream;
	}
	 

      
     /// <summary>
     /// Builds flag-key with string-append of project-name and hint-name and defines it in the
     /// environment that apply built. It then looks the key up in the *user-hints-loaded-flags*
     /// table created by initialize. With project "App" and hint "Forms" the key is "AppForms"; the
     /// result is TRUE only if null? returns Globals.FALSE for the gethash result.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFlagKey( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(Symbols.FlagKeySymbol, env.lookupVariable(Symbols.StringAppendSymbol).apply(((Compound)(Sexp)env.lookupVariable(Symbols.ProjectNameSymbol).crossCons(((Compound)(Sexp)env.lookupVariable(Symbols.HintNameSymbol).crossCons(((Compound)Compound.nil))))), null, globals))).forceAllSolutions();
		// getHead takes the first result of the null? stream and compares it by reference with
		// Globals.FALSE; any other first result makes the predicate answer FALSE.
		if (!ReferenceEquals(env.lookupVariable(Symbols.IsNullSymbol).apply(((Compound)(Sexp)env.lookupVariable(Symbols.GetHashSymbol).apply(((Compound)(Sexp)env.lookupVariable(Symbols.FlagKeySymbol).crossCons(((Compound)(Sexp)env.lookupVariable(Symbols.UserHintsLoadedFlagsSymbol).crossCons(((Compound)Compound.nil))))), null, globals).crossCons(((Compound)Compound.nil))), null, globals).getHead(), Globals.FALSE))
		{
			return Globals.FALSE;
		}
		return Globals.TRUE;
	}
	 

      
     /// <summary>
     /// Same one-argument shape as ParseSingleHintArg, binding the single argument to hint-name;
     /// used by id 1.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseHintName( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame newframe = PairFrame.nil;
		if ((!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(((Compound)(Sexp)exp.cdr), Compound.nil)))
		{
			newframe = newframe.addBinding(new Binding(Symbols.HintNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Sexp)exp.car));
			return newframe;
		}
		return KStream.theEmptyStream;
	}
	 

      
     /// <summary>
     /// Forwards to is-user-hints-present? with the list (*project-name* hint-name), so a
     /// one-argument call is answered for the global project name.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIsPresent( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.IsUserHintsPresentSymbol).apply(((Compound)(Sexp)env.lookupVariable(Symbols.ProjectNameGlobalSymbol).crossCons(((Compound)(Sexp)env.lookupVariable(Symbols.HintNameSymbol).crossCons(((Compound)Compound.nil))))), null, globals);
	}
	 

      
     /// <summary>
     /// Same two-argument shape as ParseTwoHintArgs, binding project-name and then hint-name; used
     /// by id 0.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseProjectArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame newframe = PairFrame.nil;
		if (exp.Length() == 2)
		{
			newframe = newframe.addBinding(new Binding(Symbols.ProjectNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Sexp)exp.car));
			exp = ((Compound)(Sexp)exp.cdr);
			newframe = newframe.addBinding(new Binding(Symbols.HintNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Sexp)exp.car));
			exp = ((Compound)(Sexp)exp.cdr);
			return newframe;
		}
		return KStream.theEmptyStream;
	}
	 

      
     /// <summary>
     /// Applies get-user-hints to (project-name hint-name), then applies empty-segment? to that
     /// result wrapped in a one-element list. TRUE is returned only when the first result of
     /// empty-segment? is Globals.FALSE, that is, when the segment fetched for the pair is not
     /// empty.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSegmentEmptyCheck( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!ReferenceEquals(env.lookupVariable(Symbols.IsEmptySegmentSymbol).apply(((Compound)(Sexp)env.lookupVariable(Symbols.GetUserHintsSymbol).apply(((Compound)(Sexp)env.lookupVariable(Symbols.ProjectNameSymbol).crossCons(((Compound)(Sexp)env.lookupVariable(Symbols.HintNameSymbol).crossCons(((Compound)Compound.nil))))), null, globals).crossCons(((Compound)Compound.nil))), null, globals).getHead(), Globals.FALSE))
		{
			return Globals.FALSE;
		}
		return Globals.TRUE;
	}
	 
} 

/// <summary>
/// Atoms built once as static fields, so every use shares the same instance instead of building a
/// new atom each time.
/// </summary>
[System.Serializable]
public  class HintConstants
{
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SemicolonChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(';');
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SyntaxErrorMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Syntax Error for User Hints");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolutionFileKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SolutionFile");
} 

/// <summary>
/// Symbol atoms for the names that the clauses and initialize look up or define, fetched once
/// through SymbolTable.getSymbol and held as static fields.
/// </summary>
[System.Serializable]
public  class Symbols
{
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeSymbol = SymbolTable.getSymbol("before");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentSymbol = SymbolTable.getSymbol("cons-segment");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitCharSymbol = SymbolTable.getSymbol("split-char");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitStringSymbol = SymbolTable.getSymbol("split-string");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OperandBSymbol = SymbolTable.getSymbol("b");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OperandASymbol = SymbolTable.getSymbol("a");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceSymbol = SymbolTable.getSymbol("s");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TextSymbol = SymbolTable.getSymbol("str");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrefixSymbol = SymbolTable.getSymbol("prefix");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstSegmentSymbol = SymbolTable.getSymbol("s0");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondSegmentSymbol = SymbolTable.getSymbol("s1");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemovePrefixSymbol = SymbolTable.getSymbol("rempreffix");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RelativeProjectPathSymbol = SymbolTable.getSymbol("relative-prj-path");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationSolutionPathSymbol = SymbolTable.getSymbol("migration-solution-path");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetUserHintsForCurrentProjectSymbol = SymbolTable.getSymbol("get-user-hints-justforcurrentproject");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = SymbolTable.getSymbol("res");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTraceSymbol = SymbolTable.getSymbol("stacktrace");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessageSymbol = SymbolTable.getSymbol("exceptionmessage");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsoleSymbol = SymbolTable.getSymbol("report-error-to-console");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFromStringSymbol = SymbolTable.getSymbol("read-from-string");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatchSymbol = SymbolTable.getSymbol("try-catch");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserHintsTextSymbol = SymbolTable.getSymbol("user-hints-str");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserHintsSymbol = SymbolTable.getSymbol("user-hints");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetPathSymbol = SymbolTable.getSymbol("crsprojectinfo-getpath");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectPathSymbol = SymbolTable.getSymbol("prj-path");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProjectSymbol = SymbolTable.getSymbol("getproject");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetOptionSymbol = SymbolTable.getSymbol("crsprojectinfo-getoption");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolutionNameSymbol = SymbolTable.getSymbol("sol-name");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadUserHintsSymbol = SymbolTable.getSymbol("load-user-hints");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHashSymbol = SymbolTable.getSymbol("puthash");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetUserHintsLoadedSymbol = SymbolTable.getSymbol("set-user-hints-loaded?");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNullSymbol = SymbolTable.getSymbol("null?");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagKeySymbol = SymbolTable.getSymbol("flag-key");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserHintsLoadedSymbol = SymbolTable.getSymbol("is-user-hints-loaded?");
    /// <summary>
    /// Read by the one-argument clauses to supply the project. initialize does not define it, so it
    /// must already be bound when those clauses run.
    /// </summary>
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectNameGlobalSymbol = SymbolTable.getSymbol("*project-name*");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HintNameSymbol = SymbolTable.getSymbol("hint-name");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectNameSymbol = SymbolTable.getSymbol("project-name");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetUserHintsSymbol = SymbolTable.getSymbol("get-user-hints");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserHintsPresentSymbol = SymbolTable.getSymbol("is-user-hints-present?");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserHintsLoadedInfoSymbol = SymbolTable.getSymbol("*user-hints-loaded-info*");
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashEqualSymbol = SymbolTable.getSymbol("makehash-equal");
    /// <summary>
    /// Table that initialize creates and CheckFlagKey reads, using keys built with string-append.
    /// </summary>
    public static readonly Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserHintsLoadedFlagsSymbol = SymbolTable.getSymbol("*user-hints-loaded-flags*");
} 

/// <summary>
/// Installs the user-hints definitions into an environment through initialize.
/// </summary>
[System.Serializable]
public  class UserHintsLoader:Zenletia.Kablok.Runtime.utils.FileBase
{

	/// <summary>
	/// Defines the two makehash-equal tables first. Then it binds is-user-hints-present? to ids 0
	/// and 1 and is-user-hints-loaded? to ids 2 and 3. set-user-hints-loaded? and load-user-hints
	/// get DispatchClosure ids 0 to 3, and the two get-user-hints names get SpecialFormClosure ids
	/// 0 to 3. rempreffix gets MatchClosure 0 and split-string gets MatchClosure 1 to 3. Each
	/// defineVariable result is forced with forceAllSolutions. Closures keep env and resolve the
	/// names they call only when applied.
	/// </summary>
	public int initialize( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals )
	{
		((Sexp)env.defineVariable(Symbols.UserHintsLoadedFlagsSymbol, env.lookupVariable(Symbols.MakeHashEqualSymbol).apply(((Compound)Compound.nil), null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.UserHintsLoadedInfoSymbol, env.lookupVariable(Symbols.MakeHashEqualSymbol).apply(((Compound)Compound.nil), null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.IsUserHintsPresentSymbol, new UserHintsClosure(0,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.IsUserHintsPresentSymbol, new UserHintsClosure(1,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.IsUserHintsLoadedSymbol, new UserHintsClosure(2,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.IsUserHintsLoadedSymbol, new UserHintsClosure(3,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.SetUserHintsLoadedSymbol, new DispatchClosure(0,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.SetUserHintsLoadedSymbol, new DispatchClosure(1,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.LoadUserHintsSymbol, new DispatchClosure(2,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.LoadUserHintsSymbol, new DispatchClosure(3,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.GetUserHintsSymbol, new SpecialFormClosure(0,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.GetUserHintsSymbol, new SpecialFormClosure(1,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.GetUserHintsForCurrentProjectSymbol, new SpecialFormClosure(2,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.GetUserHintsForCurrentProjectSymbol, new SpecialFormClosure(3,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RemovePrefixSymbol, new MatchClosure(0,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.SplitStringSymbol, new MatchClosure(1,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.SplitStringSymbol, new MatchClosure(2,env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.SplitStringSymbol, new MatchClosure(3,env,globals))).forceAllSolutions();
		// Returns 1 on every call; no step here reports failure through the return value.
		return 1;
	}

	/// <summary>
	/// Needs no setup of its own; all the work happens in initialize.
	/// </summary>
	public UserHintsLoader () : base() 
	{
	}

} 
} 
