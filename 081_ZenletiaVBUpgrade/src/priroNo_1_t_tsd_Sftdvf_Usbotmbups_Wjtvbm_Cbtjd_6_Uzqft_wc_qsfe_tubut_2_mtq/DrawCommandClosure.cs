/*
 * Rewrites a Circle drawing statement held as an s-expression. PredefinedStatementType matches its
 * argument list into bindings for point1, point2, radio and others. DrawCommandClosure supplies
 * three no-argument methods that answer from those bindings. Matching runs in two stages: the
 * &point pair is bound first, and the rest of the list is handed on through a
 * GenericInternalFunction whose state array call(0, ...) unpacks. The to-res method looks the
 * bound symbols up in its environment and rebuilds the statement as a ->res/&call form aimed at a
 * Circle member of &me, using the shared symbols, string atoms and lazily built argument list kept
 * in Symbols and Literals.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
	/// <summary>
	/// One closure class serves three methods, and closureid picks the behaviour in apply. execbody
	/// in PredefinedStatementType creates id 0 for get-str, 1 for lprint and 2 for to-res. Besides
	/// the environment handed to the base class, the id is the only state kept.
	/// </summary>
	[Serializable()] 
	public class DrawCommandClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Set by the constructor and carried over by getcopy. A value other than 0, 1 or 2 matches
		/// no case in apply, which leaves go_res and ret both null and returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored. apply receives globals on each call instead, which
		/// is why getcopy can pass null here.
		/// </summary>
		public DrawCommandClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid = cid;
		}
		
		/// <summary>
		/// Each method takes no arguments. A nil args list adjoins a frame to the closure's
		/// environment and runs the chosen body. Any argument sets go_res to the empty stream,
		/// which sends control to the fallback after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			{
				// go_res records the outcome of the switch: PairFrame.nil when a body ran, the
				// empty stream when arguments were given, and null when the id matched no case.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable go_res = null;
				switch (closureid) {
					case 2: {
						if (!((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
							// go_res is set before the body runs so that the check after the
							// switch sees something other than the empty stream and skips the
							// fallback, even though ret comes from the body.
							go_res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// The to-res rule builds the replacement call as (->res (&call (&dot
							// (&me) (&id ("Circle"))) (&param-list (&point-gs point1 point2) radio
							// others...))). It runs only when no arguments are passed; a non-nil
							// args list falls through to the fallback below.
							ret = BuildCircleExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(go_res.getHead())), globals);
						}
						else {
							// Arguments were given, so the body is skipped and this value routes
							// the call into the fallback below.
							go_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					} 
						break;
					case 1: {
						if (!((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
							go_res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// lprint yields whatever CircleText gives when applied to an empty
							// argument list. The adjoined environment is passed, but
							// EvaluateCircle does not read it.
							ret = EvaluateCircle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(go_res.getHead())), globals);
						}
						else {
							go_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					} 
						break;
					case 0: {
						if (!((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
							go_res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// get-str yields the shared EmptyText atom whatever the environment
							// holds.
							ret = EvaluateEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(go_res.getHead())), globals);
						}
						else {
							go_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					} 
						break;
				}
				// In the fallback, callxoperator gets the empty stream, any other symbol is
				// returned unchanged, and any non-symbol expression raises
				// OutOfTheLanguageException carrying exp. The callxoperator test must come first
				// because that value is itself a symbol and would otherwise be echoed back.
				if ((go_res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					if ((exp == Symbols.CallXOperatorSymbol)) {
						ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else {
						if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
							ret = exp;
						}
						else {
							throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
			} 
			return ret;
		}

		/// <summary>
		/// Rebinds the same method id to a new environment. Passing null for globals is harmless
		/// because the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
			return new DrawCommandClosure(closureid, env, null) ;
		}

		/// <summary>
		/// Operators such as -&gt;res, &amp;call, &amp;dot, &amp;id, &amp;param-list and
		/// &amp;point-gs are looked up in env and applied to lists built with crossCons. point1,
		/// point2, radio and others are read under the same symbols that PredefinedStatementType's
		/// matcher binds. For a match of ((&amp;point 10 20) 50 7), points becomes (&amp;point-gs
		/// 10 20) and parameters becomes (&amp;param-list (&amp;point-gs 10 20) 50 7).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCircleExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resArrow = env.lookupVariable(Symbols.ResArrowSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callAmp = env.lookupVariable(Symbols.CallAmpSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(Symbols.DotSymbol);
			// &me is the one operator applied straight away, with an empty argument list, so
			// target is built from the result of calling it rather than from the operator itself.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable me = env.lookupVariable(Symbols.MeSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(Symbols.IdSymbol);
			// CircleCache is built on first use and then shared through Literals by every later
			// expansion. It is the one-element list holding the Circle string atom that &id
			// receives.
			if (Literals.CircleCache == null) {
				Literals.CircleCache = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Literals.CircleText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = dot.apply(me.crossCons(id.apply(Literals.CircleCache, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramList = env.lookupVariable(Symbols.ParamListSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable points = env.lookupVariable(Symbols.PointGsSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossCons(env.lookupVariable(Symbols.Point2Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Every element here is added with crossCons except others, which is joined with
			// crossAppend, matching the spread "others..." in the expansion form.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = paramList.apply(points.crossCons(env.lookupVariable(Symbols.RadioSymbol).crossCons(env.lookupVariable(Symbols.OthersSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			// The finished &call form becomes the sole argument of ->res, and the result of that
			// application is what to-res returns.
			return resArrow.apply(callAmp.apply(target.crossCons(parameters.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Ignores env and returns only the result of applying CircleText to an empty argument list
		/// with the given globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCircle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return Literals.CircleText.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return Literals.EmptyText;
		}
	} 
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
	/// <summary>
	/// Pattern type for the statement. match binds point1 and point2 from a leading &amp;point form
	/// with exactly two arguments, binds radio to the next element, and binds others to whatever
	/// remains. It produces a single frame on success or the empty stream on failure. execbody
	/// installs the three DrawCommandClosure methods into the environment it receives.
	/// </summary>
	[Serializable()] 
	public class PredefinedStatementType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Passes &amp;circle to the base constructor and stores env and globals in inherited
		/// fields. It then registers itself in e under vb-predefined-statement before any caller
		/// binds it elsewhere.
		/// </summary>
		public PredefinedStatementType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Symbols.CircleSymbol){
			env = e;
			globals = g;
			type = Symbols.PredefinedStatementSymbol;
			e.defineVariable(Symbols.PredefinedStatementSymbol, this);
		}
		
		/// <summary>
		/// Continuation target for the GenericInternalFunction created in match. Label 0 unpacks
		/// state as remaining arguments, environment and globals, in that order, and treats arg as
		/// the frame from the &amp;point stage. Any other label returns null, so the label and
		/// array order must stay in step with match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label) {
				case 0: {
					ret = MatchRadioHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
				} 
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Binds functor in env to a new instance. The constructor has already bound
		/// vb-predefined-statement in that same env, so one instance ends up reachable under both
		/// symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePredefined(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.defineVariable(functor, new PredefinedStatementType(env, globals));
		}
		
		/// <summary>
		/// Defines methods only while env reports it is not initialized, so running this again on
		/// an initialized environment leaves the earlier methods in place. The ids given here are
		/// the cases that apply switches on.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((env.IsInitialized()))) {
				env.defineMethod(Symbols.GetStrSymbol, new DrawCommandClosure(0, env, globals));
				env.defineMethod(Symbols.LprintSymbol, new DrawCommandClosure(1, env, globals));
				env.defineMethod(Symbols.ToResSymbol, new DrawCommandClosure(2, env, globals));
			}
		}
		
		/// <summary>
		/// An empty argument list fails at once with the empty stream. Otherwise the first element
		/// must be a &amp;point form, and its result is flat-mapped into call(0, ...) to continue
		/// on exp.cdr. For ((&amp;point 10 20) 50 7), the result is one frame binding point1 to 10,
		/// point2 to 20, radio to 50 and others to a segment over (7).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retmatch = MatchPointFunctor(exp.car, cframe, env, globals);
				return retmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[3]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// A radius is required, so if nothing follows the &amp;point form the match fails with the
		/// empty stream. addBinding returns the extended frame, so its result is assigned back to
		/// cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRadioHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RadioSymbol, exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now starts after the radius and is passed in both segment positions.
			return BindOthersSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds others to a SegmentAtom over every remaining element, including an empty
		/// remainder, so this step cannot fail. The value of the assignment, the extended frame, is
		/// what gets returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOthersSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OthersSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Fails with the empty stream unless WfeHelper.wfeFunctorCheckExpression accepts exp as a
		/// &amp;point form. Its returned value is then treated as a compound whose cdr holds the
		/// coordinates.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol) != null)) {
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol);
				return BindPointPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPointPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Exactly two elements are required. (&point 10 20) passes, while (&point 10) or
			// (&point 10 20 30) fails with the empty stream.
			if (!((exp.Length() == 2))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Point1Symbol, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Point2Symbol, exp.car));
			exp = exp.cdr;
			// A successful match returns the frame itself as the resulting flowable, with point1
			// bound before point2.
			return cframe;
		}
	} 
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
	/// <summary>
	/// Symbol atoms fetched from SymbolTable.getSymbol when the class is first used and shared
	/// across this namespace. The fields are public static and not readonly, so assigning one
	/// changes it for every reader. DrawCommandClosure.apply compares expressions against
	/// CallXOperatorSymbol with ==.
	/// </summary>
	[Serializable()] 
	public class Symbols
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PredefinedStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-predefined-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PsetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScaleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&scale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("point");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToGsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to-gs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoundsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bounds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StepSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&step");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbUserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-user-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoParenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call-noparen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl");
		/// <summary>
		/// &amp;circle is the value PredefinedStatementType passes to its base constructor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CircleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&circle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointGsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point-gs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// to-res, lprint and get-str name the methods that execbody defines, with closure ids 2, 1
		/// and 0 respectively.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LprintSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		/// <summary>
		/// radio, others, point1 and point2 are the binding names written by the matcher and read
		/// back by BuildCircleExpansion.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RadioSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("radio");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OthersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("others");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("point2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("point1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	} 
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
	/// <summary>
	/// Shared string atoms plus Compound caches. The caches start null and are filled on demand, as
	/// BuildCircleExpansion does for CircleCache.
	/// </summary>
	[Serializable()] 
	public class Literals
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PsetText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PsetAltText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlLineText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Control.Line");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("B");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BfText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line");
		/// <summary>
		/// CircleText is applied directly by EvaluateCircle and is also wrapped into CircleCache
		/// for the &amp;id call in BuildCircleExpansion.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CircleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Circle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PsetCache = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PsetAltCache = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ScaleCache = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VbControlCache = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LineCache = null;
		/// <summary>
		/// Stays null until the first to-res expansion builds it, after which every expansion
		/// reuses the same Compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CircleCache = null;
	} 
}
