/*
 * Interprets four rule clauses, chosen by closureid, as one callable closure over argument lists.
 * Each clause first pattern-matches its arguments into a fresh frame, then evaluates a body in the
 * closure environment extended with that frame. Clauses 0 and 3 answer FALSE for any two
 * arguments. Clause 2 resolves type information for a user type and field. Clause 1 asks whether a
 * field is defined in a class, and can stream one answer per matching frame through the call
 * continuation.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation2
{
	[Serializable]
	public class AssertionClosure : ClosureAtom 
	{
		/// <summary>
		/// Selects which clause apply runs: 0 and 3 bind plain pairs, 2 binds a typed pair, 1
		/// expands a conjunction.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored.
		/// </summary>
		public AssertionClosure(int cid, Environment env,Globals globals) : base(env)
		{
			this.closureid=cid;
		}
		/// <summary>
		/// Used by clause 3; takes exactly two arguments, binding the first to OtherType and the
		/// second to Field. Any other count yields the empty stream, which apply treats as no
		/// match. The frame itself is returned so apply can take its head.
		/// </summary>
		public Flowable BindPairFrame(Compound exp,Environment env,Globals globals) 
		{
			Frame cframe=PairFrame.nil;
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.OtherType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Field, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ReturnFalseRule(Environment env,Globals globals) 
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Same shape as BindPairFrame, but the first argument must pass AMHelper.isType against
		/// VbUserType and is bound to TypeSymbol rather than OtherType.
		/// </summary>
		public Flowable BindTypedPair(Compound exp,Environment env,Globals globals) 
		{
			Frame cframe=PairFrame.nil;
			if (exp.Length()==2)
			{
				if (!(AMHelper.isType(SymbolCatalog.VbUserType,exp.car,env,globals)))
					return KStream.theEmptyStream;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Field, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the list (TypeSymbol, complete name of TypeSymbol from GlobalSymbolTable, IdName
		/// of Field, TRUE) and applies GetTypeInfoForNameResolution to it. The result is stored as
		/// TypeInfoRecord in env. forceAllSolutions runs that stream to completion before
		/// NegatedQuery reads its head.
		/// </summary>
		public Flowable AssertAllSolutions(Environment env,Globals globals) 
		{
			((Sexp)env.defineVariable(SymbolCatalog.TypeInfoRecord, env.lookupVariable(SymbolCatalog.GetTypeInfoForNameResolution).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(
						MUtils.the_sexecuting(SymbolCatalog.GetCompleteName,env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil),null,globals).crossCons(
						MUtils.the_sexecuting(SymbolCatalog.IdName,env.lookupVariable(SymbolCatalog.Field)).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))
						)),
						null,
						globals))).forceAllSolutions();

			return NegatedQuery(env,globals);
		}
		/// <summary>
		/// Reads the first TypeInfoRecord solution, which must be a Bag expression with three
		/// arguments. Returns TRUE only when NullP, applied to GetFieldType(Definition, IdName of
		/// Field, FALSE, CharacterType of Field), gives FALSE. A non-Bag head or any other NullP
		/// result gives FALSE.
		/// </summary>
		public Flowable NegatedQuery(Environment env,Globals globals) 
		{
			Sexp exp=env.lookupVariable(SymbolCatalog.TypeInfoRecord).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			if (!((result=MatchFunctorExpression(exp,cframe,env,globals))==KStream.theEmptyStream))
			{
				// Adjoining the frame makes Definition and MappingP visible to the lookups below.
				env=env.adjoin((Frame)result.getHead());
				if ((object)env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.GetFieldType).apply(env.lookupVariable(SymbolCatalog.Definition).crossCons(
						MUtils.the_sexecuting(SymbolCatalog.IdName,env.lookupVariable(SymbolCatalog.Field)).crossCons(((Sexp)Globals.FALSE).crossCons(
						MUtils.the_sexecuting(SymbolCatalog.CharacterType,env.lookupVariable(SymbolCatalog.Field)).crossCons(Compound.nil)))),
						null,
						globals).crossCons(Compound.nil),
						null,
						globals).getHead()!=(object)Globals.FALSE)
					return Globals.FALSE;
				else
					return Globals.TRUE;
			}
			else
			{
				result=PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable MatchFunctorExpression(Sexp exp,Frame cframe,Environment env,Globals globals) 
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Bag))!=null)
				return BindThreeArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument is skipped. For arguments (X D M), Definition binds D and MappingP
		/// binds M.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp,Frame cframe,Environment env,Globals globals) 
		{
			if (exp.Length()==3)
			{
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Definition, (Flowable)exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.MappingP, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Used by clause 1; the first argument must be an AmpFunType expression. Each frame it
		/// yields is extended by call label 0 with the remaining arguments, so frames survive only
		/// when exactly one argument follows.
		/// </summary>
		public Flowable ExpandConjunction(Compound exp,Environment env,Globals globals) 
		{
			Frame cframe=PairFrame.nil;
			if (!(exp==Compound.nil))
				return MatchHeadExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals) 
		{
			// Rejects both an empty list and a list with more than one element.
			if (exp==Compound.nil || exp.cdr!=Compound.nil)
				return KStream.theEmptyStream;
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Field, (Flowable)exp.car));
			return cframe;
		}
		public Flowable MatchHeadExpression(Sexp exp,Frame cframe,Environment env,Globals globals) 
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpFunType))!=null)
				return BindTypedHead(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires at least the type operand; whatever follows it is bound as a SegmentAtom under
		/// Rest.
		/// </summary>
		public Flowable BindTypedHead(Compound exp,Frame cframe,Environment env,Globals globals) 
		{
			if (!(exp==Compound.nil))
			{
				if (!(AMHelper.isType(SymbolCatalog.VbUserType,exp.car,env,globals)))
					return KStream.theEmptyStream;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) 
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Applies IsDefinedInThisClass to (TypeSymbol, Field), taken from the adjoined frame.
		/// </summary>
		public Flowable ApplyRuleQuery(Environment env,Globals globals) 
		{
			return env.lookupVariable(SymbolCatalog.IsDefinedInThisClass).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(
						env.lookupVariable(SymbolCatalog.Field).crossCons(Compound.nil)),
						null,
						globals);
		}
		public Flowable BindPairClause(Compound exp,Environment env,Globals globals) 
		{
			Frame cframe=PairFrame.nil;
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.OtherType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Field, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ReturnFalseQuery(Environment env,Globals globals) 
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// args are matched by the selected clause; exp is the calling context, which decides what
		/// happens on a failed match and whether all frames of clause 1 are evaluated.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Flowable result=null;
			Flowable aux=null;
			switch (closureid)
			{
				case 3:
					if (!((aux=BindPairFrame(args,env,globals))==KStream.theEmptyStream))
					{
						result=ReturnFalseRule(env.adjoin((Frame)aux.getHead()),globals);
					}
					break;
				case 2:
					if (!((aux=BindTypedPair(args,env,globals))==KStream.theEmptyStream))
					{
						result=AssertAllSolutions(env.adjoin((Frame)aux.getHead()),globals);
					}
					break;
				case 1:
					if (!((aux=ExpandConjunction(args,env,globals))==KStream.theEmptyStream))
					{
						// Outside a CallXOperator context only the first matching frame is used.
						// Under CallXOperator, every frame in the stream is evaluated through call
						// label 1.
						if (exp!=SymbolCatalog.CallXOperator)
						{
							result=ApplyRuleQuery(env.adjoin((Frame)aux.getHead()),globals);
						}
						else
						{
							result=aux.flatmap(new GenericInternalFunction(this,1,globals));
						}
					}
					break;
				case 0:
					if (!((aux=BindPairClause(args,env,globals))==KStream.theEmptyStream))
					{
						result=ReturnFalseQuery(env.adjoin((Frame)aux.getHead()),globals);
					}
					break;
			}
			// On a failed match, a CallXOperator context yields the empty stream, a symbol context
			// is returned unevaluated, and anything else raises OutOfTheLanguageException.
			if (aux==KStream.theEmptyStream)
			{
				if (exp==SymbolCatalog.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			
			return result;
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Label 0 receives state (remaining
		/// arguments, environment, globals); label 1 receives only globals.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)  
		{
			Flowable result=null;
			switch (label)
			{
				// The adjoined environment passes through the static
				// InternalFunction.addjoinresult, which is shared by every caller.
				case 1: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyRuleQuery(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 0: result=BindSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;

			};
			return result;
		}
		//Necessary to make function-values apply the corresponding function.
		public override ClosureAtom getcopy(Environment env) {
			// The copy keeps closureid but binds the given environment; null is passed for
			// globals, which the constructor does not keep.
			return new AssertionClosure(this.closureid, env,null);
		}
	}
}
