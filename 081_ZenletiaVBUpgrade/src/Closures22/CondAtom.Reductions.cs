/*
 * Rewrites a conditional form over four bound parts, CompOp, EnumTypeExp1, EnumTypeExp2 and Exp2T,
 * which are the symbols BindFourParts binds and the other methods later look up in the
 * environment. EvaluateBranches expands those parts and picks a result by matching the expansion.
 * SelectBranch chains boolean tests through GenericInternalFunction continuations, and the Reduce
 * methods handle each step's constant value. No match, or a value that is still symbolic, raises
 * an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures22
{
	public partial class CondAtom:ClosureAtom
	{
	
		public Flowable EvaluateBranches(Environment env, Globals globals)
		{
			// ExpandEnumMember receives the list (CompOp EnumTypeExp1 EnumTypeExp2 Exp2T), and
			// only the first element of its result stream is used.
			Sexp expression = env.lookupVariable(VbSymbolCatalog.ExpandEnumMember).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(Compound.nil)))), null, globals).getHead();
			// The empty-list match is tried first, so a nil expansion returns the Exp2T value
			// unchanged rather than binding nil to XSymbol.
			Flowable match = MatchEmptyTail(expression, PairFrame.nil, env, globals);
			if(match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(VbSymbolCatalog.Exp2T);
			}
			// A non-nil expansion is bound to XSymbol, so the XSymbol lookup below returns that
			// expansion itself.
			match = BindExpression(expression, PairFrame.nil, env, globals);
			if(match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(VbSymbolCatalog.XSymbol);
			}
			throw (new OutOfTheLanguageException((Flowable) CompoundCache.NoMatchForm));
		}
	
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VbSymbolCatalog.XSymbol, (Flowable) expr));
			return cframe;
		}
	
		/// <summary>
		/// Succeeds only for exactly four elements. For (a b c d), CompOp=a, EnumTypeExp1=b,
		/// EnumTypeExp2=c and Exp2T=d. Any other length returns the empty stream, which is how
		/// callers recognise a failed match.
		/// </summary>
		public Flowable BindFourParts(Compound exp, Environment env, Globals globals)
		{
			Frame frameResultado = PairFrame.nil;
			if(exp.Length() == 4)
			{
				frameResultado = frameResultado.addBinding(new Binding(VbSymbolCatalog.CompOp, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
frameResultado = frameResultado.addBinding(new Binding(VbSymbolCatalog.EnumTypeExp1, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
frameResultado = frameResultado.addBinding(new Binding(VbSymbolCatalog.EnumTypeExp2, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
frameResultado = frameResultado.addBinding(new Binding(VbSymbolCatalog.Exp2T, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return frameResultado;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Succeeds only on the nil list and returns the incoming frame untouched. Anything else
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchEmptyTail(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!(expr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable SelectBranch(Environment env, Globals globals)
		{
			// The CompOp-equals-EqualsKeyword test passes through continuation 3. Only if that is
			// not FALSE is EnumTypeExp1 checked with IsNull, where TRUE means not null, and that
			// result then passes through continuation 1. A final FALSE yields nil. Otherwise
			// GetExtendedEnumName is applied to (Exp2T EnumTypeExp1).
			return (env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.EqualsKeyword).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals})).getHead() != Globals.FALSE? (!((env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)?false:true)? Globals.FALSE:Globals.TRUE).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals})): (Flowable) Globals.FALSE).getHead() == Globals.FALSE? (Flowable) Compound.nil: env.lookupVariable(VbSymbolCatalog.GetExtendedEnumName).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(Compound.nil)), null, globals);
		
		}
	
		public Flowable ReduceWhenTrue(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic value means the condition did not reduce to a constant, so evaluation
			// stops here.
			if(!(arg.symbolicP() == false))
			{
				throw (new UnknownErrorException("Condition not reducible to constant"));
			}
			if(arg == Globals.FALSE)
			{
				// FALSE falls through to comparing CompOp with NotEqualsKeyword, continued by
				// function 2. Any true constant returns at once and skips that comparison.
				return env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			}
			return arg;
		}
	
		/// <summary>
		/// Ends a chain by returning the constant as it is, FALSE included.
		/// </summary>
		public Flowable ReduceWhenFalse(Sexp arg, Environment env, Globals globals)
		{
			if(!(arg.symbolicP() == false))
			{
				throw (new UnknownErrorException("Condition not reducible to constant"));
			}
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
	
		public Flowable ReduceNegated(Sexp arg, Environment env, Globals globals)
		{
			if(!(arg.symbolicP() == false))
			{
				throw (new UnknownErrorException("Condition not reducible to constant"));
			}
			if(arg == Globals.FALSE)
			{
				// On FALSE, EnumTypeExp2 is tested for null. Not null gives TRUE and null gives
				// FALSE, and the result continues through function 0.
				return (env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE? Globals.FALSE: Globals.TRUE).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			return arg;
		}
	
		/// <summary>
		/// Behaves like ReduceWhenFalse: a symbolic argument is rejected, and any constant comes
		/// back unchanged.
		/// </summary>
		public Flowable ReduceFalseValue(Sexp arg, Environment env, Globals globals)
		{
			if(!(arg.symbolicP() == false))
			{
				throw (new UnknownErrorException("Condition not reducible to constant"));
			}
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
	}
}
