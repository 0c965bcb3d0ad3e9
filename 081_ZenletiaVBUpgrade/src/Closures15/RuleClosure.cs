/*
 * Defines the interned symbols and literal atoms used by generated rule code, and a closure whose
 * integer id picks one of four rule bodies. RuleClosure.apply matches its argument list against
 * the pattern for its id, producing a frame of bindings or the empty stream, then runs the
 * matching body in the closure's environment extended with that frame. Id 1 checks an expression,
 * binds its functor and argument segment, maps a fresh id-2 closure over the segment through
 * map-segment, and applies the evaluated functor to the results. Streamed steps resume in call,
 * keyed by a label and a state array whose layout each caller fixes. When matching fails, apply
 * falls back on its exp argument.
 */
namespace Zenletia.VBUpgrade.Closures15
{
    using System;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using System.Diagnostics;
	using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Each field holds the symbol SymbolTable.getSymbol returns for its name, fetched once when
    /// the class is first used; apply compares exp with CallXOperator using ==.
    /// </summary>
    [Serializable()]
    public class RuleSymbols
    {
		public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
		public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
		public static SymbolAtom RModifier = SymbolTable.getSymbol("r-modifier");
		public static SymbolAtom Step4 = SymbolTable.getSymbol("s4");
		public static SymbolAtom RestIf = SymbolTable.getSymbol("rest-if");
		public static SymbolAtom Mod = SymbolTable.getSymbol("mod");
		public static SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");
		public static SymbolAtom Condition = SymbolTable.getSymbol("condition");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom Step3 = SymbolTable.getSymbol("s3");
		public static SymbolAtom DiscriminativeStatement = SymbolTable.getSymbol("discriminative-statement");
		public static SymbolAtom Step2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
		public static SymbolAtom RemoveLog = SymbolTable.getSymbol("remove-log");
		public static SymbolAtom Stats1 = SymbolTable.getSymbol("stats1");
		public static SymbolAtom Stats2 = SymbolTable.getSymbol("stats2");
		public static SymbolAtom Sch3 = SymbolTable.getSymbol("sch3");
		public static SymbolAtom UpgradeTodo = SymbolTable.getSymbol(":upgrade-todo");
		public static SymbolAtom Step1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom NewStep1 = SymbolTable.getSymbol("new-s1");
		public static SymbolAtom DirStatement = SymbolTable.getSymbol("dir-statement");
		public static SymbolAtom DirRef = SymbolTable.getSymbol("dir-ref");
		public static SymbolAtom Mapping = SymbolTable.getSymbol("mapping");
		public static SymbolAtom NotEqualKeyword = SymbolTable.getSymbol(":<>");
		public static SymbolAtom NotKeyword = SymbolTable.getSymbol(":not");
		public static SymbolAtom EqualKeyword = SymbolTable.getSymbol(":==");
		public static SymbolAtom Path = SymbolTable.getSymbol("path");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
		public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
		public static SymbolAtom ProcessDir = SymbolTable.getSymbol("process-dir");
		public static SymbolAtom Body = SymbolTable.getSymbol("body");
		public static SymbolAtom Sch2 = SymbolTable.getSymbol("sch2");
		public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
		public static SymbolAtom Params1 = SymbolTable.getSymbol("params1");
		public static SymbolAtom Params2 = SymbolTable.getSymbol("params2");
		public static SymbolAtom ParenKeyword = SymbolTable.getSymbol(":paren");
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
		public static SymbolAtom Sch1 = SymbolTable.getSymbol("sch1");
		public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
		public static SymbolAtom IsReferenceModified = SymbolTable.getSymbol("is-reference-modified");
		public static SymbolAtom SegmentKeyword = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestKeyword = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
	}


    /// <summary>
    /// String and integer atoms built once when the class is first used and shared by every user;
    /// the three Compound fields start as null.
    /// </summary>
    [Serializable()]
	public class FileRuleLiterals
	{
		public static StringAtom ProcessDirLabel = new StringAtom("Process Dir");
		public static StringAtom DeleteLabel = new StringAtom("Delete");
		public static StringAtom FileLabel = new StringAtom("File");
		public static StringAtom IoLabel = new StringAtom("IO");
		public static StringAtom SystemLabel = new StringAtom("System");
		public static StringAtom MatchCaseLabel = new StringAtom("match-case!");
		public static StringAtom DirLabel = new StringAtom("Dir");
		public static StringAtom DirBehaviorMessage = new StringAtom("Dir has a new behavior.");
		public static IntegerAtom DirBehaviorCode = new IntegerAtom(2081);
		public static StringAtom FileExistsName = new StringAtom("System.IO.File.Exists");
		public static StringAtom DirectoryAttributeName = new StringAtom("FileAttribute.Directory");
		public static StringAtom VbDirName = new StringAtom("Microsoft.VisualBasic.FileSystem.Dir");
		public static StringAtom DirectoryExistsName = new StringAtom("System.IO.Directory.Exists");
		public static StringAtom EmptyString = new StringAtom("");
		public static Compound SavedCompoundOne;
		public static Compound SavedCompoundTwo;
		public static Compound SavedCompoundThree;
	}


	/// <summary>
	/// closureid selects both the argument pattern and the body in apply, and getcopy carries it
	/// over when the environment changes.
	/// </summary>
	[Serializable()]
	public class RuleClosure : ClosureAtom
	{
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; bodies receive globals through apply or through the
		/// state array passed to call.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Pattern for id 3: accepts an argument list of exactly two elements and binds nothing, so
		/// (p q) yields the empty frame PairFrame.nil, while (p) or (p q r) yield the empty stream.
		/// </summary>
		public Flowable EvalRestIf(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				exp = ((Compound)exp.cdr);
				exp = ((Compound)exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 3: ignores its environment and yields the language's false value.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Pattern for id 1: the test passes only when exp is non-nil and its cdr is nil, i.e.
		/// exactly one argument, which then goes through EvalAndFlatten, so the result is a stream
		/// of frames rather than one frame.
		/// </summary>
		public Flowable EvalSingleExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || ((Compound)exp.cdr) != Compound.nil))
			{
				return EvalAndFlatten(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Gets the functor and rest bindings from CheckExpression, then flatmaps each resulting
		/// frame through call with label 0, which adds the original-structure binding.
		/// </summary>
		public Flowable EvalAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable solutions = null;
			solutions = CheckExpression(exp, cframe, env, globals);
			Flowable solutionStream = solutions;
			RuleClosure target = this;
			int label = 0;
			// The order exp, env, globals must match the casts of state[0..2] in the label-0
			// branch of call.
			object[] state = new object[3] {exp, env, globals};
			return solutionStream.flatmap(new GenericInternalFunction(target, label, state));
		}

		/// <summary>
		/// Label-0 step: extends the frame with original-structure bound to the expression as
		/// received, before wfeCheckExpression rewrote it.
		/// </summary>
		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructure, exp));
			return cframe;
		}

		/// <summary>
		/// A null result from WfeHelper.wfeCheckExpression means no match and gives the empty
		/// stream; otherwise the checked form, cast to Compound, is split into functor and rest.
		/// </summary>
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound checkedExpression;
			if ((checkedExpression = (Compound)WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFunctorAndRest(checkedExpression, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For a checked (f a b), functor is bound to f and the segment starts at (a b); a nil list
		/// yields the empty stream.
		/// </summary>
		public Flowable BindFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Functor, exp.car));
				exp = ((Compound)exp.cdr);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp up to the list's end, nil.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.RestKeyword, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Body for id 1 in an environment already holding functor and rest. It defines new-rest by
		/// applying map-segment to a new id-2 closure sharing this environment and to the rest
		/// segment. It then applies eval to functor and the optimized environment, applies that
		/// value to the elements of new-rest, and defines the outcome as result. Both definitions
		/// have all their solutions forced before the looked-up result is returned.
		/// </summary>
		public Flowable MapSegment(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.NewRest, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestKeyword).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}

		/// <summary>
		/// Pattern for id 2, the same test as BindXArgument: (a) binds x to a, while (a b) or nil
		/// gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || ((Compound)exp.cdr) != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 2: calls the eval-depth-first function found in the environment on the
		/// one-element list (x).
		/// </summary>
		public Flowable EvalDepthFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Pattern for id 0: exactly one argument, bound to x.
		/// </summary>
		public Flowable BindXArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || ((Compound)exp.cdr) != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 0: applies eval to x and the optimized environment, forces all solutions,
		/// defines the value as result, and returns result as looked up.
		/// </summary>
		public Flowable EvalResult(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}

		/// <summary>
		/// Resumes a flatmapped step: label 0 comes from EvalAndFlatten with state {exp, env,
		/// globals}, label 1 from apply with state {globals}; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnCall = null;
			switch (label)
			{
				case (1):
					// Adjoins the frame at the head of the solution to this closure's own env and
					// keeps it in the shared static InternalFunction.addjoinresult before mapping
					// the segment.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					returnCall = MapSegment(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case (0):
					returnCall = BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return returnCall;
		}

		/// <summary>
		/// Each case runs its body only when the pattern produced a frame, in env adjoined with the
		/// head of the bindings.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnValue = null;
			Flowable bindings = null;
			bool flag;
			switch (closureid)
			{
				case (2):
					bindings = BindSingleArgument(args, env, globals);
					flag = bindings == KStream.theEmptyStream;
					if (!(flag))
					{
						returnValue = EvalDepthFirst(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case (3):
					bindings = EvalRestIf(args, env, globals);
					flag = bindings == KStream.theEmptyStream;
					if (!(flag))
					{
						returnValue = ReturnFalse(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case (1):
					bindings = EvalSingleExpression(args, env, globals);
					flag = bindings == KStream.theEmptyStream;
					if (!(flag))
					{
						// With exp equal to CallXOperator, every solution frame is handled lazily
						// through call with label 1; otherwise only the head frame is used,
						// directly.
						flag = exp == RuleSymbols.CallXOperator;
						if (!(flag))
						{
							returnValue = MapSegment(env.adjoin((Frame)bindings.getHead()), globals);
						}
						else
						{
							Flowable solutionStream = bindings;
							RuleClosure target = this;
							int label = 1;
							object[] state = new object[1] {globals};
							returnValue = solutionStream.flatmap(new GenericInternalFunction(target, label, state));
						}
					}
					break;
				case (0):
					bindings = BindXArgument(args, env, globals);
					flag = bindings == KStream.theEmptyStream;
					if (!(flag))
					{
						returnValue = EvalResult(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
			}
			// Fallback when the pattern failed: exp equal to CallXOperator gives the empty stream,
			// any other symbol is returned as is, and a non-symbol raises
			// OutOfTheLanguageException. For id 0 given (a b) with exp a symbol s, the result is
			// s.
			flag = !(bindings == KStream.theEmptyStream);
			if (!(flag))
			{
				flag = !(exp == RuleSymbols.CallXOperator);
				if (!(flag))
				{
					returnValue = KStream.theEmptyStream;
				}
				else
				{
					flag = !(exp is SymbolAtom);
					if (!(flag))
					{
						returnValue = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Makes a closure with the same id over another environment; the null globals has no
		/// effect because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(this.closureid, env, null);
		}

	}


}
