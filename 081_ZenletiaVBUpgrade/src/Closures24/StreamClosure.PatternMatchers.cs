/*
 * Pattern-matching and rewrite steps of a rule that merges property declarations. Each matcher
 * takes a list, a frame of bindings and the environment, and returns either the extended frame as
 * a one-solution stream or KStream.theEmptyStream, with further solutions deferred through
 * GenericPromise objects tagged by number. Segment matchers bind a SegmentAtom into the frame and
 * then grow its end in place, one element per failed attempt, until the remaining tail matches.
 * ApplyRuleBody drives the rewrite: it updates LetModifs, defines MustRename, stores
 * ApplySubrule's result in MapSet under Name, then builds the output with
 * CreatePropertyDeclarations. ApplySubrule either creates a new eight-part PropertyModifier form
 * or merges into one matched out of the existing value by MatchSegmentValue and BindEightPartForm.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures24 {
	public partial class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Matches exp as an S segment followed by the end of the list. S starts as an empty
		/// segment from iseg to exp, and each failed pass moves the segment end one cell further.
		/// On the first success the frame is returned interleaved with a promise tagged 13 that
		/// holds the original frame, so other splits can be produced later. If the list runs out,
		/// one last attempt is made with an empty tail.
		/// </summary>
		public Flowable MatchSegmentPattern(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
	Frame origcframe = cframe;
    Flowable stream = (Flowable) null;
// The SegmentAtom is reached through the frame, so the setEnd call below changes the bound value
// without rebinding S.
cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol,(new SegmentAtom(iseg,exp))));;
while(exp!= Compound.nil)
	{
		if ((stream = MatchListEnd(exp,cframe,env,globals)) != KStream.theEmptyStream)
			return stream.interleave(new GenericPromise(this,((int)13),new object[]{exp,iseg,origcframe,env,globals}));
		else
		{
			// The tail did not match here, so S is widened to include the current element by
			// moving its end to the new tail.
			exp = exp.cdr;
			((SegmentAtom)((Sexp)cframe.getBinding(SymbolCatalog.LetterSSymbol).firstValue())).setEnd(exp);
		}
	}
return MatchListEnd(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches exp against the segment already bound to S, element by element with equalp from
		/// the segment's start up to its end, and then requires nothing to remain. For S = (a b)
		/// and exp = (a b), both cells compare equal and MatchEnd gets nil, so the frame comes
		/// back; exp = (a) or (a c) gives the empty stream.
		/// </summary>
		public Flowable MatchBoundSegment2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	Compound end = (Compound) null;
	Compound start = (Compound) null;
// S must be bound to a SegmentAtom; any other value is an evaluator error rather than a failed
// match.
Sexp ssexp = cframe.getBinding(SymbolCatalog.LetterSSymbol).firstValue();
	if( ssexp is SegmentAtom)
		{
			SegmentAtom seg = (SegmentAtom)ssexp;
			 end = seg.getEnd();
			start = seg.getStart();
		}
	else
		throw new System.Exception("Matcher evaluation error #3055: " + "Invalid binding of segment");
// start and end are compared by reference as cells of one list, so the walk stops when start
// reaches end, and an empty segment compares nothing.
while(start != end)
	{ 
		 if(exp != Compound.nil)
		{
			 if(!exp.car.equalp(start.car))
				return KStream.theEmptyStream; ;
		} 
		 else
			return KStream.theEmptyStream;;
		 start = start.cdr;
		 exp = exp.cdr;
	}
return MatchEnd(exp,cframe,env,globals);
		}

		/// <summary>
		/// Succeeds only when the list is exhausted, returning the frame unchanged as a
		/// one-solution stream.
		/// </summary>
		public Flowable MatchEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
if(exp == Compound.nil)
	return cframe;
else;
	return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same test as MatchEnd; MatchSegmentPattern uses it as its tail check.
		/// </summary>
		public Flowable MatchListEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
if(exp == Compound.nil)
	return cframe;
else;
	return KStream.theEmptyStream;
		}

		/// <summary>
		/// Tries the blank-statement type check and interleaves its result with a promise tagged 12
		/// over the original frame, which supplies the other alternatives; the interleave happens
		/// even when the check fails.
		/// </summary>
		public Flowable MatchTypedSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	Frame origcframe = cframe;
	Flowable stream =	(Flowable) null;
stream = MatchSexpType(exp,cframe,env,globals);
	return stream.interleave(new GenericPromise(this,((int)12),new object[]{exp,origcframe,env,globals}));
		}

		/// <summary>
		/// Type test against the comment-statement type through AMHelper.isType; no bindings are
		/// added.
		/// </summary>
		public Flowable MatchIsType(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
if(!AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol,exp,env,globals))
	return KStream.theEmptyStream;
else;
	return cframe;
		}

		/// <summary>
		/// Type test against the blank-statement type; no bindings are added.
		/// </summary>
		public Flowable MatchSexpType(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
if(!AMHelper.isType(SymbolCatalog.VbBlankStatementSymbol,exp,env,globals))
	return KStream.theEmptyStream;
else;
	return cframe;
		}

		/// <summary>
		/// Runs the rule's right-hand side in env. The order matters: LetModifs and MustRename must
		/// be in env before ApplySubrule reads them, and the MapSet entry must be written before
		/// CreatePropertyDeclarations reads MapSet. forceAllSolutions makes each side-effecting
		/// step run fully instead of lazily.
		/// </summary>
		public Flowable ApplyRuleBody(Environment env,Globals globals)
		{
// Replaces LetModifs with IsNewPropertyModifiers applied to the current LetModifs and Args.
env.setVariable(SymbolCatalog.LetModifsSymbol,((env.lookupVariable(SymbolCatalog.IsNewPropertyModifiersSymbol))).apply(env.lookupVariable(SymbolCatalog.LetModifsSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossCons(((Flowable) Compound.nil))),((Flowable) null),globals)).forceAllSolutions();
((Sexp) env.defineVariable(SymbolCatalog.MustRenameSymbol,((((env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol)).apply(env.lookupVariable(SymbolCatalog.IsRenamesSymbol).crossCons(((Flowable) Compound.nil)),((Flowable) null),globals).getHead()) == (Globals.FALSE)) ? (env.lookupVariable(SymbolCatalog.IsRenamesSymbol)) : ((((((env.lookupVariable(SymbolCatalog.IsMigratingUserControlSymbol).getHead()) == (Globals.FALSE)) ? (Globals.FALSE) : ((env.lookupVariable(SymbolCatalog.IsReservedNameSymbol)).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((VbTokenTable.UserControlPrefixDotted)).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(((Flowable) Compound.nil))),((Flowable) null),globals).crossCons(((Flowable) Compound.nil)),((Flowable) null),globals))).getHead()) == (Globals.FALSE)) ? (env.lookupVariable(SymbolCatalog.IsRenamesSymbol)) : ((env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply(env.lookupVariable(SymbolCatalog.RenamesToModifierSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(((VbTokenTable.RenamedSuffix)).crossCons(((Flowable) Compound.nil))),((Flowable) null),globals).crossCons(((Flowable) Compound.nil)),((Flowable) null),globals).crossCons(((Flowable) Compound.nil)),((Flowable) null),globals)))))).forceAllSolutions();
// Stores the new or merged declaration in MapSet under Name; ApplySubrule is evaluated here, after
// the two bindings above.
MUtils.the_sexecuting(SymbolCatalog.SetElementValueSymbol,env.lookupVariable(SymbolCatalog.MapSetSymbol)).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(ApplySubrule(env,globals).crossCons(((Flowable) Compound.nil))),((Flowable) null),globals).forceAllSolutions();
// Rest is spliced with crossAppend, so its elements follow MapSet and OldElements as separate
// arguments.
return (env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol)).apply(env.lookupVariable(SymbolCatalog.MapSetSymbol).crossCons(env.lookupVariable(SymbolCatalog.OldElementsSymbol).crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossAppend(((Flowable) Compound.nil)))),((Flowable) null),globals);
		}

		/// <summary>
		/// Builds the value to store for Name from whatever MapSet already holds for it. Each
		/// matching branch adjoins its frame of bindings to env so the expression can look them up,
		/// and a value of any other shape raises OutOfTheLanguageException.
		/// </summary>
		public Flowable ApplySubrule(Environment env,Globals globals)
		{
Sexp exp = MUtils.the_sexecuting(SymbolCatalog.GetElementValueSymbol,env.lookupVariable(SymbolCatalog.MapSetSymbol)).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(((Flowable) Compound.nil)),((Flowable) null),globals).getHead();
Flowable stream =	(Flowable) null;
Frame cframe =	PairFrame.nil;
// Nothing is stored yet: a fresh eight-part PropertyModifier is built from MustRename, LetModifs,
// the Let argument's type, Name, the argument list, two empty sequences in the GetDecl and SetDecl
// positions, and LetProperty, preceded by Comments.
if((stream = MatchEmptyList(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
	env = env.adjoin(((Frame) stream.getHead()));;
	return (env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply(env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(((env.lookupVariable(SymbolCatalog.PropertyModifierSymbol))).apply(env.lookupVariable(SymbolCatalog.MustRenameSymbol).crossCons(env.lookupVariable(SymbolCatalog.LetModifsSymbol).crossCons(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol,env.lookupVariable(SymbolCatalog.LetArgSymbol)).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(((env.lookupVariable(SymbolCatalog.ArgListModifierSymbol))).apply(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossAppend(((Flowable) Compound.nil)),((Flowable) null),globals).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(((Compound) Compound.nil),((Flowable) null),globals).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(((Compound) Compound.nil),((Flowable) null),globals).crossCons(env.lookupVariable(SymbolCatalog.LetPropertySymbol).crossCons(((Flowable) Compound.nil))))))))),((Flowable) null),globals).crossCons(((Flowable) Compound.nil))),((Flowable) null),globals);
}
else if((stream = MatchSegmentValue(exp,cframe,env,globals)) != KStream.theEmptyStream)
{
	// The existing entry is a segment of leading comments followed by one PropertyModifier form,
	// whose parts are now bound. The merged form keeps Renames, joins PropModifs with LetModifs,
	// and puts Comments0 before Comments with redundant blank lines removed. When GetDecl is not
	// the empty sequence, the stored Type, Name and Params are kept; otherwise the Let argument's
	// type and argument list are used. The chosen segment is spliced, so the form again has eight
	// parts ending in GetDecl, SetDecl and LetProperty.
	env = env.adjoin(((Frame) stream.getHead()));;
	return (env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply(env.lookupVariable(SymbolCatalog.RemoveUnnecessaryBlankLinesSymbol).apply(env.lookupVariable(SymbolCatalog.Comments0Symbol).crossAppend(env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(((Flowable) Compound.nil))),((Flowable) null),globals).crossAppend(((env.lookupVariable(SymbolCatalog.PropertyModifierSymbol))).apply(env.lookupVariable(SymbolCatalog.RenamesSymbol).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PropModifsSymbol).crossAppend(env.lookupVariable(SymbolCatalog.LetModifsSymbol).crossAppend(((Flowable) Compound.nil))),((Flowable) null),globals).crossCons((((env.lookupVariable(SymbolCatalog.IsEqualSymbol)).apply(env.lookupVariable(SymbolCatalog.GetDeclSymbol).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(((Compound) Compound.nil),((Flowable) null),globals).crossCons(((Flowable) Compound.nil))),((Flowable) null),globals).getHead()) == (Globals.FALSE) ? (env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(((Flowable) Compound.nil)))),((Flowable) null),globals) : (env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol,env.lookupVariable(SymbolCatalog.LetArgSymbol)).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(((env.lookupVariable(SymbolCatalog.ArgListModifierSymbol))).apply(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossAppend(((Flowable) Compound.nil)),((Flowable) null),globals).crossCons(((Flowable) Compound.nil)))),((Flowable) null),globals)).crossAppend(env.lookupVariable(SymbolCatalog.GetDeclSymbol).crossCons(env.lookupVariable(SymbolCatalog.SetDeclSymbol).crossCons(env.lookupVariable(SymbolCatalog.LetPropertySymbol).crossCons(((Flowable) Compound.nil))))))),((Flowable) null),globals).crossCons(((Flowable) Compound.nil))),((Flowable) null),globals);
}
else throw new OutOfTheLanguageException(((Flowable) VbTokenTable.MatchCaseMarker));
		}

		/// <summary>
		/// Unwraps a SegmentAtom into its element list; any other value fails the match.
		/// </summary>
		public Flowable MatchSegmentValue(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
if(exp is SegmentAtom)
	return MatchSegmentFrom2(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
else;
	return KStream.theEmptyStream;;
		}

		public Flowable MatchSegmentFrom2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	// The list is passed as both the input and the segment start, so Comments0 starts out empty.
	return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Works like MatchSegmentPattern but binds Comments0 and needs the tail to be exactly one
		/// PropertyModifier form; its promise is tagged 11. For (c1 c2 P), the attempts on (c1 c2
		/// P) and (c2 P) fail and widen Comments0; at (P) it succeeds with Comments0 = (c1 c2) if P
		/// has eight arguments.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
	Frame origcframe = cframe;
    Flowable stream = (Flowable) null;
cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments0Symbol,(new SegmentAtom(iseg,exp))));;
while(exp!= Compound.nil)
	{
		if ((stream = MatchSingleElement(exp,cframe,env,globals)) != KStream.theEmptyStream)
			return stream.interleave(new GenericPromise(this,((int)11),new object[]{exp,iseg,origcframe,env,globals}));
		else
		{
			exp = exp.cdr;
			((SegmentAtom)((Sexp)cframe.getBinding(SymbolCatalog.Comments0Symbol).firstValue())).setEnd(exp);
		}
	}
return MatchSingleElement(exp,cframe,env,globals);
		}

		public Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals)
		{
// The condition holds only for a list of exactly one element; empty or longer lists fail.
if(!((exp == Compound.nil)||(!(exp.cdr == Compound.nil))))
	return MatchFunctor2(exp.car,cframe,env,globals);
else;
	return KStream.theEmptyStream;
		}

		public Flowable MatchFunctor2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
// A non-null result from the functor check is taken as the PropertyModifier form, and its cdr, the
// argument list, is bound by position.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PropertyModifierSymbol)) != null)
	return BindEightPartForm(((Compound)exp).cdr,cframe,env,globals);
else;
	return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly eight arguments. It binds Renames, PropModifs, Type, Params, GetDecl and
		/// SetDecl from positions 1, 2, 3, 5, 6 and 7; positions 4 and 8, which ApplySubrule fills
		/// with Name and LetProperty, are skipped.
		/// </summary>
		public Flowable BindEightPartForm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
if(exp.Length() == 8)
{
	cframe = cframe.addBinding(new Binding(SymbolCatalog.RenamesSymbol,((Flowable) exp.car)));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.PropModifsSymbol,((Flowable) exp.car)));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol,((Flowable) exp.car)));
	exp = exp.cdr;
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSymbol,((Flowable) exp.car)));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.GetDeclSymbol,((Flowable) exp.car)));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.SetDeclSymbol,((Flowable) exp.car)));
	exp = exp.cdr;
	exp = exp.cdr;
	return cframe;
}
else;
	return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when expr is the empty list; ApplySubrule uses it to detect that MapSet
		/// holds nothing for Name.
		/// </summary>
		public Flowable MatchEmptyList(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
if(expr != Compound.nil)
	return KStream.theEmptyStream;
else;
	return cframe;
		}

		/// <summary>
		/// Matches a list of at least two elements, binding MapSet to the first and OldElements to
		/// the second; any shorter list gives the empty stream. The rest is passed to
		/// MatchSegmentSequence2 as both the list and the segment start.
		/// </summary>
		public Flowable MatchPairPattern(Compound exp,Environment env,Globals globals)
		{
	Frame cframe = PairFrame.nil;
	if(exp != Compound.nil)
{
	cframe = cframe.addBinding(new Binding(SymbolCatalog.MapSetSymbol,((Flowable) exp.car)));
	exp = exp.cdr;
}
else
	return KStream.theEmptyStream;;
	if(exp != Compound.nil)
{
	cframe = cframe.addBinding(new Binding(SymbolCatalog.OldElementsSymbol,((Flowable) exp.car)));
	exp = exp.cdr;
}
else
	return KStream.theEmptyStream;;
	return MatchSegmentSequence2(exp,exp,cframe,env,globals);
		}
	}
}
