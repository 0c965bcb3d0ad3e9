/*
 * Builds two generated statement lists from the entries of DataBindingsTables: private
 * variable-list entries for binding-collection variables (closure 3, which iterates closure 4),
 * and teardown statements that clear, dispose and null those collections and assign Nothing to a
 * DataSourceName member (closure 0, which iterates closure 1, which maps closure 2). apply
 * dispatches on closureid; ids 0 and 3 take no arguments and set up environment variables, while
 * ids 1, 2 and 4 pattern-match their argument into a frame of X, Db, S or Y bindings that is
 * adjoined to the closure environment before the rule body runs. Two-step type tests run as
 * flatmap chains of GenericInternalFunction callbacks that come back into call by label. Each list
 * grows by prepending into an environment variable and is reversed once iteration ends.
 */
using System;
namespace Zenletia.VBUpgrade.Evaluation4
{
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
	/// <summary>
	/// One closure class serves every rule. closureid picks the behaviour of apply, and the
	/// environment given at construction is where the shared variables (BindingsCollections,
	/// RemoveBindings, Collection, IncludedItems) live.
	/// </summary>
	[Serializable()]
	public class RewriteClosure : ClosureAtom
	{
		
		/// <summary>
		/// Body of closure 3. It defines BindingsCollections and Collection in env, runs closure 4
		/// over every table entry, and may add one fixed entry. It returns the collected entries in
		/// the order they were added.
		/// </summary>
		public 
		Flowable EvaluateRuleSet(Environment env, Globals globals) 
		{
			{
				((Sexp) env.defineVariable(GeneratorSymbols.BindingsCollectionsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(GeneratorSymbols.CollectionSymbol, Compound.nil)).forceAllSolutions();
				// Closure 4 is built over this env, so the BindingsCollections and Collection it
				// updates are the ones defined just above. forceAllSolutions runs the iteration
				// now, before the exception check and the reverse read the result.
				env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new RewriteClosure(4, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
				Flowable result;
				// Any value other than FALSE counts as true. In that case a private variable named
				// by StdCheckBoxFormatName, typed by StdFormatTypeName, is cons-ed through
				// ConsSegmentUnique onto the front of BindingsCollections.
				if (env.lookupVariable(GeneratorSymbols.DataBindingsExceptionSymbol).getHead() != Globals.FALSE)
				{
					result = env.setVariable(GeneratorSymbols.BindingsCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentVariableListSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentPrivateSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentVariableSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentVarSymbol).apply(BindingAtoms.CachedCompoundNineteen != null?BindingAtoms.CachedCompoundNineteen:(BindingAtoms.CachedCompoundNineteen = new Compound(BindingAtoms.StdCheckBoxFormatName, Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentUserTypeSymbol).apply(BindingAtoms.CachedCompoundFour != null?BindingAtoms.CachedCompoundFour:(BindingAtoms.CachedCompoundFour = new Compound(BindingAtoms.StdFormatTypeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.BindingsCollectionsSymbol).crossCons(Compound.nil)), null, globals));
				}
				else
				{
					// With no exception flag nothing is added. TRUE only gives the force call
					// below a value to run.
					result = Globals.TRUE;
				}
				result.forceAllSolutions();
				// Entries were prepended, so reversing puts them back in the order they were
				// produced.
				return env.lookupVariable(GeneratorSymbols.SegmentReverseSymbol).apply(env.lookupVariable(GeneratorSymbols.BindingsCollectionsSymbol).crossCons(Compound.nil), null, globals);
			}
			
		}
		
		/// <summary>
		/// Matches closure 4's arguments, which must be one element shaped (EPair x (EPair db (Bag
		/// items...))). For ((EPair a (EPair b (Bag c d)))) the resulting frame binds X=a, Db=b and
		/// S=segment(c d). Any other shape gives the empty stream, which apply treats as no match.
		/// </summary>
		public 
		Flowable ParseRuleOperands(Compound exp, Environment env, Globals globals) 
		{
			{
				Frame cframe = PairFrame.nil;
				// True only for a list of exactly one element. Both () and (p q) fall to the empty
				// stream.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return CheckFirstOperand(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}

			}
			
		}
		
		public 
		Flowable CheckFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// wfeFunctorCheckExpression yields the expression when its functor is EPair and
				// null otherwise. The functor's argument list (cdr) is what gets bound next.
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol))) != null)
				{
					return BindFirstVariable(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable BindFirstVariable(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// The EPair must have at least one argument, which becomes X.
				if (exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// After X exactly one argument must remain, and it is checked for the nested
				// EPair.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return CheckSecondOperand(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable CheckSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// The second operand must also be an EPair expression.
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol))) != null)
				{
					return BindSecondVariable(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable BindSecondVariable(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// Its first argument becomes Db. cframe now holds both X and Db.
				if (exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbSymbol, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// Again exactly one element must follow, and it is checked for the Bag functor.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return CheckRestOperand(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable CheckRestOperand(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// The last operand must have the Bag functor. Its arguments, of any count
				// including none, become the segment.
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol))) != null)
				{
					return BindRestSegment(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// The bag's argument list is passed on as the segment contents.
				return AddSegmentBinding(exp, exp, cframe, env, globals);
			}
			
		}
		
		public 
		Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			{
				// S is bound to a SegmentAtom over all bag arguments. The frame itself is returned
				// as the match result, and apply reads it back through getHead.
				return cframe = cframe.addBinding(new Binding(GeneratorSymbols.SSymbol, new SegmentAtom(exp, Compound.nil)));
			}
			
		}
		
		/// <summary>
		/// Rule body for closure 4. When HasNotComplexDataBounds(S) yields FALSE, no entry is made
		/// and TRUE is returned; otherwise ReduceConditionBody picks a collection and declares it.
		/// </summary>
		public 
		Flowable ReduceNotCondition(Environment env, Globals globals) 
		{
			{
				if (env.lookupVariable(GeneratorSymbols.HasNotComplexDataBoundsSymbol).apply(env.lookupVariable(GeneratorSymbols.SSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				{
					return Globals.TRUE;
				}
				else
				{
					return ReduceConditionBody(env, globals);
				}
				
			}
			
		}
		
		/// <summary>
		/// Chooses the collection value (Db or X) and prepends a private variable-list entry for it
		/// to BindingsCollections.
		/// </summary>
		public 
		Flowable ReduceConditionBody(Environment env, Globals globals) 
		{
			{
				Flowable result;
				// result is TRUE only when Db is not equal to the empty string.
				if (env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					result = Globals.FALSE;
				}
				else
				{
					result = Globals.TRUE;
				}
				Flowable collection;
				if (result.getHead() != Globals.FALSE)
				{
					InternalFunction internalFunction;
					// Label 4 sends the first test's result to ReduceConditionalBranch through
					// call.
					internalFunction = new GenericInternalFunction(this, 4, new object[] { env, globals});
					// The first test compares the type of Db's IdRef, looked up in SymbolTable,
					// with TypeRef(DePrefix). If it fails, the label-4 step runs a second test.
					// The combined head is FALSE only when both tests fail; then Collection is set
					// to Db, otherwise to X.
					if (env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(BindingAtoms.CachedCompoundThirteen != null?BindingAtoms.CachedCompoundThirteen:(BindingAtoms.CachedCompoundThirteen = new Compound(BindingAtoms.DePrefix, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).flatmap(internalFunction).getHead() == Globals.FALSE)
					{
						collection = env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.DbSymbol));
					}
					else
					{
						collection = env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol));
					}
				}
				else
				{
					// When Db equals the empty string, X is used without running either type test.
					collection = env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol));
				}
				// Forced so that Collection is set before the variable name below is built from
				// it.
				collection.forceAllSolutions();
				// Prepends, through ConsSegmentUnique, a private variable whose name is
				// AdoBindPrefix followed by Collection's value and whose user type is
				// MBindingCollectionType. The value of this setVariable is the body's result.
				return env.setVariable(GeneratorSymbols.BindingsCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentVariableListSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentPrivateSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentVariableSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentVarSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentUserTypeSymbol).apply(BindingAtoms.CachedCompoundFive != null?BindingAtoms.CachedCompoundFive:(BindingAtoms.CachedCompoundFive = new Compound(BindingAtoms.MBindingCollectionType, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.BindingsCollectionsSymbol).crossCons(Compound.nil)), null, globals));
			}
			
		}
		
		/// <summary>
		/// Second link of the type-test chain in ReduceConditionBody, reached through label 4 with
		/// the first equality result. A non-FALSE constant passes through unchanged. On FALSE it
		/// tests whether the ancestor sources of the complete name of Db's type equal the dotted
		/// type DeRuntimeObjectsName.DataEnvironmentName, and hands that result to label 3.
		/// </summary>
		public 
		Flowable ReduceConditionalBranch(Sexp arg, Environment env, Globals globals) 
		{
			if (arg.symbolicP())
			{
				// A symbolic (unevaluated) result cannot choose a branch, so evaluation stops with
				// this exception.
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else
			{
				if (arg == Globals.FALSE)
				{
					InternalFunction internalFunction;
					internalFunction = new GenericInternalFunction(this, 3, new object[] { env, globals});
					return env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.TypeDotSymbol).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwentyOne != null?BindingAtoms.CachedCompoundTwentyOne:(BindingAtoms.CachedCompoundTwentyOne = new Compound(BindingAtoms.DeRuntimeObjectsName, Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwenty != null?BindingAtoms.CachedCompoundTwenty:(BindingAtoms.CachedCompoundTwenty = new Compound(BindingAtoms.DataEnvironmentName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).flatmap(internalFunction);
				}
				else
				{
					return arg;
				}
				
			}
			
		}
		
		/// <summary>
		/// Last link of the chain, reached through label 3. FALSE stays FALSE and any other
		/// constant is returned as is. A symbolic value throws just as in the previous step.
		/// </summary>
		public 
		Flowable SimplifyConditionalBranch(Sexp arg, Environment env, Globals globals) 
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else
			{
				if (arg == Globals.FALSE)
				{
					return Globals.FALSE;
				}
				else
				{
					return arg;
				}
				
			}
			
		}
		
		/// <summary>
		/// Body of closure 0. It sets up RemoveBindings, Collection and IncludedItems, runs closure
		/// 1 over the table entries and returns the teardown statements in the order they were
		/// produced.
		/// </summary>
		public 
		Flowable InitializeRewriteRules(Environment env, Globals globals) 
		{
			{
				((Sexp) env.defineVariable(GeneratorSymbols.RemoveBindingsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(GeneratorSymbols.CollectionSymbol, Compound.nil)).forceAllSolutions();
				// setVariable replaces the shared DataBindingsTables value with its SegmentUnique
				// result before the iteration reads it.
				env.setVariable(GeneratorSymbols.DataBindingsTablesSymbol, env.lookupVariable(GeneratorSymbols.SegmentUniqueSymbol).apply(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
				((Sexp) env.defineVariable(GeneratorSymbols.IncludedItemsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
				// Closure 1 is built over this env, so its rule bodies update the RemoveBindings
				// and IncludedItems defined here.
				env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new RewriteClosure(1, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
				// IncludedItems is reset once iteration ends, so the collections recorded during
				// this pass do not stay in the variable afterwards.
				env.setVariable(GeneratorSymbols.IncludedItemsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
				// Statements were prepended, and reversing restores production order.
				return env.lookupVariable(GeneratorSymbols.SegmentReverseSymbol).apply(env.lookupVariable(GeneratorSymbols.RemoveBindingsSymbol).crossCons(Compound.nil), null, globals);
			}
			
		}
		
		/// <summary>
		/// Same pattern as ParseRuleOperands, used by closure 1. It accepts one (EPair x (EPair db
		/// (Bag items...))) argument and binds X, Db and S.
		/// </summary>
		public 
		Flowable ParseFirstPattern(Compound exp, Environment env, Globals globals) 
		{
			{
				Frame cframe = PairFrame.nil;
				// Exactly one argument is required; otherwise the result is the empty stream.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return CheckPatternHead(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}

			}
			
		}
		
		public 
		Flowable CheckPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// The outer element must have the EPair functor.
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol))) != null)
				{
					return BindPatternHead(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable BindPatternHead(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				if (exp != Compound.nil)
				{
					// The first EPair argument becomes X, and exactly one more must follow.
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return CheckPatternTail(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable CheckPatternTail(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// The inner element must also be an EPair.
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol))) != null)
				{
					return BindPatternTail(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable BindPatternTail(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				if (exp != Compound.nil)
				{
					// Its first argument becomes Db.
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbSymbol, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return CheckPatternRest(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable CheckPatternRest(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// The final element must have the Bag functor.
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol))) != null)
				{
					return BindPatternRest(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			
		}
		
		public 
		Flowable BindPatternRest(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			{
				// The bag's argument list is passed on as the segment.
				return AddPatternSegmentBinding(exp, exp, cframe, env, globals);
			}
			
		}
		
		public 
		Flowable AddPatternSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			{
				// S covers every bag argument, and the frame is the match result.
				return cframe = cframe.addBinding(new Binding(GeneratorSymbols.SSymbol, new SegmentAtom(exp, Compound.nil)));
			}
			
		}
		
		/// <summary>
		/// Rule body for closure 1. When HasNotComplexDataBounds(S) is not FALSE,
		/// ReduceSegmentBranch may prepend one collection teardown; then closure 2 runs for every
		/// element of S.
		/// </summary>
		public 
		Flowable RunSegmentRules(Environment env, Globals globals) 
		{
			Flowable result;
			if (env.lookupVariable(GeneratorSymbols.HasNotComplexDataBoundsSymbol).apply(env.lookupVariable(GeneratorSymbols.SSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				result = Globals.TRUE;
			}
			else
			{
				result = ReduceSegmentBranch(env, globals);
			}
			// Forcing here prepends the collection teardown before closure 2 prepends its
			// assignments. After the final reverse, the teardown therefore comes before those
			// assignments.
			result.forceAllSolutions();
			// MapSegment applies closure 2 to each S element. Closure 2 is built over the adjoined
			// env, so it sees this rule's Db binding.
			return env.lookupVariable(GeneratorSymbols.MapSegmentSymbol).apply(new RewriteClosure(2, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.SSymbol).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Argument match for closure 2. Exactly one element is accepted and bound to Y; () or two
		/// or more elements give the empty stream.
		/// </summary>
		public 
		Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals) 
		{
			{
				Frame cframe = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.YSymbol, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}

			}
			
		}
		
		/// <summary>
		/// Per-item body of closure 2. When Db differs from the empty string and
		/// HasComplexDataBound(Y) is not FALSE, it prepends, through ConsSegmentUnique, a statement
		/// assigning Nothing to Y's DataSourceName member. Otherwise it returns TRUE and adds
		/// nothing.
		/// </summary>
		public 
		Flowable ReduceSegmentCondition(Environment env, Globals globals) 
		{
			{
				Flowable result;
				if (env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					result = Globals.FALSE;
				}
				else
				{
					result = Globals.TRUE;
				}
				if (result.getHead() != Globals.FALSE)
				{
					if (env.lookupVariable(GeneratorSymbols.HasComplexDataBoundSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
					{
						return env.setVariable(GeneratorSymbols.RemoveBindingsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundTwentyThree != null?BindingAtoms.CachedCompoundTwentyThree:(BindingAtoms.CachedCompoundTwentyThree = new Compound(BindingAtoms.DataSourceName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentNothingSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.RemoveBindingsSymbol).crossCons(Compound.nil)), null, globals));
					}
					else
					{
						return Globals.TRUE;
					}
					
				}
				else
				{
					return Globals.TRUE;
				}
				
			}
			
		}
		
		/// <summary>
		/// Chooses the collection exactly as ReduceConditionBody does, but chains through labels 1
		/// and 0. It then emits the teardown only for a collection not yet in IncludedItems. For
		/// example, two entries with equal X and an empty Db both pick X, so only the first one
		/// emits.
		/// </summary>
		public 
		Flowable ReduceSegmentBranch(Environment env, Globals globals) 
		{
			Flowable result;
			if (env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				result = Globals.FALSE;
			}
			else
			{
				result = Globals.TRUE;
			}
			Flowable collection;
			if (result.getHead() != Globals.FALSE)
			{
				InternalFunction internalFunction;
				// Label 1 sends the first type-test result to ReduceSymbolicBranch, which may run
				// the second test through label 0.
				internalFunction = new GenericInternalFunction(this, 1, new object[] { env, globals});
				if (env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(BindingAtoms.CachedCompoundThirteen != null?BindingAtoms.CachedCompoundThirteen:(BindingAtoms.CachedCompoundThirteen = new Compound(BindingAtoms.DePrefix, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).flatmap(internalFunction).getHead() == Globals.FALSE)
				{
					collection = env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.DbSymbol));
				}
				else
				{
					collection = env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol));
				}
				
			}
			else
			{
				collection = env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol));
			}
			collection.forceAllSolutions();
			Flowable notIncluded;
			// SegmentIncludes checks whether this pass has already torn down this collection.
			if (env.lookupVariable(GeneratorSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(env.lookupVariable(GeneratorSymbols.IncludedItemsSymbol).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				notIncluded = Globals.FALSE;
			}
			else
			{
				notIncluded = Globals.TRUE;
			}
			if (notIncluded.getHead() == Globals.FALSE)
			{
				// TRUE means already handled: no statement is added.
				return Globals.TRUE;
			}
			else
			{
				return RewriteSegmentResult(env, globals);
			}
			
		}
		
		/// <summary>
		/// Emits one collection teardown. It records Collection in IncludedItems, builds an id from
		/// AdoBindPrefix and Collection, and prepends to RemoveBindings an If whose condition is
		/// Not(id compared with Nothing). The If body is a sequence calling Clear, then Dispose,
		/// then assigning Nothing to the id.
		/// </summary>
		public 
		Flowable RewriteSegmentResult(Environment env, Globals globals) 
		{
			{
				// Collection is placed ahead of the existing IncludedItems elements. This runs
				// first so that later rules in the same pass see it in ReduceSegmentBranch.
				env.setVariable(GeneratorSymbols.IncludedItemsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(env.lookupVariable(GeneratorSymbols.IncludedItemsSymbol).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
				((Sexp) env.defineVariable(GeneratorSymbols.IdAdoBindCollectionSymbol, env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
				((Sexp) env.defineVariable(GeneratorSymbols.ConditionSymbol, env.lookupVariable(GeneratorSymbols.GenerateCSharpSymbol).getHead() == Globals.FALSE?env.lookupVariable(GeneratorSymbols.PercentIsSymbol).apply(env.lookupVariable(GeneratorSymbols.IdAdoBindCollectionSymbol).crossCons(env.lookupVariable(GeneratorSymbols.PercentNothingSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals):env.lookupVariable(GeneratorSymbols.PercentEqualsSymbol).apply(env.lookupVariable(GeneratorSymbols.IdAdoBindCollectionSymbol).crossCons(env.lookupVariable(GeneratorSymbols.PercentNothingSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
				// RemoveBindings is spread after the new If, so the If becomes the head of the
				// segment.
				return env.setVariable(GeneratorSymbols.RemoveBindingsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentIfSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentNotSymbol).apply(env.lookupVariable(GeneratorSymbols.ConditionSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentSeqSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentCallSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(env.lookupVariable(GeneratorSymbols.IdAdoBindCollectionSymbol).crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundSeven != null?BindingAtoms.CachedCompoundSeven:(BindingAtoms.CachedCompoundSeven = new Compound(BindingAtoms.ClearName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentCallSymbol).apply(env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(env.lookupVariable(GeneratorSymbols.IdAdoBindCollectionSymbol).crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundSix != null?BindingAtoms.CachedCompoundSix:(BindingAtoms.CachedCompoundSix = new Compound(BindingAtoms.DisposeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(env.lookupVariable(GeneratorSymbols.IdAdoBindCollectionSymbol).crossCons(env.lookupVariable(GeneratorSymbols.PercentNothingSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.RemoveBindingsSymbol).crossAppend(Compound.nil)), null, globals));
			}
			
		}
		
		/// <summary>
		/// Same step as ReduceConditionalBranch, reached through label 1 from ReduceSegmentBranch.
		/// On FALSE it runs the ancestor-sources test and continues through label 0.
		/// </summary>
		public 
		Flowable ReduceSymbolicBranch(Sexp arg, Environment env, Globals globals) 
		{
			if (arg.symbolicP())
			{
				// A symbolic result stops evaluation here as well.
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else
			{
				if (arg == Globals.FALSE)
				{
					InternalFunction internalFunction;
					internalFunction = new GenericInternalFunction(this, 0, new object[] { env, globals});
					return env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.TypeDotSymbol).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwentyOne != null?BindingAtoms.CachedCompoundTwentyOne:(BindingAtoms.CachedCompoundTwentyOne = new Compound(BindingAtoms.DeRuntimeObjectsName, Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwenty != null?BindingAtoms.CachedCompoundTwenty:(BindingAtoms.CachedCompoundTwenty = new Compound(BindingAtoms.DataEnvironmentName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).flatmap(internalFunction);
				}
				else
				{
					return arg;
				}
				
			}
			
		}
		
		/// <summary>
		/// Reached through label 0. It returns FALSE for FALSE and the constant itself otherwise; a
		/// symbolic value throws.
		/// </summary>
		public 
		Flowable SimplifyNegatedBranch(Sexp arg, Environment env, Globals globals) 
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else
			{
				if (arg == Globals.FALSE)
				{
					return Globals.FALSE;
				}
				else
				{
					return arg;
				}
				
			}
			
		}
		/// <summary>
		/// Entry point for the GenericInternalFunction callbacks created in this class, routed by
		/// label. Labels 5 and 2 receive a matched frame and adjoin it to this closure's own env,
		/// with state holding only Globals. The other labels receive a test result, with state
		/// holding the env and then Globals.
		/// </summary>
		public override 
		Flowable call(int label, object[] state, Sexp  arg) 
		{
			Flowable result = null;
			switch (label)
			{
				case 5:
					// addjoinresult is a static field on InternalFunction. It is overwritten here
					// and read on the next line.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					return ReduceNotCondition(InternalFunction.addjoinresult, (Globals) state[0]);
				case 4:
					return ReduceConditionalBranch(arg, (Environment) state[0], (Globals) state[1]);
				case 3:
					return SimplifyConditionalBranch(arg, (Environment) state[0], (Globals) state[1]);
				case 2:
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					return RunSegmentRules(InternalFunction.addjoinresult, (Globals) state[0]);
				case 1:
					return ReduceSymbolicBranch(arg, (Environment) state[0], (Globals) state[1]);
				case 0:
					return SimplifyNegatedBranch(arg, (Environment) state[0], (Globals) state[1]);
			}
			// A label outside 0 to 5 returns null.
			return result;
		}
		/// <summary>
		/// 0 runs InitializeRewriteRules, 1 runs RunSegmentRules per match, 2 runs
		/// ReduceSegmentCondition per item, 3 runs EvaluateRuleSet and 4 runs ReduceNotCondition
		/// per match. With any other value apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept; apply and call receive Globals on each use.
		/// </summary>
		public RewriteClosure(int cid, Environment env, Globals globals) 
				: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args for the selected closure and runs its body in env extended with the matched
		/// frame. When exp is CallXOperatorSymbol, ids 1 and 4 run the body for every frame in the
		/// match stream by flatmapping through labels 2 and 5; otherwise only the head frame is
		/// used.
		/// </summary>
		public override 
		Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result = null;
			Flowable aux = null;
			switch (closureid)
			{
				case 4:
					aux = ParseRuleOperands(args, env, globals);
					// The empty stream is the no-match signal. Any other result has a frame as its
					// head.
					if (aux != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							result = ReduceNotCondition(env.adjoin(((Frame) aux.getHead())), globals);
						}
						else
						{
							InternalFunction internalFunction;
							internalFunction = new GenericInternalFunction(this, 5, new object[] { globals});
							result = aux.flatmap(internalFunction);
						}
					}
					break;
				case 2:
					aux = BuildSingleFrame(args, env, globals);
					if (aux != KStream.theEmptyStream)
					{
						// Closure 2 has no CallXOperatorSymbol mode and always uses the head
						// frame.
						result = ReduceSegmentCondition(env.adjoin(((Frame) aux.getHead())), globals);
					}
					break;
				case 1:
					aux = ParseFirstPattern(args, env, globals);
					if (aux != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							result = RunSegmentRules(env.adjoin(((Frame) aux.getHead())), globals);
						}
						else
						{
							InternalFunction internalFunction;
							internalFunction = new GenericInternalFunction(this, 2, new object[] { globals});
							result = aux.flatmap(internalFunction);
						}
					}
					break;
				case 3:
					// Ids 3 and 0 take no arguments. An empty PairFrame stands in as the match, so
					// the body runs in a fresh scope over env where its defineVariable calls land.
					if (args == Compound.nil)
					{
						aux = PairFrame.nil;
						result = EvaluateRuleSet(env.adjoin(((Frame) aux.getHead())), globals);
					}
					else
					{
						aux = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						aux = PairFrame.nil;
						result = InitializeRewriteRules(env.adjoin(((Frame) aux.getHead())), globals);
					}
					else
					{
						aux = KStream.theEmptyStream;
					}
					break;
			}
			// No match: with CallXOperatorSymbol the result is the empty stream. A symbol exp is
			// returned as the fallback value, and anything else raises OutOfTheLanguageException.
			if (aux == KStream.theEmptyStream)
			{
				if (exp == GeneratorSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep closureid but bind to the given env, so the same rule behaviour runs against
		/// different variables.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) 
		{
			return new RewriteClosure(closureid, env, null);
		}
		
	} 
	
} //end of namespace Zenletia.VBUpgrade.Evaluation4
