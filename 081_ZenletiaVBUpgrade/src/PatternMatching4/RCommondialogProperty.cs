/*
 * Matches a constructor expression whose first argument has the RCommondialogTypeName type, and
 * binds the remaining arguments to the symbol S. smatch hands the expression and an empty frame to
 * MatchConstructor, which checks for the ConstructorKeyword functor. MatchArguments then tests the
 * first argument and passes the rest to BindSegment. Any failed step yields the empty stream
 * instead of a frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.PatternMatching4
{
	[Serializable]
	public class RCommondialogProperty:Property
	{
		public Flowable MatchConstructor( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			// A null result from the functor check means no match. Otherwise the result is cast to
			// Compound and its cdr, the argument list, is matched.
			exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.ConstructorKeyword);
			if( exp != null  )
				return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			// An empty argument list fails, since the typed first argument is required.
			if( exp  != Compound.nil )
			{
				if( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RCommondialogTypeName,exp.car,env,globals) )
					return KStream.theEmptyStream;
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			// Binds S to a segment starting at the arguments after the first. For example, with
			// three arguments the segment starts at the second one. With a single argument, exp is
			// already Compound.nil here.
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.S,new SegmentAtom(exp,Compound.nil)));
		}

		public RCommondialogProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base()
		{
			env=e; globals=g;
			type=SymbolCatalog.RCommondialogType;
			env.defineVariable(SymbolCatalog.RCommondialogType,this);
		}
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			result=MatchConstructor(exp,cframe,env,globals);
			return result;
		}
	}

}
