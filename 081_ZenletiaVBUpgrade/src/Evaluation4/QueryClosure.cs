/*
 * Implements four rule closures, chosen by closureid, for a pattern-matching evaluator over
 * s-expressions. apply first runs a binder for the chosen id. The binder matches the argument list
 * and returns either a Frame of bindings or KStream.theEmptyStream when the arguments do not fit.
 * On a match, the frame is adjoined to the closure environment and a body method runs. Bodies
 * destructure lists through chains of Match* methods, where each step checks one functor, arity or
 * equality, adds a binding and hands the rest on. Searches over segments return lazy streams whose
 * continuations come back through call, keyed by an integer label and a positional state array.
 */
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using utils = Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation4
{
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid: 3 records a rule fact and updates the
	/// table list, 2 looks up a resolved name in a list, 1 answers FALSE for an empty segment, and
	/// 0 tests the first element of a segment.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Binder for closureid 3, which needs exactly five arguments. Bindings are added in
		/// argument order to Type, Name, Data, Tbl and Fld, and exp is advanced with cdr after each
		/// one.
		/// </summary>
		public Flowable BindRuleArguments(Compound exp, Environment env, Globals globals)
		{
			Frame aframe = PairFrame.nil;
			if (exp.Length() == 5)
			{ 
				//first value
				aframe = aframe.addBinding(new Binding(GeneratorSymbols.TypeSymbol, exp.car));
				exp = exp.cdr;
				//second value
				aframe = aframe.addBinding(new Binding(GeneratorSymbols.NameSymbol, exp.car));
				exp = exp.cdr;
				//third value
				aframe = aframe.addBinding(new Binding(GeneratorSymbols.DataSymbol, exp.car));
				exp = exp.cdr;
				//fourth value
				aframe = aframe.addBinding(new Binding(GeneratorSymbols.TblSymbol, exp.car));
				exp = exp.cdr;
				//fifth value
				aframe = aframe.addBinding(new Binding(GeneratorSymbols.FldSymbol, exp.car));
				exp = exp.cdr;
				// The Frame itself is returned as the Flowable result, and apply takes its head as
				// the frame to adjoin. Any other argument count gives the empty stream, which
				// apply treats as a failed match.
				return aframe;
			}
			else 
			{
			return KStream.theEmptyStream;
			} 
		}
		
		/// <summary>
		/// Calls the PutHash procedure with three arguments: EPair(Name, Tbl), the DataBindingsInfo
		/// value and Bag(Type, Data, Fld). forceAllSolutions makes the call run fully before the
		/// table list is updated.
		/// </summary>
		public Flowable AssertRuleFacts(Environment env, Globals globals)
		{
			env.lookupVariable(GeneratorSymbols.PutHashSymbol).apply(
				env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(
					env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(
						env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(
							Compound.nil
								)
						),
					null, 
					globals
					).crossCons(
					env.lookupVariable(GeneratorSymbols.DataBindingsInfoSymbol).crossCons(
						env.lookupVariable(GeneratorSymbols.BagSymbol).apply(
							env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(
								env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(
									env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(
										Compound.nil
											)
									)
								),
							null, 
							globals
							).crossCons(
							Compound.nil
								)
						)
					),
				null, 
				globals
				).forceAllSolutions();
			// The table list is only rewritten after the fact has been stored.
			return ProcessRuleResult(env, globals);
		}
		
		/// <summary>
		/// Searches DataBindingsTables for an entry shaped EPair(Tbl, EPair(Data, Bag(...))). If
		/// one is found, Name is appended to that entry's bag and the entry stays in place. If none
		/// is found, a new entry holding only Name is put at the front of the list.
		/// </summary>
		public Flowable ProcessRuleResult(Environment env, Globals globals)
		{
			// etl is Bag(Tbl, Data, DataBindingsTables), built so that one matcher chain can bind
			// Table to Tbl, Db to Data and walk the list segment in a single pass.
			Sexp etl = env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil))), null, globals).getHead();
			Flowable retfs = null;
			// Matching starts from an empty frame, so only S7, S8, S9, Table and Db come from the
			// match, and they are layered over env when adjoined.
			Frame env2 = PairFrame.nil;
			
			if ( (retfs = MatchRuleBody(etl,env2,env,globals)) != KStream.theEmptyStream)
			{
				// Only the first solution of the interleaved stream is used, so the earliest
				// matching entry in list order is the one updated.
				env = env.adjoin((Frame)retfs.getHead());
			
			// Rebuilds the list as S7, then the rebuilt entry, then S9, combining the segments
			// with crossAppend and the entry with crossCons. For example, with list [A, B, C]
			// where B matches, S7 is [A] and S9 is [C], so the result is [A, B', C] and B' has
			// Name appended after the existing bag items S8.
			return env.setVariable(GeneratorSymbols.DataBindingsTablesSymbol, 
				env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(
					env.lookupVariable(GeneratorSymbols.S7Symbol).crossAppend(
						env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(
							env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(
								env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(
									env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(
										env.lookupVariable(GeneratorSymbols.BagSymbol).apply(
											env.lookupVariable(GeneratorSymbols.S8Symbol).crossAppend(
												env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(
													Compound.nil
														)
												),
											null, 
											globals
											).crossCons(
											Compound.nil
												)
										),
									null, 
									globals
									).crossCons(
									Compound.nil
										)
								),
							null, 
							globals
							).crossCons(
							env.lookupVariable(GeneratorSymbols.S9Symbol).crossAppend(
								Compound.nil
									)
							)
						),
					null, 
					globals
					)
				);
			}
			else {
			// No entry matched, so an empty frame is adjoined and the variables keep their values
			// from env.
			retfs = PairFrame.nil;
			env = env.adjoin((Frame)retfs.getHead());
			// Conses EPair(Tbl, EPair(Data, Bag(Name))) onto the existing DataBindingsTables, so a
			// first fact for a Tbl/Data pair becomes the new head of the list.
			return env.setVariable(GeneratorSymbols.DataBindingsTablesSymbol, 
				env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(
					env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(
						env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(
							env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(
								env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(
									env.lookupVariable(GeneratorSymbols.BagSymbol).apply(
										env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(
											Compound.nil
											),
										null, 
										globals
										).crossCons(
										Compound.nil
											)
									),
								null, 
								globals
								).crossCons(
								Compound.nil
									)
							),
						null, 
						globals
						).crossCons(
						env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(
							Compound.nil
								)
						)
					,
				null, 
				globals
				)
			);
			}
		
		}
		
		/// <summary>
		/// Accepts only a Bag compound, then passes its argument list to the head matcher.
		/// </summary>
		public Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol))!=null)
				return MatchRuleHead(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly three arguments: the first is bound to Table, the second to Db, and the
		/// third must be a single trailing element that is passed on as the list segment.
		/// </summary>
		public Flowable MatchRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
				{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.TableSymbol,exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(exp != Compound.nil)
				{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbSymbol,exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			// The negated test is true only when exactly one element remains, so extra or missing
			// arguments fail the match.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchSegmentBody(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The third argument must be a SegmentAtom, and its list value is what gets searched.
			if(exp is SegmentAtom)
				return MatchSegmentList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatches(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tries each position of the list in turn. S7 is bound to the segment running from iseg up
		/// to the current position, so it holds the elements before the candidate. The first
		/// position whose element matches yields a stream, which is interleaved with a promise that
		/// resumes the search at the next position.
		/// </summary>
		public Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iframe keeps the frame from before S7 was bound, so a resumed search starts clean
			// and binds a fresh S7 segment.
			Frame iframe = cframe;
			Flowable result=null;
			// csegment starts empty, with start and end both at iseg, and is changed in place. The
			// frame binding therefore sees each later end position without being rebound.
			SegmentAtom csegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S7Symbol,csegment));
			while(exp != Compound.nil)
			{
				// The state array is read by position in call label 3: exp, iseg, iframe, env,
				// globals. Label 3 resumes from exp.cdr, so the same element is never retried.
				if((result = FlatMapQueries(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return result.interleave(
						new utils.GenericPromise(
							this,
							3,
							new object[] {
								exp,
								iseg,
								iframe,
								env,
								globals
							}
						)
					);
				exp = exp.cdr;
				// Moves the end of the prefix past the element that failed. After two failures on
				// [A, B, C], S7 covers [A, B].
				csegment.setEnd((Compound)exp);
			}
			// Here exp is nil, so this always yields the empty stream.
			return FlatMapQueries(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches the element at the head of exp. Each resulting frame is then passed through call
		/// label 2 with exp.cdr, which binds S9 to the elements after the match.
		/// </summary>
		public Flowable FlatMapQueries(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchRuleExpression(exp.car,cframe,env,globals).flatmap(
					new utils.GenericInternalFunction(
						this,
						2,
						new object[] {
							exp.cdr,
							env,
							globals
						}
					)
				);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddRestBinding(exp,exp,cframe,env,globals);
		}
		
		public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S9 is the whole remainder, from exp to the end of the list. It is built the same way
			// as S8 and S2.
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S9Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		
		public Flowable MatchRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol))!=null)
				return MatchRuleClause(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The element's first EPair argument must be equalp to the value bound to Table, and
			// the element must have exactly one more argument.
			if(!(exp == Compound.nil || !cframe.getBinding(GeneratorSymbols.TableSymbol).firstValue().equalp(exp.car)))
				exp=exp.cdr;
			else return KStream.theEmptyStream;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchRuleTail(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol))!=null)
				return MatchConjunctClause(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConjunctClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The inner EPair's first argument must be equalp to the value bound to Db.
			if(!(exp == Compound.nil || !cframe.getBinding(GeneratorSymbols.DbSymbol).firstValue().equalp(exp.car)))
				exp=exp.cdr;
			else return KStream.theEmptyStream;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchConjunctTail(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConjunctTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol))!=null)
				return ExpandConjunct(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ExpandConjunct(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddConjunctBinding(exp,exp,cframe,env,globals);
		}
		
		public Flowable AddConjunctBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S8 holds all the arguments of the innermost Bag, which are the items already in that
			// entry.
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S8Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// Binder for closureid 2, which needs exactly one argument, bound to DeclType.
		/// </summary>
		public Flowable BindNegationArguments(Compound exp, Environment env, Globals globals)
		{
			Frame aframe = PairFrame.nil;
			//first value only.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				aframe = aframe.addBinding(new Binding(GeneratorSymbols.DeclTypeSymbol,exp.car));
				return aframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resolves DeclType to a name, defines it as CompleteName in env, and forces it fully
		/// before it is looked up in the list.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(GeneratorSymbols.CompleteNameSymbol,ResolveQueryGoal(env,globals))).forceAllSolutions();
			return EvaluateQueryResult(env,globals);
		}
		
		public Flowable EvaluateQueryResult(Environment env, Globals globals)
		{
			// Builds EPair(CompleteName, DeclClassHasNotWithEvents) so that the query matcher can
			// bind TypeComplete and then scan the list segment.
			Sexp etl = env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(
				env.lookupVariable(GeneratorSymbols.CompleteNameSymbol).crossCons(
					env.lookupVariable(GeneratorSymbols.DeclClassHasNotWithEventsSymbol).crossCons(
						Compound.nil
							)
					),
				null, 
				globals
				).getHead();
			Flowable retfs = null;
			Frame env2 = PairFrame.nil;
			
			// Only whether any solution exists matters: TRUE if CompleteName is equalp to some
			// element of the list, FALSE otherwise.
			if ( (retfs = MatchQueryFormula(etl,env2,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			
			retfs = PairFrame.nil;
			return Globals.FALSE;
		
		}
		
		public Flowable MatchQueryFormula(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol))!=null)
				return MatchQueryPattern(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchQueryPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
				{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeCompleteSymbol,exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchQueryTerm(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchQueryTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return ExpandQueryTerm(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ExpandQueryTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveQueryMatches(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same prefix-search scheme as InterleaveSegmentMatches, with S1 as the prefix and call
		/// label 1 as the continuation. The state layout is the same.
		/// </summary>
		public Flowable InterleaveQueryMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable result=null;
			SegmentAtom csegment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S1Symbol,csegment));
			while(exp != Compound.nil)
			{
				if((result = FilterQueryMatches(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return result.interleave(
						new utils.GenericPromise(
							this,
							1,
							new object[] {
								exp,
								iseg,
								iframe,
								env,
								globals
							}
						)
					);
				exp = exp.cdr;
				csegment.setEnd((Compound)exp);
			}
			return FilterQueryMatches(exp,cframe,env,globals);
		}
		
		public Flowable FilterQueryMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A position matches only when its element is equalp to TypeComplete. S2 is then bound
			// to the elements after it.
			if(!(exp == Compound.nil || !cframe.getBinding(GeneratorSymbols.TypeCompleteSymbol).firstValue().equalp(exp.car)))
				exp=exp.cdr;
			else return KStream.theEmptyStream;
			return AddQueryBinding(exp,exp,cframe,env,globals);
		}
		
		public Flowable AddQueryBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// Tries two shapes of DeclType in order, each starting from an empty frame. The first is a
		/// segment holding a single TypeDot(item, IdRef(name)). The second is a segment holding a
		/// single TypeRef(name). Either one calls GetCompleteName, found through SymbolTable, on
		/// TypeRef(name).
		/// </summary>
		public Flowable ResolveQueryGoal(Environment env, Globals globals)
		{
			Sexp ag = env.lookupVariable(GeneratorSymbols.DeclTypeSymbol).getHead();
			Flowable receptacle = null;
			Frame env2 = PairFrame.nil;
			
			// The TypeDot shape is tried first, so a TypeDot value never reaches the TypeRef
			// matcher.
			if( (receptacle = MatchGoalSegment(ag,env2,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)receptacle.getHead());
				return MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol,env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(
					env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(
						env.lookupVariable(GeneratorSymbols.IdNameSymbol).crossCons(
							Compound.nil
								),
						null, 
						globals
						).crossCons(
						Compound.nil
							),
					null, 
					globals
					);
			}
			
			// Reached only when DeclType is not a single TypeDot(item, IdRef(...)).
			if( (receptacle = MatchQueryGoal(ag,env2,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)receptacle.getHead());
				return MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol,env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(
					env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(
						env.lookupVariable(GeneratorSymbols.TypeNameSymbol).crossCons(
							Compound.nil
								),
						null, 
						globals
						).crossCons(
						Compound.nil
							),
					null, 
					globals
					);
			}
			
			receptacle = PairFrame.nil;
			env = env.adjoin((Frame)receptacle.getHead());
			// Neither shape matched, so the DeclType value is returned as it is.
			return env.lookupVariable(GeneratorSymbols.DeclTypeSymbol);
		}
		
		public Flowable MatchQueryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchGoalHead(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The segment must hold exactly one element, and that element must be a TypeRef with
		/// exactly one argument.
		/// </summary>
		public Flowable MatchGoalHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchGoalFunctor(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.TypeRefSymbol))!=null)
				return BindGoalFunctor(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindGoalFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeNameSymbol,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchGoalList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchGoalRelation(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalRelation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.TypeDotSymbol))!=null)
				return MatchGoalArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// TypeDot needs exactly two arguments: the first is bound to Item, and the second must be
		/// IdRef with a single argument, which is bound to IdName.
		/// </summary>
		public Flowable MatchGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
				{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.ItemSymbol,exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchGoalPredicate(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.IdRefSymbol))!=null)
				return MatchGoalValue(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.IdNameSymbol,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binder for closureid 1. It matches only a single argument that is an empty SegmentAtom,
		/// and in that case it returns an empty frame. A non-empty segment, a non-segment or a
		/// different argument count does not match.
		/// </summary>
		public Flowable CheckEmptyQuery(Compound exp, Environment env, Globals globals)
		{
			Frame aframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				if(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())
					return aframe;
				return KStream.theEmptyStream;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Binder for closureid 0, which needs exactly one argument. That argument must be a
		/// non-empty segment: the first element is bound to FirstControl and the rest, as a
		/// segment, to Rest.
		/// </summary>
		public Flowable MatchDisjunctHead(Compound exp, Environment env, Globals globals)
		{
			Frame aframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchDisjunctSegment(exp.car,aframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchDisjunctSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchDisjunctList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDisjunctList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty segment fails here, so apply falls through to its no-match handling.
			if(exp != Compound.nil)
				{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.FirstControlSymbol,exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			return AddDisjunctBinding(exp,exp,cframe,env,globals);
		}
		
		public Flowable AddDisjunctBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest may be empty when the segment had only one element.
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.RestSymbol,new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// If HasComplexDataBound on FirstControl gives FALSE, the result is TRUE. Otherwise the
		/// result is whatever HasNotComplexDataBounds gives for the Rest segment, which moves the
		/// test on to the next element.
		/// </summary>
		public Flowable EvaluateDisjunction(Environment env, Globals globals)
		{
			Flowable condition;
			//processing rule
			if( env.lookupVariable(GeneratorSymbols.HasComplexDataBoundSymbol).apply(
				env.lookupVariable(GeneratorSymbols.FirstControlSymbol).crossCons(
					Compound.nil
						),
				null, 
				globals
				).getHead() != Globals.FALSE
				)
				condition = Globals.FALSE;
			else
				condition = Globals.TRUE;
			//processing condition
			if(condition.getHead() == Globals.FALSE)
				return env.lookupVariable(GeneratorSymbols.HasNotComplexDataBoundsSymbol).apply(				env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(					env.lookupVariable(GeneratorSymbols.RestSymbol).crossAppend(						Compound.nil					),					null, 					globals				).crossCons(					Compound.nil				),				null, 				globals			);
			else
				return Globals.TRUE;
		}
		
		/// <summary>
		/// Continuation entry used by the lazy streams. Each label casts the state array by
		/// position, so these casts must match the arrays built by the callers. Labels 3 and 1
		/// resume segment searches, label 2 is applied to each frame produced by
		/// MatchRuleExpression, and label 0 evaluates a disjunction for each frame from apply.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label)
			{
				case 3:
					ret = InterleaveSegmentMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
					case 2:
					ret = BindRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
					case 1:
					ret = InterleaveQueryMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
					case 0:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before being passed on. The frame is adjoined
					// to this closure's own env.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				ret = EvaluateDisjunction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return ret;
		}
		/// <summary>
		/// Selects the binder/body pair in apply and is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
		base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the binder for closureid. A non-empty result is adjoined to env and its body runs.
		/// Any closureid outside 0 to 3 leaves both fback and ret null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable fback=null;
			switch (closureid)
			{
				case 3:
					fback = BindRuleArguments(args, env, globals);
				if(fback != KStream.theEmptyStream)
				{
					ret = AssertRuleFacts(env.adjoin((Frame)fback.getHead()), globals);
				}
				break;
				case 2:
					fback = BindNegationArguments(args, env, globals);
				if(fback != KStream.theEmptyStream)
				{
					ret = EvaluateNegation(env.adjoin((Frame)fback.getHead()), globals);
				}
				break;
				case 1:
					fback = CheckEmptyQuery(args, env, globals);
				if(fback != KStream.theEmptyStream)
				{
					ret = ReturnFalse(env.adjoin((Frame)fback.getHead()), globals);
				}
				break;
				case 0:
					fback = MatchDisjunctHead(args, env, globals);
				if(fback != KStream.theEmptyStream)
				{
					// Under CallXOperator the result is a stream, mapped through call label 0,
					// rather than one direct evaluation.
					if(exp != GeneratorSymbols.CallXOperatorSymbol)
						ret = EvaluateDisjunction(env.adjoin((Frame)fback.getHead()), globals);
					else
						ret = fback.flatmap(
							new utils.GenericInternalFunction(
								this,
								0,
								new object[] {globals}
							));
				}
				break;
			}
			// When the binder does not match, a CallXOperator call gives the empty stream, a
			// symbol exp is returned as it is, and any other exp throws OutOfTheLanguageException.
			if(fback == KStream.theEmptyStream)
			{
				if(exp == GeneratorSymbols.CallXOperatorSymbol)
					ret = KStream.theEmptyStream;
				else
					if(exp is SymbolAtom)
					ret = exp;
				else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return ret;
		}
		/// <summary>
		/// Produces a closure with the same closureid bound to the given environment, and passes
		/// null for globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(this.closureid, env,null);
		}
	}
}
