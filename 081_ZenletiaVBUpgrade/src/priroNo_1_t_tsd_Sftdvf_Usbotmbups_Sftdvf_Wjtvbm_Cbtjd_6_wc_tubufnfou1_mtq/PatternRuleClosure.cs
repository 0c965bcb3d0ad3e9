/*
 * Defines a pattern matcher for one syntax form, plus the closures that read its bindings and
 * rebuild output forms from them. SyntaxPatternMatcher.match splits a list into an optional
 * leading element (kept only if the BooleanQuery predicate accepts it), a Modifiers element, a
 * variable-length TypeOpt segment, and a final Name and Args pair. It returns a lazy stream of
 * binding frames, one for each way the list can be split. The PatternRuleClosure and
 * TemplateExpansionClosure instances run against an environment that holds those bindings and
 * build result lists through arrow functions looked up by name. execbody installs four accessor
 * methods and resets the UseCustomMapModifiers flag to FALSE each time it runs.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	/// <summary>
	/// Closure whose behaviour is picked by closureid: 0 stores its single argument, 1 reads the
	/// stored value, 2 returns a keyword atom, and 3 rebuilds an event declaration from the current
	/// bindings.
	/// </summary>
	[Serializable]
	public class PatternRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Ids 1 to 3 accept only an empty argument list, while id 0 needs exactly one argument.
		/// When the arity is wrong, the request falls through to the fallback below instead of
		/// failing at once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retfirstarg = null;
			Flowable matchresult = null;
			  switch (closureid) {
						case 3: 
							     
							if (args == Compound.nil) {
								matchresult = PairFrame.nil;
								retfirstarg = BuildExpansion(env.adjoin((Frame)(object)matchresult.getHead()), globals);
							}
							else {
								matchresult = KStream.theEmptyStream;
							}
							break;
						case 2: 
							     
							if (args == Compound.nil) {
								matchresult = PairFrame.nil;
								retfirstarg = ResolveDefault(env.adjoin((Frame)(object)matchresult.getHead()), globals);
							}
							else {
								matchresult = KStream.theEmptyStream;
							}
							break;
						case 1: 
							     
							if (args == Compound.nil) {
								matchresult = PairFrame.nil;
								retfirstarg = LookupBinding(env.adjoin((Frame)(object)matchresult.getHead()), globals);
							}
							else {
								matchresult = KStream.theEmptyStream;
							}
							break;
						case 0: 
							     
							matchresult = BindHeadElement(args, env, globals);
							if (matchresult != KStream.theEmptyStream) {
								retfirstarg = SetResultVariable(env.adjoin((Frame)(object)matchresult.getHead()), globals);
							}
							break;
			}
			// On an arity mismatch, CallXOperator yields the empty stream and a bare symbol is
			// returned unchanged. Any other expression throws OutOfTheLanguageException.
			if (matchresult == KStream.theEmptyStream) {
				if (exp == VbSyntaxSymbols.CallXOperator) {
					retfirstarg = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					retfirstarg = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retfirstarg;
		}
		/// <summary>
		/// Builds the list (P, Modifiers, TypeOpt…, Name, corrected Args) and applies
		/// VbEventDeclArrow to it. P is FALSE when the matched flag is FALSE and otherwise the
		/// IsPropertyChanged value. TypeOpt is appended rather than consed, so its elements are
		/// spliced into the list.
		/// </summary>
		public Flowable BuildExpansion(Environment env, Globals globals)
		{
			 return env.lookupVariable(VbSyntaxSymbols.VbEventDeclArrow).apply(
			 ((env.lookupVariable(VbSyntaxSymbols.IsPropertyChangedQuery).getHead() == Globals.FALSE) ? Globals.FALSE :  env.lookupVariable(VbSyntaxSymbols.IsPropertyChanged)
			).crossCons(
			 env.lookupVariable(VbSyntaxSymbols.Modifiers).crossCons(
			 env.lookupVariable(VbSyntaxSymbols.TypeOpt).crossAppend(
			 env.lookupVariable(VbSyntaxSymbols.Name).crossCons(
			 env.lookupVariable(VbSyntaxSymbols.CorrectArrayArgsForEvents).apply(
			 env.lookupVariable(VbSyntaxSymbols.Args).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
		}
		public Flowable ResolveDefault(Environment env, Globals globals)
		{
			 return VisualBasicKeywordAtoms.EventAtom; 
		}
		public Flowable LookupBinding(Environment env, Globals globals)
		{
			 return env.lookupVariable(VbSyntaxSymbols.UseCustomMapModifiers); 
		}
		/// <summary>
		/// Succeeds only for a one-element list, binding that element to NewValue. An empty list or
		/// a list of two or more elements gives the empty stream.
		/// </summary>
		public Flowable BindHeadElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.NewValue, exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Writes NewValue into UseCustomMapModifiers, which is the variable that id 1 reads back
		/// and that execbody resets to FALSE.
		/// </summary>
		public Flowable SetResultVariable(Environment env, Globals globals)
		{
			 return env.setVariable(VbSyntaxSymbols.UseCustomMapModifiers, env.lookupVariable(VbSyntaxSymbols.NewValue)); 
		}
		public int closureid = 0;
		public PatternRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
closureid = cid;		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment. Globals is passed as
		/// null because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternRuleClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// TypeConstructor for one syntax form. Matching is done by chained methods that add bindings
	/// to an immutable frame, and call() resumes the deferred alternatives by label.
	/// </summary>
	[Serializable]
	public class SyntaxPatternMatcher : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new matcher. The matcher's constructor also registers itself under
		/// ModuleDeclaration.
		/// </summary>
		public static Flowable DefineMatcher(SymbolAtom functor, Environment env, Globals globals)
		{
			 return env.defineVariable(functor, new SyntaxPatternMatcher(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// The accessor methods are defined only once per environment, but the flag below is
			// reset on every execution.
			if (! env.IsInitialized()) {
							env.defineMethod(VbSyntaxSymbols.SetCustomMapModifiers, new PatternRuleClosure(0, env, globals));
							env.defineMethod(VbSyntaxSymbols.GetCustomMapModifiers, new PatternRuleClosure(1, env, globals));
							env.defineMethod(VbSyntaxSymbols.LPrint, new PatternRuleClosure(2, env, globals));
							env.defineMethod(VbSyntaxSymbols.ResTo, new PatternRuleClosure(3, env, globals));
			}
			env.defineVariable(VbSyntaxSymbols.UseCustomMapModifiers, Globals.FALSE);
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			 return MatchPattern(exp, cframe, env, globals); 
		}
		/// <summary>
		/// Tries two splits and interleaves them. In the first, the head element becomes
		/// IsPropertyChanged with the flag TRUE. In the second, the flag is FALSE and the head
		/// becomes Modifiers. For example, (p m t n a) gives TRUE with Modifiers=m, TypeOpt=(t),
		/// and a second result with FALSE, Modifiers=p, TypeOpt=(m t), where both have Name=n and
		/// Args=a.
		/// </summary>
		public Flowable MatchPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult;
			// For an empty list, the FALSE branch binds the flag and then finds no Modifiers
			// element, so the result is the empty stream.
			if (Compound.nil == exp) {
				return MatchHeadAndTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			else {
				matchresult = MatchElement(exp.car, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream) {
					 // Label 2 resumes at MatchHeadAndTail with TRUE consed onto the rest of the
					 // list, once for each frame that passed the predicate.
					 return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals })).interleave(
					 (Forzable)(object)MatchHeadAndTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else {
					return MatchHeadAndTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 return ResolveMatchResult(BindPatternVariable(exp, cframe, env, globals), env, globals); 
		}
		/// <summary>
		/// The first element is always the TRUE or FALSE flag added by MatchPattern, and the second
		/// is Modifiers. Fewer than two elements gives the empty stream.
		/// </summary>
		public Flowable MatchHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.IsPropertyChangedQuery, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Grows TypeOpt from iseg one element at a time until the rest is exactly two elements
		/// long. Because the binding holds the same SegmentAtom instance, each setEnd call also
		/// extends the segment already stored in cframe.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			SegmentAtom segment = new  SegmentAtom(iseg, exp);
			Flowable matchresult;
			cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.TypeOpt, segment));
			while(exp != Compound.nil) {
				if ((matchresult = MatchTwoElementTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// Further splits are deferred through label 1, which restarts from the next
					// cell with the frame from before TypeOpt was bound.
					return matchresult.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, frame, env, globals }));
				}
				else {
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			// After the loop exp is nil, so its length is 0 and this returns the empty stream.
			return MatchTwoElementTail(exp, cframe, env, globals);
		}
		public Flowable MatchTwoElementTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two elements are required, and they become Name and Args in that order.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.Name, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.Args, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs BooleanQuery against the frame. A single non-FALSE result keeps the frame, while
		/// FALSE or an empty result drops it. A stream of several results is mapped through label
		/// 0, which keeps the frame once for each non-FALSE value.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable resultset;
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			else {
				resultset = null;
				resultset = ApplyMatchRule(env.adjoin((Frame)(object)matchresult), globals);
				if (resultset == KStream.theEmptyStream) {
					resultset = KStream.theEmptyStream;
				}
				else if (resultset.isSingletonStream()) {
					if (resultset != Globals.FALSE) {
						resultset = matchresult;
					}
					else {
						resultset = KStream.theEmptyStream;
					}
				}
				else {
					resultset = resultset.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				return resultset;
			}
		}
		public Flowable ApplyMatchRule(Environment env, Globals globals)
		{
			 return env.lookupVariable(VbSyntaxSymbols.BooleanQuery).apply(
			 env.lookupVariable(VbSyntaxSymbols.IsPropertyChanged).crossCons(Compound.nil), null, globals); 
		}
		/// <summary>
		/// Binds the candidate head element so that ApplyMatchRule can pass it to BooleanQuery.
		/// </summary>
		public Flowable BindPatternVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.IsPropertyChanged, exp));
			return cframe;
		}
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable retfirstarg = null;
			  switch (label) {
						case 2: 
							retfirstarg = MatchHeadAndTail(new Compound(Globals.TRUE, ((Compound) state[0]).cdr),  ( Frame)(object)arg,  ( Environment) state[1],  ( Globals) state[2]); break;
						case 1: 
							retfirstarg = MatchSegment( ( Compound)((Compound) state[0]).cdr,  ( Compound) state[1],  ( Frame) state[2],  ( Environment) state[3],  ( Globals) state[4]); break;
						// Label 0 filters predicate results: non-FALSE yields the saved frame, and
						// FALSE yields nothing.
						case 0: if (arg != Globals.FALSE) {
							retfirstarg = ( Flowable) state[0];
						}
						else {
							return KStream.theEmptyStream;
						}
						break;
			}
			return retfirstarg;
		}
		/// <summary>
		/// The constructor registers the matcher under ModuleDeclaration in e as a side effect, and
		/// it also uses that symbol as its type.
		/// </summary>
		public SyntaxPatternMatcher( Environment e,  Globals g) : base(VbSyntaxSymbols.VbEventDecl)
		{
env = e;
globals = g;
type = VbSyntaxSymbols.ModuleDeclaration;
 e.defineVariable(VbSyntaxSymbols.ModuleDeclaration, this);
		}
	}
	/// <summary>
	/// Single-id closure that rebuilds a sub declaration from bindings such as Modifiers, TypeName,
	/// Name and Args, and uses the same arity fallback as PatternRuleClosure.
	/// </summary>
	[Serializable]
	public class TemplateExpansionClosure : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retfirstarg = null;
			Flowable matchresult = null;
			  switch (closureid) {
						case 0: 
							     
							if (args == Compound.nil) {
								matchresult = PairFrame.nil;
								retfirstarg = BuildTemplateExpansion(env.adjoin((Frame)(object)matchresult.getHead()), globals);
							}
							else {
								matchresult = KStream.theEmptyStream;
							}
							break;
			}
			if (matchresult == KStream.theEmptyStream) {
				if (exp == VbSyntaxSymbols.CallXOperator) {
					retfirstarg = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					retfirstarg = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retfirstarg;
		}
		/// <summary>
		/// Applies VbSubDeclArrow to a list in which Attributes, BodyQuery, Handles and
		/// GenericConstraints are spliced in by crossAppend, while the other values are added as
		/// single elements.
		/// </summary>
		public Flowable BuildTemplateExpansion(Environment env, Globals globals)
		{
			 return env.lookupVariable(VbSyntaxSymbols.VbSubDeclArrow).apply(
			 env.lookupVariable(VbSyntaxSymbols.Modifiers).crossCons(
			 env.lookupVariable(VbSyntaxSymbols.TypeName).crossCons(
			 env.lookupVariable(VbSyntaxSymbols.Name).crossCons(
			 env.lookupVariable(VbSyntaxSymbols.Args).crossCons(
			 env.lookupVariable(VbSyntaxSymbols.Attributes).crossAppend(
			 env.lookupVariable(VbSyntaxSymbols.ImplementsList).crossCons(
			 env.lookupVariable(VbSyntaxSymbols.BodyQuery).crossAppend(
			 env.lookupVariable(VbSyntaxSymbols.Handles).crossAppend(
			 env.lookupVariable(VbSyntaxSymbols.GenericConstraints).crossAppend(
			 env.lookupVariable(VbSyntaxSymbols.IsInheritClassImplQuery).crossCons(Compound.nil)))))))))), null, globals);
		}
		public int closureid = 0;
		public TemplateExpansionClosure(int cid, Environment env, Globals globals) : base(env)
		{
closureid = cid;		}
		/// <summary>
		/// Keeps closureid and rebinds to env. Globals is passed as null and the constructor
		/// ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TemplateExpansionClosure(closureid, env, null);
		}
	}
}
