/*
 * Implements one closure type whose apply method runs one of seven rule bodies, chosen by the
 * closure id, each of which records assessment items about statistics, parameter arrays and arrays
 * with non-zero lower bounds. Every case first binds the argument list to named variables in a
 * fresh frame whose shape depends on the id, then evaluates a body in the closure's environment
 * extended with that frame. If the arguments do not fit, apply falls back on what the caller
 * passed as the expression. Bodies share state only through variables such as Itemfeature and
 * Itemscope, which each body sets before calling Additem. Some bodies build further RuleClosure
 * instances (ids 1, 3, 4 and 5) and hand them to Maphash or MapSegment, so one call can lead to
 * many nested applications.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{


	using Int32 = System.Int32;

	/// <summary>
	/// Marked serializable so a closure, with its id and captured environment, can be serialized
	/// along with the structures that hold it.
	/// </summary>
	[System.Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Used for closure id 6: requires exactly three arguments and binds them in order to
		/// Ewiid, Affectedobject and Scopename; for args (a b c) the frame gets Ewiid=a,
		/// Affectedobject=b, Scopename=c, while two or four arguments yield the empty stream, which
		/// apply treats as a failed match.
		/// </summary>
		public Flowable BindTriple(Compound exp, Environment env, Globals globals)
		{
			// Each addBinding result is reassigned, so the frame is rebuilt step by step rather
			// than changed in place.
			Frame frame = PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(KablokSymbols.Ewiid, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(KablokSymbols.Affectedobject, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(KablokSymbols.Scopename, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 6, run in the environment extended by BindTriple: resets the item info, then
		/// copies the bound values into the issue and item variables.
		/// </summary>
		public Flowable InitializeBindings(Environment env, Globals globals)
		{
			{
				// Inititeminfo runs first so earlier item fields are cleared before this body
				// writes new ones; forcing the stream makes its effects happen now rather than
				// lazily.
				env.lookupVariable(KablokSymbols.Inititeminfo).apply(Compound.nil, null, globals).forceAllSolutions();
				env.setVariable(KablokSymbols.Issueewiid, env.lookupVariable(KablokSymbols.Ewiid)).forceAllSolutions();
				// Affectedobject is stored only when StringP says it is a string; any other value,
				// for example a number, is replaced with MessageLabels.EmptyText.
				env.setVariable(KablokSymbols.Issueaffectedobject, (env.lookupVariable(KablokSymbols.StringP).apply(env.lookupVariable(KablokSymbols.Affectedobject).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? MessageLabels.EmptyText : env.lookupVariable(KablokSymbols.Affectedobject)).forceAllSolutions();
				// Same string test as the line above, applied to Scopename; the result of this
				// last assignment is what the body returns.
				return env.setVariable(KablokSymbols.Itemscope, (env.lookupVariable(KablokSymbols.StringP).apply(env.lookupVariable(KablokSymbols.Scopename).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? MessageLabels.EmptyText : env.lookupVariable(KablokSymbols.Scopename));
			}
		}
		/// <summary>
		/// Used for closure id 2: matches only a one-element list; the condition rejects both the
		/// empty list and any list with a second element, so (x) binds O=x while () and (x y) give
		/// the empty stream.
		/// </summary>
		public Flowable BindSingle(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(KablokSymbols.O, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 2: for the object bound to O, fetches three statistic tables through
		/// GetStats and walks each one with Maphash, passing a new closure that handles every
		/// key/value entry.
		/// </summary>
		public Flowable ApplyTripleRules(Environment env, Globals globals)
		{
			// Closure id 3 receives each entry of the statement-count table and records one
			// statement item per entry via ApplyKeyValue.
			env.lookupVariable(KablokSymbols.Maphash).apply(new RuleClosure(3, (Environment)env, globals).crossCons(MUtils.the_sexecuting(KablokSymbols.GetStats, env.lookupVariable(KablokSymbols.O)).apply(MUtils.the_sexecuting(KablokSymbols.Statementcounttype, env.lookupVariable(KablokSymbols.O)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// Closure id 4 handles the table of array declarations with non-zero lower bounds,
			// ending in BindRest.
			env.lookupVariable(KablokSymbols.Maphash).apply(new RuleClosure(4, (Environment)env, globals).crossCons(MUtils.the_sexecuting(KablokSymbols.GetStats, env.lookupVariable(KablokSymbols.O)).apply(MUtils.the_sexecuting(KablokSymbols.Nonzerobasearraydeclarationtype, env.lookupVariable(KablokSymbols.O)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// Closure id 5 handles the parameter array table, ending in BindEnvironment; the three
			// walks run in this fixed order and each is forced before the next starts.
			env.lookupVariable(KablokSymbols.Maphash).apply(new RuleClosure(5, (Environment)env, globals).crossCons(MUtils.the_sexecuting(KablokSymbols.GetStats, env.lookupVariable(KablokSymbols.O)).apply(MUtils.the_sexecuting(KablokSymbols.Paramarrayargumenttype, env.lookupVariable(KablokSymbols.O)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// The three walks are run only for their effects, so the body itself always yields the
			// empty list.
			return Compound.nil;
		}
		/// <summary>
		/// Used for closure id 5: requires exactly two arguments, the key and value of one hash
		/// entry, bound to K and V.
		/// </summary>
		public Flowable BindPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(KablokSymbols.K, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(KablokSymbols.V, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 5: clears item info, then builds and records a parameter array item from the
		/// entry's value.
		/// </summary>
		public Flowable EvaluateFirst(Environment env, Globals globals)
		{
			env.lookupVariable(KablokSymbols.Inititeminfo).apply(Compound.nil, null, globals).forceAllSolutions();
			return EvaluateBody(env, globals);
		}
		/// <summary>
		/// Reads the head of V, which must be a segment of four parts; if it is, the four parts are
		/// bound and the item is recorded, otherwise nothing is recorded.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Sexp expr = (Sexp)env.lookupVariable(KablokSymbols.V).getHead();
			Flowable blist = null;
			// ExtendFrame starts from an empty frame, so the new bindings depend only on this
			// entry's value.
			if ((blist = ExtendFrame((Sexp)expr, (Frame)PairFrame.nil, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
			{
				// The new frame is layered on top of the current environment, so K and V stay
				// visible alongside Context and the other new names.
				env = env.adjoin((Frame)blist.getHead());
				return BindEnvironment((Environment)env, (Globals)globals);
			}
			else
			{
				// A value that is not a four-part segment ends the body quietly with the empty
				// list instead of an error, although Inititeminfo has already run.
				return Compound.nil;
			}
		}
		/// <summary>
		/// Fills the item fields for a parameter array use and then adds the item; it relies on K,
		/// Context, Statstatementtypes, Invocationsthatuseitasparameter and Syntaxcontext already
		/// being bound.
		/// </summary>
		public Flowable BindEnvironment(Environment env, Globals globals)
		{
			env.setVariable(KablokSymbols.Issueewiid, env.lookupVariable(KablokSymbols.IssueParamarrayargumentdeclarationandusage)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemfeature, MessageLabels.ParamArrayExpressionLabel).forceAllSolutions();
			// The hash key K becomes the item's parameters.
			env.setVariable(KablokSymbols.Itemparameters, env.lookupVariable(KablokSymbols.K)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemscope, env.lookupVariable(KablokSymbols.Context)).forceAllSolutions();
			// Usage is built by mapping the invocations through GetDeclarationCategories, removing
			// duplicates with SegmentUnique, and formatting the result with Formatlist.
			env.setVariable(KablokSymbols.Itemusage, env.lookupVariable(KablokSymbols.Formatlist).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(KablokSymbols.SegmentUnique).apply(env.lookupVariable(KablokSymbols.GetDeclarationCategories).apply(env.lookupVariable(KablokSymbols.Invocationsthatuseitasparameter).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Target functions are the invocations themselves after SegmentUnique, formatted the
			// same way but without the category step.
			env.setVariable(KablokSymbols.Itemtargetfunction, env.lookupVariable(KablokSymbols.Formatlist).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(KablokSymbols.SegmentUnique).apply(env.lookupVariable(KablokSymbols.Invocationsthatuseitasparameter).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Unlike the two lines above, GetSyntaxContextDesc is passed to Formatlist as its
			// first argument together with the syntax context.
			env.setVariable(KablokSymbols.Itemsyntaxcontext, env.lookupVariable(KablokSymbols.Formatlist).apply(env.lookupVariable(KablokSymbols.GetSyntaxContextDesc).crossCons(env.lookupVariable(KablokSymbols.Syntaxcontext).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemstatname, env.lookupVariable(KablokSymbols.Formatlist).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(KablokSymbols.Statstatementtypes).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Additem is called only after every field has been set, and its stream is returned as
			// the result of the body.
			return env.lookupVariable(KablokSymbols.Additem).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Only a SegmentAtom is accepted; any other expression, or a segment whose length is not
		/// four, gives the empty stream.
		/// </summary>
		public Flowable ExtendFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr is SegmentAtom)
			{
				Flowable tmplist;
				if ((tmplist = BindQuad(((SegmentAtom)expr).segmentValue(), (Frame)cframe, (Environment)env, (Globals)globals)) == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				// On success the frame returned by BindQuad, now holding the four new bindings,
				// becomes the result.
				cframe = (Frame)tmplist;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binds the four segment elements in order to Context, Statstatementtypes,
		/// Invocationsthatuseitasparameter and Syntaxcontext; for (c s i x) that gives Context=c
		/// and Syntaxcontext=x, and any other length fails.
		/// </summary>
		public Flowable BindQuad(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(KablokSymbols.Context, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KablokSymbols.Statstatementtypes, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KablokSymbols.Invocationsthatuseitasparameter, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KablokSymbols.Syntaxcontext, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for closure id 4: same two-argument shape as BindPair, binding K and V.
		/// </summary>
		public Flowable BindKeyValue(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(KablokSymbols.K, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(KablokSymbols.V, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 4: mirrors EvaluateFirst but continues through EvaluateRest to BindRest.
		/// </summary>
		public Flowable EvaluateSecond(Environment env, Globals globals)
		{
			env.lookupVariable(KablokSymbols.Inititeminfo).apply(Compound.nil, null, globals).forceAllSolutions();
			return EvaluateRest(env, globals);
		}
		/// <summary>
		/// Same flow as EvaluateBody: V's head must be a four-part segment, otherwise the empty
		/// list is returned and no item is added.
		/// </summary>
		public Flowable EvaluateRest(Environment env, Globals globals)
		{
			Sexp expr = (Sexp)env.lookupVariable(KablokSymbols.V).getHead();
			Flowable blist = null;
			if ((blist = ExtendQuadFrame((Sexp)expr, (Frame)PairFrame.nil, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)blist.getHead());
				return BindRest((Environment)env, (Globals)globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		/// <summary>
		/// Fills the same item fields as BindEnvironment, differing only in the issue id taken from
		/// LogmNotNewRulesArrays and the feature label NzlbArrayLabel.
		/// </summary>
		public Flowable BindRest(Environment env, Globals globals)
		{
			env.setVariable(KablokSymbols.Issueewiid, env.lookupVariable(KablokSymbols.LogmNotNewRulesArrays)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemfeature, MessageLabels.NzlbArrayLabel).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemparameters, env.lookupVariable(KablokSymbols.K)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemscope, env.lookupVariable(KablokSymbols.Context)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemusage, env.lookupVariable(KablokSymbols.Formatlist).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(KablokSymbols.SegmentUnique).apply(env.lookupVariable(KablokSymbols.GetDeclarationCategories).apply(env.lookupVariable(KablokSymbols.Invocationsthatuseitasparameter).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemtargetfunction, env.lookupVariable(KablokSymbols.Formatlist).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(KablokSymbols.SegmentUnique).apply(env.lookupVariable(KablokSymbols.Invocationsthatuseitasparameter).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemsyntaxcontext, env.lookupVariable(KablokSymbols.Formatlist).apply(env.lookupVariable(KablokSymbols.GetSyntaxContextDesc).crossCons(env.lookupVariable(KablokSymbols.Syntaxcontext).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemstatname, env.lookupVariable(KablokSymbols.Formatlist).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(KablokSymbols.Statstatementtypes).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(KablokSymbols.Additem).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Same checks as ExtendFrame, delegating to BindQuadFrame; any non-segment or wrong-length
		/// value fails.
		/// </summary>
		public Flowable ExtendQuadFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr is SegmentAtom)
			{
				Flowable tmplist;
				if ((tmplist = BindQuadFrame(((SegmentAtom)expr).segmentValue(), (Frame)cframe, (Environment)env, (Globals)globals)) == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame)tmplist;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same layout as BindQuad: a four-element list bound in order to Context,
		/// Statstatementtypes, Invocationsthatuseitasparameter and Syntaxcontext.
		/// </summary>
		public Flowable BindQuadFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(KablokSymbols.Context, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KablokSymbols.Statstatementtypes, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KablokSymbols.Invocationsthatuseitasparameter, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KablokSymbols.Syntaxcontext, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for closure id 3: two arguments bound to K and V.
		/// </summary>
		public Flowable BindKeyValueFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(KablokSymbols.K, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(KablokSymbols.V, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 3: records one statement statistic where the key is the statement type and
		/// the value is its count.
		/// </summary>
		public Flowable ApplyKeyValue(Environment env, Globals globals)
		{
			env.lookupVariable(KablokSymbols.Inititeminfo).apply(Compound.nil, null, globals).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemfeature, MessageLabels.StatementLabel).forceAllSolutions();
			// The count in V goes through NumberToString, so the item's parameters hold text; a
			// count of 7 is stored as its string form.
			env.setVariable(KablokSymbols.Itemparameters, env.lookupVariable(KablokSymbols.NumberToString).apply(env.lookupVariable(KablokSymbols.V).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(KablokSymbols.Itemstatname, env.lookupVariable(KablokSymbols.K)).forceAllSolutions();
			return env.lookupVariable(KablokSymbols.Additem).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Used for closure id 0: a single argument bound to Functionnames, with the same
		/// one-element test as BindSingle.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(KablokSymbols.Functionnames, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 0: if the list of function names is empty, returns a segment holding only
		/// the local scope label; otherwise maps closure id 1 over the names, classifying each one.
		/// </summary>
		public Flowable SelectBranch(Environment env, Globals globals)
		{
			Flowable result;
			if (env.lookupVariable(KablokSymbols.EmptySegmentP).apply(env.lookupVariable(KablokSymbols.Functionnames).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// The one-element compound is built on first use and cached in
				// MessageLabels.StatementCompound, so later calls reuse the same object.
				result = env.lookupVariable(KablokSymbols.Segment).apply((MessageLabels.StatementCompound != null) ? MessageLabels.StatementCompound : (MessageLabels.StatementCompound = new Compound(MessageLabels.LocalScopeLabel, Compound.nil)), null, globals);
			}
			else
			{
				result = env.lookupVariable(KablokSymbols.MapSegment).apply(new RuleClosure(1, (Environment)env, globals).crossCons(env.lookupVariable(KablokSymbols.Functionnames).crossCons(Compound.nil)), null, globals);
			}
			return result;
		}
		/// <summary>
		/// Used for closure id 1: a single argument bound to Name.
		/// </summary>
		public Flowable BindFirst(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(KablokSymbols.Name, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 1: defines Libraryname as the last left-side part of Name and Leftsideid as
		/// the left side resolved against SymbolTable through CompleteNameToDot, then classifies
		/// the usage. If Libraryname matches any of the four library labels the result is
		/// ApiParameterUsage; otherwise if IsActivexP holds for Leftsideid it is ComParameterUsage;
		/// otherwise UserParameterUsage.
		/// </summary>
		public Flowable ConditionalEvaluate(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(KablokSymbols.Libraryname, env.lookupVariable(KablokSymbols.GetLastLeftSide).apply(env.lookupVariable(KablokSymbols.Name).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(KablokSymbols.Leftsideid, MUtils.the_sexecuting(KablokSymbols.CompleteNameToDot, env.lookupVariable(KablokSymbols.SymbolTable)).apply(env.lookupVariable(KablokSymbols.GetLeftSide).apply(env.lookupVariable(KablokSymbols.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable result;
			if (TestSucceeds(env, globals).getHead() != Globals.FALSE)
			{
				result = MessageLabels.ApiParameterUsage;
			}
			else
			{
				if (env.lookupVariable(KablokSymbols.IsActivexP).apply(env.lookupVariable(KablokSymbols.Leftsideid).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					result = MessageLabels.ComParameterUsage;
				}
				else
				{
					// The test on Globals.TRUE serves as the final otherwise clause of the chain.
					if (((Sexp)Globals.TRUE).getHead() != Globals.FALSE)
					{
						Flowable r = MessageLabels.UserParameterUsage;
						result = r;
					}
					else
					{
						result = Globals.FALSE;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Tries the keyword matches on Libraryname with an empty frame and returns Globals.TRUE as
		/// soon as any match gives a non-empty stream, and Globals.FALSE when none does.
		/// </summary>
		public Flowable TestSucceeds(Environment env, Globals globals)
		{
			Sexp expr = (Sexp)env.lookupVariable(KablokSymbols.Libraryname).getHead();
			Flowable blist = null;
			Frame cframe = PairFrame.nil;
			if ((blist = InterleaveSolutions((Sexp)expr, (Frame)cframe, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Builds a lazy chain of alternatives: VbLabel is tested now, and a GenericPromise with
		/// label 2 defers the other tests to call, which adds VbaLabel, VbRunLabel and StdoleLabel
		/// in turn.
		/// </summary>
		public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame clone;
			clone = cframe;
			// The promise captures the expression, frame, environment and globals so call can
			// rebuild each deferred test with the same inputs.
			return MatchFourthKeyword((Sexp)exp, (Frame)cframe, (Environment)env, (Globals)globals).interleave(new GenericPromise(this, 2, new object[] {exp, clone, env, globals}));
		}
		/// <summary>
		/// Each Match*Keyword method succeeds with the unchanged frame when the expression is
		/// equalp to its label and fails with the empty stream otherwise; they differ only in the
		/// label compared.
		/// </summary>
		public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(MessageLabels.StdoleLabel) == false)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(MessageLabels.VbRunLabel) == false)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(MessageLabels.VbaLabel) == false)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(MessageLabels.VbLabel) == false)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Resumes the deferred tests that InterleaveSolutions started: label 2 tests VbaLabel and
		/// defers label 1, label 1 tests VbRunLabel and defers label 0, and label 0 tests
		/// StdoleLabel with nothing left to defer.
		/// </summary>
		public override Flowable call(Int32 label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2:
					result = MatchThirdKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				case 1:
					result = MatchSecondKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				// Last link of the chain, so no further promise is created here.
				case 0:
					result = MatchFirstKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which bind and body pair apply runs; the ids that apply handles are 0 to 6.
		/// </summary>
		public Int32 closureid = 0;

		/// <summary>
		/// Only the environment is kept, passed to the base class; the globals argument is not
		/// stored.
		/// </summary>
		public RuleClosure(Int32 cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds args with the method for this closure's id and, if that works, runs the body in
		/// the environment extended with the new frame; the body's stream is the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable f = null;
			Flowable blist = null;
			switch (closureid)
			{
				case 5:
					if ((blist = BindPair((Compound)args, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
					{
						f = EvaluateFirst((Environment)env.adjoin((Frame)blist.getHead()), (Globals)globals);
					}
					break;
				case 4:
					if ((blist = BindKeyValue((Compound)args, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
					{
						f = EvaluateSecond((Environment)env.adjoin((Frame)blist.getHead()), (Globals)globals);
					}
					break;
				case 3:
					if ((blist = BindKeyValueFrame((Compound)args, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
					{
						f = ApplyKeyValue((Environment)env.adjoin((Frame)blist.getHead()), (Globals)globals);
					}
					break;
				case 1:
					if ((blist = BindFirst((Compound)args, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
					{
						f = ConditionalEvaluate((Environment)env.adjoin((Frame)blist.getHead()), (Globals)globals);
					}
					break;
				case 6:
					if ((blist = BindTriple((Compound)args, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
					{
						f = InitializeBindings((Environment)env.adjoin((Frame)blist.getHead()), (Globals)globals);
					}
					break;
				case 2:
					if ((blist = BindSingle((Compound)args, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
					{
						f = ApplyTripleRules((Environment)env.adjoin((Frame)blist.getHead()), (Globals)globals);
					}
					break;
				case 0:
					if ((blist = BindHead((Compound)args, (Environment)env, (Globals)globals)) != KStream.theEmptyStream)
					{
						f = SelectBranch((Environment)env.adjoin((Frame)blist.getHead()), (Globals)globals);
					}
					break;
			}
			// Reached when the arguments did not fit the expected shape.
			if (blist == KStream.theEmptyStream)
			{
				// When the expression is Callxoperator the call simply yields no solutions.
				if (exp == KablokSymbols.Callxoperator)
				{
					f = KStream.theEmptyStream;
				}
				else
				{
					// A symbol expression is returned as the result instead of signalling a
					// mismatch.
					if (exp is SymbolAtom)
					{
						f = exp;
					}
					else
					{
						// Any other expression is rejected with OutOfTheLanguageException, passing
						// it the expression.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return f;
		}
		/// <summary>
		/// Copies keep the same id but capture the given environment, so the copy runs the same
		/// rule body against different bindings.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid, (Environment)env, null);
		}
	}
}
