/*
 * Recognises a call expression shaped as an `&call` whose first argument is an `&dot` of an
 * instance and a member, followed by an empty `&param-list`. For such a call it produces a `:=`
 * application that assigns, to the `->res` of that instance, the result of `:new` over a
 * constructor for a cached type compound and a `:param` value. `apply` binds the incoming argument
 * to `expression` and hands it to `EvaluateClear`. `EvaluateClear` starts the matcher chain with
 * an empty frame. The chain is `ApplyCallFunctor` → `EvaluateArgumentList` → `ExtractDotParams` →
 * `call(1)` → `EvaluateSubexpressionList` → `ExtractParamList` → `call(0)` →
 * `BindSegmentFromList`, with each step adding bindings to the frame. Any mismatch yields the
 * empty stream, and the closure then returns `Compound.nil`.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.VBUpgrade.Maps.DevExpressBars;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure that the evaluator applies to an argument list; `call` also lets it act as the
	/// continuation target for the `GenericInternalFunction` objects it hands to `flatmap` during
	/// matching.
	/// </summary>
	[System.Serializable()]
	public class ActiveBar2Library_ShortCut_Clear : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment passed here is the base that `apply` matches the argument pattern
		/// against.
		/// </summary>
		public ActiveBar2Library_ShortCut_Clear(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		
		/// <summary>
		/// `exp` is not used; only `args` and `globals` feed the rewrite.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Matches `args` against the single pattern variable `expression`, returning an
			// environment in which `expression` is bound to the argument.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolNames.ExpressionSymbol, args, this.env);
			return EvaluateClear(env, globals);
		}

		/// <summary>
		/// Returns the built assignment when the expression matches the call pattern, or
		/// `Compound.nil` when it does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClear(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The bound value is a list, and its head is the actual expression to inspect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(SymbolNames.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Matching starts from an empty frame; each successful step returns an extended frame
			// rather than mutating this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// `ApplyCallFunctor` yields a stream of matching frames; only the first is used, so
			// any further matches are ignored.
			if ((result = ApplyCallFunctor(expression, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the frame makes `instance`, `member-name` and `statement-opt` visible
				// to the lookups that follow.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(SymbolNames.AssignSymbol);
				// Applies `->res` to a one-element list holding the bound instance. The result
				// becomes the left-hand side of the assignment.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolNames.ResultArrowSymbol).apply(env.lookupVariable(SymbolNames.InstanceSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable create = env.lookupVariable(SymbolNames.NewSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolNames.ConstructorSymbol);
				// The type compound is built once and stored in `BarMappingCache`, so later calls
				// reuse the same instance.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound shortcutType = BarMappingCache.CachedCompound1948;
				if (shortcutType == null)
				{
					shortcutType = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(BarMappingCache.BarShortcutTypeName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					BarMappingCache.CachedCompound1948 = shortcutType;
				}
				// Reading inside out, `:constructor` is applied to the type compound and `:param`
				// to an empty list. `:new` is applied to the list of those two results, and `:=`
				// to the list (target, new object).
				return assign.apply(target.crossCons(create.apply(constructor.apply(shortcutType, null, globals).crossCons(env.lookupVariable(SymbolNames.ParamSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			// Reached when the expression is not an `&call` or its arguments do not fit the
			// expected shape.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Checks that the expression's functor is `&amp;call`, then matches its argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `wfeFunctorCheckExpression` returns null on a functor mismatch; otherwise its result
			// is treated as a `Compound` whose `cdr` is the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CallSymbol)) != null)
			{
				return EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first argument as an `&amp;dot` form, then continues with the remaining
		/// arguments for every frame that matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An `&call` with no arguments cannot match, so it yields no frames.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = ExtractDotParams(exp.car, cframe, env, globals);
				// Layout read back by `call`: index 0 is the remaining argument list, 1 the
				// environment, 2 the globals.
				object[] state = new object[] { exp.cdr, env, globals };
				// Label 1 routes each frame from `ExtractDotParams` to
				// `EvaluateSubexpressionList`; an empty `frames` stream makes the whole match
				// empty.
				return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Second argument stage: the next element must be an `&amp;param-list` form. For example,
		/// with arguments `((&amp;dot b m) (&amp;param-list))`, this receives
		/// `((&amp;param-list))`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSubexpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A call that has an `&dot` but nothing after it fails here with no frames.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = ExtractParamList(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				// Label 0 continues with `BindSegmentFromList` on whatever follows the
				// `&param-list`, which may be `Compound.nil`.
				return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Final stage: binds all remaining arguments, possibly none, as one segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds `statement-opt` to a `SegmentAtom` over the remaining list. The extended frame
			// itself is returned as the result of this step.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.StatementOptSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Accepts only an `&amp;param-list` form; any other expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParamListSymbol)) != null)
			{
				// The `cdr` holds the listed parameters, which must be empty for a match.
				return CheckEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the frame through unchanged when the list is empty. Any parameter present, such
		/// as `(&amp;param-list x)`, rejects the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only an `&amp;dot` form and hands its operands to `BindInstanceAndMember`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractDotParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AmpersandDotSymbol)) != null)
			{
				return BindInstanceAndMember(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two operands, for example `(&amp;dot b m)` binds `instance`=`b` and
		/// `member-name`=`m`. One or three operands give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInstanceAndMember(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				// Each `addBinding` result is reassigned to `cframe`, so the second binding is
				// added on top of the first.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.InstanceSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.MemberNameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation dispatcher for the `GenericInternalFunction` instances created above; `arg`
		/// is the frame produced by the previous matching step and `state` uses the layout set in
		/// `EvaluateArgumentList`.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Continues after the `&dot` match.
				case 1:
					result = EvaluateSubexpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Continues after the `&param-list` match.
				case 0:
					result = BindSegmentFromList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			// For a label other than 0 or 1, `result` stays null.
			return result;
		}
	}
}

namespace Zenletia.VBUpgrade.Maps.DevExpressBars
{
	/// <summary>
	/// Holds the interned symbols used as functors, pattern-variable names and binding keys.
	/// Binding and lookup use the same static atoms; for example, `instance` is bound in
	/// `BindInstanceAndMember` and read in `EvaluateClear`. Each field is initialised once, through
	/// `SymbolTable.getSymbol`, when the type is first used.
	/// </summary>
	[System.Serializable()]
	public class SymbolNames
	{
		public SymbolNames()
		{
		}

		//':param'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		//':new'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		//':='
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		//'&call'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		//'statement-opt'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementOptSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
		//'&param-list'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		//'log-was-not-upgraded'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		//'&='
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		//'value'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		//':funcall'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		//':id'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		//':dot'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		//':?'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QuestionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
		//'->res'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		//'shortcut'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortcutSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shortcut");
		//'&dot'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		//'member-name'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		//'instance'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		//'expression'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		//':constructor'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		//'&type'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		//'epair'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		//'extend'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		//'type'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		//'segment'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		//'callxoperator'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		//'original-structure'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		//'functor'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		//'rest'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		//'map-segment'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		//'new-rest'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		//'x'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		//'eval'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		//'result'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		//'eval-depth-first'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		//'*deff-identation*'
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}

}
