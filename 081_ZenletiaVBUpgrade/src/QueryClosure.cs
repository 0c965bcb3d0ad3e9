/*
 * Matches argument lists against fixed term patterns and, on a match, builds result terms by
 * applying functions looked up in the environment. apply picks one of four matcher and builder
 * pairs by closureid. Each matcher walks the argument compound, checks functors and Fixnum or
 * RExpression types, and collects bindings such as Number, Var, Mode and Name in a Frame; any
 * mismatch returns theEmptyStream. The first frame found is adjoined to the closure's environment,
 * and the builder reads the bindings back by name. GenericInternalFunction objects carry a label
 * and saved state back into call: labels 1 and 3 let flatmap continue a match, and labels 0, 2 and
 * 4 run a builder on each frame when the operator is CallxOperator.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbNameMappings = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings;
/// <summary>
/// A closure whose behaviour is fixed at construction by closureid: apply dispatches on that value
/// and call dispatches on GenericInternalFunction labels. The environment captured by the base
/// ClosureAtom is the base that match frames are adjoined to.
/// </summary>
[global::System.Serializable]
public class QueryClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Selects the matcher and builder pair apply uses: 3 runs EvaluateQuery then ForceSolutions, 2
	/// EvaluateAssertion then RunQuery, 1 EvaluateNegation then BuildConjunction, 0
	/// ReadInitialFrame then ReturnEmptyList. Any other value matches no case in apply's switch,
	/// which leaves both arguments and results null, so apply returns null.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// The globals argument is not stored; each method receives globals per call instead, and
	/// getcopy passes null for it.
	/// </summary>
	public QueryClosure(
		int cid,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		this.closureid = cid;
	}

	/// <summary>
	/// Entry matcher for closureid 3. It starts from the empty PairFrame.nil and requires args to
	/// be a list of exactly one element, which goes to ProcessClause. The result is a stream of
	/// frames holding Number and Var, or theEmptyStream when any step fails.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateQuery(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// True only for a one-element list. For (x), exp is not nil and exp.cdr is nil, so
				// it passes; () fails the first test and (x y) fails the second.
				if ((!(((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ( exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
				{
					return this.ProcessClause((exp.car) , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Requires the single argument to be a compound headed by the AmpInput functor, then matches
	/// that compound's arguments (its cdr) with BindFirstTerm.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// wfeFunctorCheckExpression yields the expression when it has the given functor
				// and null otherwise. exp is reassigned, so the cast on the next line sees the
				// checked compound.
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpInput))) != null))
				{
					return this.BindFirstTerm((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Matches an argument list of exactly two terms: a Fixnum bound to Number, then any term,
	/// which is passed to ProcessBody. Example: for (7 t), Number becomes 7 and t goes on. A
	/// non-Fixnum first term, (7), (7 t u) and () all give theEmptyStream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindFirstTerm(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// b_11308 is reused as the failure flag for each check in turn; if it is true at
				// any point, the match is abandoned.
				bool b_11308 = ( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
				if ( (!(b_11308)) )
				{
					b_11308 = (!(global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.Fixnum ,  exp.car , env , globals )));
					if ( (!(b_11308)) )
					{
						// addBinding's result is assigned back to cframe, and that extended frame
						// is what flows on to ProcessBody.
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Number ,  exp.car ));
					}
					else
					{
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					// Step past the Fixnum so the remaining checks see the second term first.
					exp = exp.cdr;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The same one-element test as in EvaluateQuery, now applied to what follows the
				// Fixnum: (t) passes, while () and (t u) fail.
				b_11308 = ((( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (( exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				if ( (!(b_11308)) )
				{
					return this.ProcessBody(  exp.car , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Binds Var to the whole remaining term before its shape is checked, then hands the frame to
	/// flatmap with label 3, so call continues with ProcessRuleHead on the same term. The frame is
	/// itself a Flowable, which is why it can be flatmapped directly.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable y = null;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Var ,  exp ));
				y = cframe;
				// The state array order exp, env, globals is the order that case 3 in call
				// unpacks, so changing one requires changing the other.
				return y.flatmap(new GenericInternalFunction(this , 3, new object[]{ exp , env , globals } ));
			}
	
	
	/// <summary>
	/// Continuation for label 3; forwards unchanged to ProcessRuleBody.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessRuleHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.ProcessRuleBody((exp) , cframe , env , globals );
			}
	
	
	/// <summary>
	/// Requires the term already bound to Var to be headed by the AmpId functor, and checks that
	/// term's arguments with CompleteRuleBody.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessRuleBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpId))) != null))
				{
					return this.CompleteRuleBody((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Accepts exactly one argument under AmpId and returns the frame as it is, adding no binding,
	/// so the argument is reachable only through Var. Zero or two arguments yield theEmptyStream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompleteRuleBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((!(((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ( exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
				{
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Builder for closureid 3 and call label 4. It applies the function bound to GetOnlyType to a
	/// one-element list holding Var's value, defines the result under Type in env, and forces all
	/// of its solutions. It then builds the answer with ExtractAnswer.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ForceSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Type , env.lookupVariable( SymbolCatalog.GetOnlyType ).apply(env.lookupVariable( SymbolCatalog.Var ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ))).forceAllSolutions();
				// ExtractAnswer reads Type back through lookupVariable, so the definition above
				// has to happen first.
				return ExtractAnswer(env , globals );
			}
	
	
	/// <summary>
	/// Chooses an output term by the head of Type. An AmpString term with no arguments gives one
	/// shape. An AmpInteger term with no arguments gives the same shape wrapped in a ColonFuncall
	/// with CTypeName and IntegerTypeText. Anything else gives Compound.nil. The AmpString clause
	/// is tried before the AmpInteger clause.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExtractAnswer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(SymbolCatalog.Type).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable results;
				// Clause matching starts from an empty frame. Neither clause binds anything, so
				// the adjoined frame adds no names, and the later lookups still find Var and
				// Number from the match that built env.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if ((!((results = this.ProcessFirstClause((y) , cframe , env , globals )) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// Only the first frame of the clause match is used.
					env = env.adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(results).getHead()));
					// Builds ColonEq applied to two arguments. The first is ArrowRes of Var. The
					// second is a ColonCall whose one argument is a ColonDot of two ColonId terms:
					// one from StringAppend of FileStreamFieldText and NumberToString of Number,
					// the other from the cached ReadLineName compound. Each
					// crossCons(Compound.nil) wraps one value as a one-element argument list. For
					// Number 2, the first identifier is StringAppend of FileStreamFieldText and
					// the NumberToString result for 2.
					return env.lookupVariable( SymbolCatalog.ColonEq ).apply(
						env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.Var ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(
							env.lookupVariable( SymbolCatalog.ColonCall ).apply(
								env.lookupVariable( SymbolCatalog.ColonDot ).apply(
									env.lookupVariable( SymbolCatalog.ColonId ).apply(env.lookupVariable( SymbolCatalog.StringAppend ).apply(VbNameMappings.FileStreamFieldText.crossCons(env.lookupVariable( SymbolCatalog.NumberToString ).apply(env.lookupVariable( SymbolCatalog.Number ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(
										env.lookupVariable( SymbolCatalog.ColonId ).apply((VbNameMappings.PendingCompound47 ?? (VbNameMappings.PendingCompound47 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.ReadLineName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
									, null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
								, null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null , globals );
				}
				else
				{
					// Tried only when the AmpString clause returned theEmptyStream.
					if ((!((results = this.ProcessSecondClause((y) , cframe , env , globals )) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						env = env.adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(results).getHead()));
						// Puts the same ColonCall as the first branch, together with a ColonId of
						// the cached IntegerTypeText compound, into a ColonFuncall on a ColonId of
						// the cached CTypeName compound; that ColonFuncall is again ColonEq's
						// second argument after ArrowRes of Var. The PendingCompound fields are
						// filled on first use and then reused, so PendingCompound47 is the same
						// object here and in the first branch.
						return env.lookupVariable( SymbolCatalog.ColonEq ).apply(
							env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.Var ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(
								env.lookupVariable( SymbolCatalog.ColonFuncall ).apply(
									env.lookupVariable( SymbolCatalog.ColonId ).apply((VbNameMappings.PendingCompound46 ?? (VbNameMappings.PendingCompound46 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.CTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(
										env.lookupVariable( SymbolCatalog.ColonCall ).apply(
											env.lookupVariable( SymbolCatalog.ColonDot ).apply(
												env.lookupVariable( SymbolCatalog.ColonId ).apply(env.lookupVariable( SymbolCatalog.StringAppend ).apply(VbNameMappings.FileStreamFieldText.crossCons(env.lookupVariable( SymbolCatalog.NumberToString ).apply(env.lookupVariable( SymbolCatalog.Number ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(
													env.lookupVariable( SymbolCatalog.ColonId ).apply((VbNameMappings.PendingCompound47 ?? (VbNameMappings.PendingCompound47 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.ReadLineName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
												, null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
											, null , globals ).crossCons(
											env.lookupVariable( SymbolCatalog.ColonId ).apply((VbNameMappings.PendingCompound45 ?? (VbNameMappings.PendingCompound45 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.IntegerTypeText, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
									, null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							, null , globals );
					}
					else
					{
						// Neither clause matched. The result is the empty list Compound.nil rather
						// than theEmptyStream, so apply passes it on as an ordinary result instead
						// of treating it as a failed match.
						results = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
				}
			}
	
	
	/// <summary>
	/// Matches the AmpInteger functor for ExtractAnswer's second clause; CompleteSecondClause then
	/// requires that term to have no arguments.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessSecondClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpInteger))) != null))
				{
					return this.CompleteSecondClause((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Succeeds only on an empty argument list, and returns the frame without adding bindings.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompleteSecondClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))
				{
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Matches the AmpString functor for ExtractAnswer's first clause; CompleteFirstClause then
	/// requires that term to have no arguments.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessFirstClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpString))) != null))
				{
					return this.CompleteFirstClause((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Like CompleteSecondClause, it allows no arguments and adds no bindings.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompleteFirstClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))
				{
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Entry matcher for closureid 2. It takes a one-element argument list, as EvaluateQuery does,
	/// and passes the element to ProcessAssertion. A successful match yields frames binding Mode,
	/// Name and Number.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateAssertion(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if ((!(((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ( exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
				{
					return this.ProcessAssertion((exp.car) , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// The element must be headed by AmpOpen; its arguments are matched by ProcessAssertionTail.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessAssertion(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpOpen))) != null))
				{
					return this.ProcessAssertionTail((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Requires at least one argument, and the first must be an AmpHadSharp term with no arguments.
	/// For each frame that check yields, flatmap with label 1 runs ValidateTriple on the remaining
	/// arguments. Example: for (h m n 4), where h is an AmpHadSharp term, ValidateTriple receives
	/// (m n 4).
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessAssertionTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((!(( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))))
				{
					// State holds the rest of the list, env and globals, in the order that case 1
					// in call unpacks them.
					return this.ProcessTripleTail((exp.car) , cframe , env , globals ).flatmap(new GenericInternalFunction(this , 1, new object[]{ exp.cdr , env , globals } ));
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Requires exactly three terms and binds them in order: Mode to the first with no type check,
	/// Name to the second if it is an RExpression, and Number to the third if it is a Fixnum. Any
	/// failed check returns theEmptyStream, and the partly extended local frame is discarded.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ValidateTriple(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The length check comes first, so the three car accesses below never run on a
				// shorter list. For example, (m n 4) passes, while (m n) and (m n 4 x) do not.
				bool b_11308 = (!( exp.Length() == 3 ));
				if ( (!(b_11308)) )
				{
					// Mode is read back by RunQueryBody, which decides the output from its head.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Mode ,  exp.car ));
					exp = exp.cdr;
					b_11308 = (!(global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.RExpression , exp.car , env , globals )));
					if ( (!(b_11308)) )
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Name , exp.car ));
					}
					else
					{
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					exp = exp.cdr;
					b_11308 = (!(global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.Fixnum , exp.car , env , globals )));
					if ( (!(b_11308)) )
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Number , exp.car ));
					}
					else
					{
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Matches the AmpHadSharp functor that must lead the AmpOpen arguments.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessTripleTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpHadSharp))) != null))
				{
					return this.CompleteTripleTail((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// The AmpHadSharp term must have no arguments, and it contributes no binding.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompleteTripleTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))
				{
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Builder for closureid 2, also reached from call label 2; forwards to RunQueryBody.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.RunQueryBody((env) , globals );
			}
	
	
	/// <summary>
	/// Chooses between two ColonDef terms by the head of Mode. An AmpModeSeqIn term with no
	/// arguments selects StreamReaderTypeText, and an AmpModeSeqOut term with no arguments selects
	/// StreamWriterTypeText. Any other mode gives Compound.nil. The AmpModeSeqIn test runs first.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RunQueryBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(SymbolCatalog.Mode).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable results;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// ProcessPairHead is the AmpModeSeqIn test.
				if ((!((results = this.ProcessPairHead((y) , cframe , env , globals )) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					env = env.adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(results).getHead()));
					// ColonDef gets three arguments: the identifier from StringAppend of
					// FileStreamFieldText and NumberToString of Number, a ColonConstructor of the
					// cached type compound, and a ColonNew whose arguments are that
					// ColonConstructor again and a ColonParam of Name. The identifier is built
					// exactly as in ExtractAnswer and BuildConjunction, so the same Number yields
					// the same identifier in all three.
					return env.lookupVariable( SymbolCatalog.ColonDef ).apply(
						env.lookupVariable( SymbolCatalog.StringAppend ).apply(VbNameMappings.FileStreamFieldText.crossCons(env.lookupVariable( SymbolCatalog.NumberToString ).apply(env.lookupVariable( SymbolCatalog.Number ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null , globals ).crossCons(
							env.lookupVariable( SymbolCatalog.ColonConstructor ).apply((VbNameMappings.PendingCompound49 ?? (VbNameMappings.PendingCompound49 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.StreamReaderTypeText, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(
								env.lookupVariable( SymbolCatalog.ColonNew ).apply(
									env.lookupVariable( SymbolCatalog.ColonConstructor ).apply((VbNameMappings.PendingCompound49 ?? (VbNameMappings.PendingCompound49 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.StreamReaderTypeText, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(
										env.lookupVariable( SymbolCatalog.ColonParam ).apply(env.lookupVariable( SymbolCatalog.Name ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
									, null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
						, null , globals );
				}
				else
				{
					// ProcessPairTail is the AmpModeSeqOut test. The term it builds has the same
					// layout as above, with PendingCompound48 in place of PendingCompound49.
					if ((!((results = this.ProcessPairTail((y) , cframe , env , globals )) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						env = env.adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(results).getHead()));
						return env.lookupVariable( SymbolCatalog.ColonDef ).apply(
							env.lookupVariable( SymbolCatalog.StringAppend ).apply(VbNameMappings.FileStreamFieldText.crossCons(env.lookupVariable( SymbolCatalog.NumberToString ).apply(env.lookupVariable( SymbolCatalog.Number ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null , globals ).crossCons(
								env.lookupVariable( SymbolCatalog.ColonConstructor ).apply((VbNameMappings.PendingCompound48 ?? (VbNameMappings.PendingCompound48 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.StreamWriterTypeText, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(
									env.lookupVariable( SymbolCatalog.ColonNew ).apply(
										env.lookupVariable( SymbolCatalog.ColonConstructor ).apply((VbNameMappings.PendingCompound48 ?? (VbNameMappings.PendingCompound48 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.StreamWriterTypeText, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(
											env.lookupVariable( SymbolCatalog.ColonParam ).apply(env.lookupVariable( SymbolCatalog.Name ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
										, null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
							, null , globals );
					}
					else
					{
						// No mode matched. As in ExtractAnswer, the result is Compound.nil rather
						// than theEmptyStream.
						results = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
				}
			}
	
	
	/// <summary>
	/// Second mode test in RunQueryBody: the AmpModeSeqOut functor, with CompletePairTail allowing
	/// no arguments.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessPairTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpModeSeqOut))) != null))
				{
					return this.CompletePairTail((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Accepts only an empty argument list, and adds no binding.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompletePairTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))
				{
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// First mode test in RunQueryBody: the AmpModeSeqIn functor, with CompletePairHead allowing no
	/// arguments.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessPairHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpModeSeqIn))) != null))
				{
					return this.CompletePairHead(((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Accepts only an empty argument list, and adds no binding.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompletePairHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))
				{
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Entry matcher for closureid 1: a one-element argument list whose element goes to
	/// ProcessNegation.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateNegation(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if ((!(((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ( exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
				{
					return this.ProcessNegation((exp.car) , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// The element must be headed by AmpClose; its arguments go to ProcessNegationBody.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessNegation(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  SymbolCatalog.AmpClose))) != null))
				{
					return this.ProcessNegationBody((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env , globals );
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Requires exactly one argument, and it must be a Fixnum, which is bound to Number. Example:
	/// (5) binds Number to 5. (), (5 6) and a single non-Fixnum term give theEmptyStream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessNegationBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool b_11308 = ((( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )));
				if ( (!(b_11308)) )
				{
					b_11308 = (!(global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.Fixnum , exp.car , env , globals )));
					if ( (!(b_11308)) )
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Number , exp.car ));
					}
					else
					{
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					// The frame is returned as the single match result, and BuildConjunction reads
					// Number from it.
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Builder for closureid 1 and call label 0. It produces a ColonCall whose one argument is a
	/// ColonDot of two terms: the identifier built from FileStreamFieldText and Number, and a
	/// ColonId of the cached CloseName compound. So Number 5 names the same identifier that
	/// RunQueryBody and ExtractAnswer form for 5.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildConjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable( SymbolCatalog.ColonCall ).apply(
					env.lookupVariable( SymbolCatalog.ColonDot ).apply(
						env.lookupVariable( SymbolCatalog.ColonId ).apply(env.lookupVariable( SymbolCatalog.StringAppend ).apply(VbNameMappings.FileStreamFieldText.crossCons(env.lookupVariable( SymbolCatalog.NumberToString ).apply(env.lookupVariable( SymbolCatalog.Number ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , null , globals ).crossCons(
							env.lookupVariable( SymbolCatalog.ColonId ).apply((VbNameMappings.PendingCompound50 ?? (VbNameMappings.PendingCompound50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.CloseName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						, null , globals ).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					, null , globals );
			}
	
	
	/// <summary>
	/// Matcher for closureid 0. It accepts any one-element argument list and returns the empty
	/// frame, binding nothing; the element itself is not inspected.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReadInitialFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if ((!(((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ( exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
				{
					return cframe;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
	
	/// <summary>
	/// Builder for closureid 0: ignores env and returns the empty list Compound.nil.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReturnEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
	
	/// <summary>
	/// Continuation entry for GenericInternalFunction: label picks the step, and state carries what
	/// that step needs. Labels 4, 2 and 0 are builders: state[0] is globals, and the frame is the
	/// head of arg. Labels 3 and 1 continue a match: arg is itself the frame, and state holds the
	/// term, env and globals in that order.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
		// An unknown label leaves results null.
		switch (label)
		{
			case 4:
				// The frame is adjoined to this closure's own env, and the new environment is kept
				// in the static InternalFunction.addjoinresult before being passed on.
				InternalFunction.addjoinresult = this.env.adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
				results = this.ForceSolutions(InternalFunction.addjoinresult, (( Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 3:
				// Continues ProcessBody: the term already bound to Var is checked against the
				// AmpId shape, using the frame that holds Number and Var.
				results = this.ProcessRuleHead((( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (( Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (( Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), (( Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 2:
				InternalFunction.addjoinresult = this.env.adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
				results = this.RunQuery(InternalFunction.addjoinresult, (( Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 1:
				// Continues ProcessAssertionTail: the remaining three terms are matched on top of
				// the frame produced by the AmpHadSharp check.
				results = this.ValidateTriple((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (( Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (( Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), (( Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 0:
				InternalFunction.addjoinresult = this.env.adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
				results = this.BuildConjunction(InternalFunction.addjoinresult, (( Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
		}
		
		return results;
	}

	/// <summary>
	/// Runs the matcher chosen by closureid on args and, on success, runs the paired builder. exp
	/// is the operator the closure was called through. For anything other than CallxOperator, only
	/// the first matching frame is adjoined and built. For CallxOperator, the builder is flatmapped
	/// over the match stream, so each frame yields its own result.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args ,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arguments = null;
			switch ( this.closureid ) {
				case 3 : 
					// EvaluateQuery already runs the label 3 continuation internally, so arguments
					// here are the frames that passed the AmpId check.
					arguments = this.EvaluateQuery( args , (env) , globals );
					if ((!((arguments == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
					{
						// The comparison with CallxOperator is by reference.
						if ( (!(( exp == SymbolCatalog.CallxOperator ))) )
						{
							results = this.ForceSolutions((env).adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arguments).getHead())), globals );
						}
						else
						{
							// State holds only globals; case 4 in call adjoins each frame to env
							// itself.
							results = arguments.flatmap(new GenericInternalFunction(this , 4, new object[]{ globals } ));
						}
					}
					break;
				case 2 : 
					arguments = this.EvaluateAssertion( args , (env) , globals );
					if ((!((arguments == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
					{
						if ( (!(( exp == SymbolCatalog.CallxOperator ))) )
						{
							results = this.RunQuery((env).adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arguments).getHead())), globals );
						}
						else
						{
							results = arguments.flatmap(new GenericInternalFunction(this , 2, new object[]{ globals } ));
						}
					}
					break;
				case 1 : 
					arguments = this.EvaluateNegation( args , env , globals );
					if ((!((arguments == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
					{
						if ( (!(( exp == SymbolCatalog.CallxOperator ))) )
						{
							results = this.BuildConjunction((env).adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arguments).getHead())), globals );
						}
						else
						{
							results = arguments.flatmap(new GenericInternalFunction(this , 0, new object[]{ globals } ));
						}
					}
					break;
				case 0 : 
					// Closure 0 has no CallxOperator branch, so it uses the first frame whatever
					// the operator is.
					arguments = this.ReadInitialFrame( args , (env) , globals );
					if ((!((arguments == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
					{
						results = this.ReturnEmptyList((env).adjoin((( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arguments).getHead())), globals );
					}
					break;
		}
			
			// Failure handling shared by all four closures; it runs only when the matcher returned
			// theEmptyStream.
			if (((arguments == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Under CallxOperator, a failed match simply means no solutions.
				if ( (( exp == SymbolCatalog.CallxOperator )) )
				{
					results = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Otherwise, a symbol operator is returned as the result itself.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						results = exp;
					}
					else
					{
						// Any other operator is rejected with an OutOfTheLanguageException that
						// carries exp.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return results;
		}
	
	/// <summary>
	/// A copy keeps closureid but captures the given env. Globals is passed as null, which the
	/// constructor does not store.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new QueryClosure(this.closureid, env, null);	
	}
}
