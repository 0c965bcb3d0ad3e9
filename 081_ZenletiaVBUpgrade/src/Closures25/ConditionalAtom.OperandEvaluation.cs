/*
 * Evaluates conditions for a ConditionalAtom over values bound in an environment, using
 * lookupVariable, apply and crossCons, and comparing each result's head against Globals.FALSE by
 * reference. EvaluateAnd is a short-circuit conjunction of four function calls. Each operand step
 * has three methods: a Match method that checks the declaration's type, a Test method that turns
 * that match into TRUE or FALSE, and an Evaluate method that adds an emptiness check and passes
 * the outcome to flatmap with a GenericInternalFunction holding this atom, a number, env and
 * globals. The second and third operand steps and ReduceConstant take an argument that must be
 * non-symbolic, and only the operand steps compute anything when it is Globals.FALSE.
 */
using System;
namespace Zenletia.VBUpgrade.Closures25
{
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	
	
	public partial class ConditionalAtom : ClosureAtom
	{
		/// <summary>
		/// Every argument list is built with crossCons onto Compound.nil, so it ends in nil. A call
		/// counts as false only when its head is the Globals.FALSE object itself, and any other
		/// head counts as true.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAnd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// First test is EndsWith applied to (UnderscoreItemName, value of NameSymbol). If it
			// fails, no further lookups are made and FALSE is returned.
			if ((object) env.lookupVariable(SymbolRegistry.EndsWith).apply(((Sexp) InteropAtoms.UnderscoreItemName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Second test is IsString on the value of Implements, and the later tests use that
				// same value.
				if ((object) env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.Implements).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					// If the third test, EndsWith(DotItemSuffix, Implements), fails, the result is
					// FALSE. Otherwise the IsEqual call's whole Flowable is returned, not just its
					// head. Its second argument is nested: GetLeftSide is applied to Implements,
					// and that result is the single argument to GetDefaultPropAllSources. So when
					// the first three tests pass, the result is whatever IsEqual(ItemName, that
					// value) yields.
					result = (object) env.lookupVariable(SymbolRegistry.EndsWith).apply(((Sexp) InteropAtoms.DotItemSuffix).crossCons(env.lookupVariable(SymbolRegistry.Implements).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() == (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp) InteropAtoms.ItemName).crossCons(env.lookupVariable(SymbolRegistry.GetDefaultPropAllSources).apply(env.lookupVariable(SymbolRegistry.GetLeftSide).apply(env.lookupVariable(SymbolRegistry.Implements).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return result;
		}
		/// <summary>
		/// Yields TRUE only when the GetDecl head matches the declaration type and IsEmptySegment
		/// reports false for the_sexecuting(IsDefault, GetDecl). The inner check is inverted, so a
		/// non-empty segment gives TRUE. That TRUE or FALSE is passed to flatmap with a
		/// GenericInternalFunction holding this atom, the number 2, env and globals, and that
		/// call's Flowable is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TestFirstOperand runs first, so IsEmptySegment and the_sexecuting are called only
			// after the type match succeeded.
			return (((object) TestFirstOperand(env, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?(((object) env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.IsDefault, env.lookupVariable(SymbolRegistry.GetDecl)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)):(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals}));
		}
		/// <summary>
		/// Takes the head of the GetDecl binding and returns TRUE exactly when MatchFirstOperand
		/// gives back something other than the KStream.theEmptyStream object, compared by
		/// reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestFirstOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.GetDecl).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
			
			// An empty PairFrame.nil is passed as the frame, and on success the Match method
			// returns it unchanged.
			if ((!object.ReferenceEquals(o = MatchFirstOperand(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Returns the caller's frame when AMHelper.isType finds expr to be a
		/// JavaSinglePropDeclaration. Otherwise it returns KStream.theEmptyStream, which the Test
		/// methods read as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// arg must be a constant, and a symbolic arg throws UnknownErrorException. Any constant
		/// other than the Globals.FALSE object is returned as it is, so an earlier true result
		/// passes through. Only FALSE triggers the SetDecl check, which follows
		/// EvaluateFirstOperand but flatmaps with the number 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw  new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// This is a reference-identity test, so a value that is not the Globals.FALSE instance
			// itself takes the else branch and is returned unchanged.
			if ((ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				return (((object) TestSecondOperand(env, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?(((object) env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.IsDefault, env.lookupVariable(SymbolRegistry.SetDecl)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)):(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Works as TestFirstOperand does, but reads the head of the SetDecl binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSecondOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.SetDecl).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
			
			if ((!object.ReferenceEquals(o = MatchSecondOperand(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Performs the same JavaSinglePropDeclaration check as MatchFirstOperand, returning cframe
		/// on success and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Follows EvaluateSecondOperand, but checks the LetDecl binding and flatmaps with the
		/// number 0. With arg TRUE it returns TRUE without any lookup. With arg FALSE and a LetDecl
		/// head that fails the type check, it gets FALSE, which still goes through flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw  new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				return (((object) TestThirdOperand(env, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?(((object) env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.IsDefault, env.lookupVariable(SymbolRegistry.LetDecl)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)):(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Works as TestFirstOperand does, but reads the head of the LetDecl binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestThirdOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.LetDecl).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = null;
			
			if ((!object.ReferenceEquals(o = MatchThirdOperand(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Performs the same JavaSinglePropDeclaration check as the other Match methods, for the
		/// LetDecl expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Makes no lookups and calls no functions. A symbolic arg throws, and any other arg,
		/// Globals.FALSE included, comes back as the same object, so both branches below return the
		/// value passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw  new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
	}
}
