/*
 * Implements four closures, selected by closureid, that call runtime functions and methods and
 * pattern-match their answers. One finds the first bag item paired with a key inside a segment of
 * EPair entries. One finds the entry whose bag contains a field value. One checks that a
 * component's type info has a Get answer of the form FunType(TypeRef(DataSourceName), empty
 * segment). The fourth filters a value by a string predicate and then tests two library
 * predicates. Matches return frames or KStream.theEmptyStream, and segment searches continue
 * through call, so the integer labels handled in call must stay in step with the labels passed
 * where each GenericPromise or GenericInternalFunction is built.
 */
using System;
namespace Zenletia.VBUpgrade.Evaluation4
{
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	/// <summary>
	/// Serializable closure atom. apply dispatches on closureid, and the same instance acts as the
	/// DelayedCallInterface whose call method runs the deferred matching steps.
	/// </summary>
	[Serializable]
	public class AdodcStream : ClosureAtom
	{
		/// <summary>
		/// Argument match for closureid 3. It succeeds only for exactly one argument and returns a
		/// frame binding DeNameSymbol to it. An empty or longer list yields the empty stream, which
		/// apply treats as a mismatch.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame the_smbindings = PairFrame.nil;
			if ( ! ( ( exp == Compound.nil || exp.cdr != Compound.nil ) ) )
			{
				the_smbindings = the_smbindings.addBinding(new Binding(GeneratorSymbols.DeNameSymbol, (Flowable) exp.car));
				return the_smbindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateFirstArgument(Environment env, Globals globals)
		{
			return EvaluateBoundQuery(env, globals);
		}
		
		/// <summary>
		/// Calls the EPair function on (DeName, DataEnvironmentsAndElements) and matches the first
		/// value as EPair(De, [S1..., EPair(De, Bag(Command1, S2...)), S3...]). On success it
		/// returns Command1, otherwise BindingAtoms.FailureName. Example: for entries (EPair x (Bag
		/// a)) and (EPair De (Bag c d)) with x not equal to De, the first entry fails and c is
		/// returned, with S2 = (d).
		/// </summary>
		public Flowable EvaluateBoundQuery(Environment env, Globals globals)
		{
			Sexp result1 = env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.DeNameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataEnvironmentsAndElementsSymbol).crossCons(Compound.nil)), null, globals).getHead();
			Flowable the_sresult = null;
			Frame the_smframe = PairFrame.nil;
			if ( ( the_sresult = MatchFunctorArguments(result1, the_smframe, env, globals) ) != KStream.theEmptyStream )
			{
				// Only the head frame is read here, so further solutions in the interleaved stream
				// are not drawn by this method.
				env = env.adjoin((Frame) the_sresult.getHead());
				return env.lookupVariable(GeneratorSymbols.Command1Symbol);
			}
			else
			{
				the_sresult = PairFrame.nil;
				return BindingAtoms.FailureName;
			}
		}
		
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means no match. A non-null result is treated as a compound whose cdr
			// holds the arguments.
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol) ) != null )
			{
				return MatchBindingPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first EPair argument is bound to DeSymbol. Exactly one more argument must follow,
		/// and it must be a segment. Fewer or more arguments give the empty stream.
		/// </summary>
		public Flowable MatchBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool the_srswitchsubject;
			
			the_srswitchsubject = ( exp == Compound.nil );
			if ( ! ( the_srswitchsubject ) )
			{
				// Binding De here lets MatchEqualityCheck compare each candidate entry's key
				// against it through the frame.
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.DeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			the_srswitchsubject = ( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) );
			if ( ! ( the_srswitchsubject ) )
			{
				return MatchSegmentArguments(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom qualifies. Its segmentValue list is what gets searched.
		/// </summary>
		public Flowable MatchSegmentArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is SegmentAtom )
			{
				return MatchSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the list for the first position whose element matches, binding S1 to the prefix
		/// before it. exp is the current position and iseg the list start. islframe keeps the frame
		/// from before S1 was bound, so a resumed search starts without it.
		/// </summary>
		public Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame islframe = cframe;
			Flowable iresult = null;
			// The segment spans from iseg up to exp. setEnd mutates it as the scan advances, so
			// the S1 binding already in cframe follows the current position.
			SegmentAtom this_segmentvar = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S1Symbol, (Flowable) this_segmentvar));
			while ( exp != Compound.nil )
			{
				// A non-empty result means the element at exp matched. Later positions are
				// deferred through a label 7 promise and interleaved with these solutions.
				if ( ( iresult = FlatMapRemainingMatches(exp, cframe, env, globals) ) != KStream.theEmptyStream )
				{
					return iresult.interleave(new GenericPromise((DelayedCallInterface) this, 7, new object[] { exp, iseg, islframe, env, globals }));
				}
				else
				{
					// On a non-matching element, the scan advances and the S1 prefix grows by one
					// element.
					exp = exp.cdr;
					this_segmentvar.setEnd(exp);
				}
			}
			// exp is nil here, so this returns the empty stream and ends a search that found no
			// position.
			return FlatMapRemainingMatches(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element, then passes each resulting frame to label 6 together with
		/// the elements after it.
		/// </summary>
		public Flowable FlatMapRemainingMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
			{
				return MatchEqualityFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the list from exp to its end. iseg is not read.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchEqualityFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol) ) != null )
			{
				return MatchEqualityCheck(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an entry's arguments only when the first is equalp to the De value already in
		/// the frame and exactly one argument follows it.
		/// </summary>
		public Flowable MatchEqualityCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool the_srswitchsubject;
			
			// getBinding relies on MatchBindingPair having bound De on this frame.
			the_srswitchsubject = ( exp == Compound.nil || ! cframe.getBinding(GeneratorSymbols.DeSymbol).firstValue().equalp(exp.car) );
			if ( ! ( the_srswitchsubject ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			the_srswitchsubject = ( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) );
			if ( ! ( the_srswitchsubject ) )
			{
				return MatchEqualityOperands(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The entry's second argument must be a Bag compound.
		/// </summary>
		public Flowable MatchEqualityOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol) ) != null )
			{
				return BindEqualityOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Command1 to the bag's first item and S2 to the remaining items. An empty bag
		/// fails.
		/// </summary>
		public Flowable BindEqualityOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Command1Symbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindEqualityRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindEqualityRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Argument match for closureid 2: exactly one argument, bound to FieldSymbol.
		/// </summary>
		public Flowable MatchSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame the_smframe = PairFrame.nil;
			bool the_srswitchsubject;
			
			the_srswitchsubject = ( exp == Compound.nil || ( exp.cdr != Compound.nil ) );
			if ( ! ( the_srswitchsubject ) )
			{
				the_smframe = the_smframe.addBinding(new Binding(GeneratorSymbols.FieldSymbol, (Flowable) exp.car));
				return the_smframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateJoinedQuery(Environment env, Globals globals)
		{
			return EvaluateJoinedQueryBody(env, globals);
		}
		
		/// <summary>
		/// Calls the EPair function on (Field, DataEnvironmentsAndElements) and matches the head as
		/// EPair(Fld, [S1..., EPair(DataEnv, Bag(S2..., Fld, S3...)), S4...]). It returns DataEnv
		/// from the first solution, or BindingAtoms.EmptyString when nothing matches. Example: for
		/// (EPair e1 (Bag a)) and (EPair e2 (Bag b Fld)), the first bag lacks Fld, so e2 is
		/// returned with S2 = (b).
		/// </summary>
		public Flowable EvaluateJoinedQueryBody(Environment env, Globals globals)
		{
			Sexp result1 = env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.FieldSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataEnvironmentsAndElementsSymbol).crossCons(Compound.nil)), null, globals).getHead();
			Flowable the_sresult = null;
			Frame the_smframe = PairFrame.nil;
			if ( ( the_sresult = MatchJoinedFunctor(result1, the_smframe, env, globals) ) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame) the_sresult.getHead());
				return env.lookupVariable(GeneratorSymbols.DataEnvSymbol);
			}
			else
			{
				the_sresult = PairFrame.nil;
				return BindingAtoms.EmptyString;
			}
		}
		
		public Flowable MatchJoinedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol) ) != null )
			{
				return MatchJoinedOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first EPair argument is bound to Fld, the value later searched for inside each bag.
		/// Exactly one further argument, a segment, must follow.
		/// </summary>
		public Flowable MatchJoinedOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool the_srswitchsubject;
			
			the_srswitchsubject = ( exp == Compound.nil );
			if ( ! ( the_srswitchsubject ) )
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.FldSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			the_srswitchsubject = ( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) );
			if ( ! ( the_srswitchsubject ) )
			{
				return MatchJoinedSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchJoinedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is SegmentAtom )
			{
				return MatchJoinedSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchJoinedSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveJoinedSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same scan as InterleaveSegmentMatches over the entries. Label 5 resumes at
		/// later positions and S1 tracks the prefix.
		/// </summary>
		public Flowable InterleaveJoinedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame islframe = cframe;
			Flowable iresult = null;
			SegmentAtom this_segmentvar = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S1Symbol, (Flowable) this_segmentvar));
			while ( exp != Compound.nil )
			{
				if ( ( iresult = FlatMapJoinedMatches(exp, cframe, env, globals) ) != KStream.theEmptyStream )
				{
					return iresult.interleave(new GenericPromise((DelayedCallInterface) this, 5, new object[] { exp, iseg, islframe, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					this_segmentvar.setEnd(exp);
				}
			}
			return FlatMapJoinedMatches(exp, cframe, env, globals);
		}
		
		public Flowable FlatMapJoinedMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
			{
				// Each frame from the entry match continues through label 4, which binds S4 to the
				// entries after the current one.
				return MatchJoinedFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindJoinedRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindJoinedSegmentRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindJoinedSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S4Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchJoinedFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol) ) != null )
			{
				return MatchJoinedOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds DataEnv to the entry's first argument and requires exactly one more argument,
		/// which must be a Bag.
		/// </summary>
		public Flowable MatchJoinedOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool the_srswitchsubject;
			
			the_srswitchsubject = ( exp == Compound.nil );
			if ( ! ( the_srswitchsubject ) )
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.DataEnvSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			the_srswitchsubject = ( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) );
			if ( ! ( the_srswitchsubject ) )
			{
				return MatchJoinedPair(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchJoinedPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol) ) != null )
			{
				return MatchJoinedTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchJoinedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveJoinedTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches the bag items for one equal to Fld, binding S2 to the items before it. Label 3
		/// resumes after the current item, so a bag holding Fld twice yields two solutions.
		/// </summary>
		public Flowable InterleaveJoinedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame islframe = cframe;
			Flowable iresult = null;
			SegmentAtom this_segmentvar = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S2Symbol, (Flowable) this_segmentvar));
			while ( exp != Compound.nil )
			{
				if ( ( iresult = MatchBoundValueTail(exp, cframe, env, globals) ) != KStream.theEmptyStream )
				{
					return iresult.interleave(new GenericPromise((DelayedCallInterface) this, 3, new object[] { exp, iseg, islframe, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					this_segmentvar.setEnd(exp);
				}
			}
			// exp is nil after the loop, so MatchBoundValueTail returns the empty stream here.
			return MatchBoundValueTail(exp, cframe, env, globals);
		}
		
		public Flowable MatchBoundValueTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool the_srswitchsubject;
			
			// Fails on an empty tail or when the item is not equalp to the bound Fld. On success,
			// S3 gets the items after it.
			the_srswitchsubject = ( exp == Compound.nil || ! cframe.getBinding(GeneratorSymbols.FldSymbol).firstValue().equalp(exp.car) );
			if ( ! ( the_srswitchsubject ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainingMatches(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainingMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Argument match for closureid 1: exactly one argument, bound to CompNameSymbol.
		/// </summary>
		public Flowable MatchFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame the_smframe = PairFrame.nil;
			bool the_srswitchsubject;
			
			the_srswitchsubject = ( exp == Compound.nil || ( exp.cdr != Compound.nil ) );
			if ( ! ( the_srswitchsubject ) )
			{
				the_smframe = the_smframe.addBinding(new Binding(GeneratorSymbols.CompNameSymbol, (Flowable) exp.car));
				return the_smframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns FALSE when IsActiveX applied to IdRef(CompName) yields FALSE. Otherwise it
		/// resolves the type name and checks its type info.
		/// </summary>
		public Flowable EvaluateNegatedQuery(Environment env, Globals globals)
		{
			if ( env.lookupVariable(GeneratorSymbols.IsActiveXSymbol).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.CompNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE )
			{
				return Globals.FALSE;
			}
			else
			{
				return ForceDefinitionQuery(env, globals);
			}
		}
		
		/// <summary>
		/// Defines TypeName in env as the resolved name and forces all its solutions. The
		/// definition has to come first because EvaluateBoundResult reads TypeName back from env.
		/// </summary>
		public Flowable ForceDefinitionQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(GeneratorSymbols.TypeNameSymbol, EvaluateOperandQuery(env, globals))).forceAllSolutions();
			return EvaluateBoundResult(env, globals);
		}
		
		/// <summary>
		/// Calls GetTypeInfo on TypeName and expects a Bag of exactly three items, bound as
		/// TypeCompleteName, Info and Flag. Any other shape yields FALSE. With Info bound, the
		/// checked query then decides between TRUE and FALSE.
		/// </summary>
		public Flowable EvaluateBoundResult(Environment env, Globals globals)
		{
			Sexp result1 = env.lookupVariable(GeneratorSymbols.GetTypeInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeNameSymbol).crossCons(Compound.nil), null, globals).getHead();
			Flowable the_sresult = null;
			Frame the_smframe = PairFrame.nil;
			if ( ( the_sresult = MatchSecondOperand(result1, the_smframe, env, globals) ) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame) the_sresult.getHead());
				return ( ( EvaluateCheckedQuery(env, globals).getHead() != Globals.FALSE )?Globals.TRUE:Globals.FALSE );
			}
			else
			{
				the_sresult = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Calls the Get method of the Info object with the single argument DataSourceName. It
		/// returns TRUE when the answer matches FunType(TypeRef(DataSourceName), empty segment),
		/// and FALSE otherwise.
		/// </summary>
		public Flowable EvaluateCheckedQuery(Environment env, Globals globals)
		{
			// The one-element argument list is built on first use and cached in
			// BindingAtoms.CachedCompoundTwentyThree, so later calls reuse the same compound.
			Compound queryargs = BindingAtoms.CachedCompoundTwentyThree;
			if ( queryargs == null )
			{
				queryargs = new Compound((Sexp) BindingAtoms.DataSourceName, Compound.nil);
				BindingAtoms.CachedCompoundTwentyThree = queryargs;
			}
			Sexp result1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(GeneratorSymbols.GetSymbol, env.lookupVariable(GeneratorSymbols.InfoSymbol)).apply(queryargs, null, globals).getHead();
			Flowable the_sresult = null;
			Frame the_smframe = PairFrame.nil;
			if ( ( the_sresult = MatchCheckedFunctor(result1, the_smframe, env, globals) ) != KStream.theEmptyStream )
			{
				return Globals.TRUE;
			}
			else
			{
				the_sresult = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchCheckedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FunTypeSymbol) ) != null )
			{
				return MatchCheckedOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first FunType argument must match TypeRef(DataSourceName). Each matching frame
		/// continues through label 2 with the remaining arguments, and no arguments at all gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchCheckedOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
			{
				return MatchCheckedOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns cframe unchanged only when exactly one element remains and it is a SegmentAtom
		/// whose isEmpty is true.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool the_srswitchsubject;
			
			the_srswitchsubject = ( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) );
			if ( ! ( the_srswitchsubject ) )
			{
				the_srswitchsubject = ( exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty() );
				if ( ! ( the_srswitchsubject ) )
				{
					return KStream.theEmptyStream;
				}
				else
					return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCheckedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.TypeRefSymbol) ) != null )
			{
				return MatchLiteralArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only a single argument that is equalp to BindingAtoms.DataSourceName. It binds
		/// nothing.
		/// </summary>
		public Flowable MatchLiteralArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( ( exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp((Sexp) BindingAtoms.DataSourceName) ) ) )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol) ) != null )
			{
				return BindThreeOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three Bag arguments and binds them in order.
		/// </summary>
		public Flowable BindThreeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp.Length() == 3 )
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeCompleteNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.InfoSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.FlagSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls GetType on the SymbolTable object with IdRef(CompName). A TypeRef answer with one
		/// argument yields that argument. Any other answer yields Compound.nil, which
		/// ForceDefinitionQuery then stores as TypeName.
		/// </summary>
		public Flowable EvaluateOperandQuery(Environment env, Globals globals)
		{
			Sexp result1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.CompNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable the_sresult = null;
			Frame the_smframe = PairFrame.nil;
			if ( ( the_sresult = MatchOperandFunctor(result1, the_smframe, env, globals) ) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame) the_sresult.getHead());
				return env.lookupVariable(GeneratorSymbols.NameSymbol);
			}
			else
			{
				the_sresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.TypeRefSymbol) ) != null )
			{
				return BindOperandResult(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Name to the TypeRef's only argument. Zero or several arguments fail.
		/// </summary>
		public Flowable BindOperandResult(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( ( exp == Compound.nil || exp.cdr != Compound.nil ) ) )
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.NameSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument match for closureid 0: exactly one argument, bound to TypeSymbol, then filtered
		/// by ResolveMatchResult. A rejected value is reported as the empty stream, the same as a
		/// wrong argument count.
		/// </summary>
		public Flowable MatchNegatedOperands(Compound exp, Environment env, Globals globals)
		{
			Frame the_smframe = PairFrame.nil;
			bool the_srswitchsubject;
			
			the_srswitchsubject = ( exp == Compound.nil || ( exp.cdr != Compound.nil ) );
			if ( ! ( the_srswitchsubject ) )
			{
				return ResolveMatchResult(BindMatchedValue(exp.car, the_smframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps the frame only where the string predicate holds. An empty predicate stream or a
		/// single FALSE rejects it, and a single non-FALSE value returns the frame itself. A stream
		/// of several values is flatmapped through label 0, giving the frame once per non-FALSE
		/// value.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable the_sresult;
			
			if ( matchresult == KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			else
			{
				the_sresult = null;
				the_sresult = EvaluateRemainingMatches(env.adjoin((Frame) matchresult), globals);
				if ( the_sresult == KStream.theEmptyStream )
				{
					the_sresult = KStream.theEmptyStream;
				}
				else
				{
					if ( the_sresult.isSingletonStream() )
					{
						if ( the_sresult != Globals.FALSE )
						{
							the_sresult = matchresult;
						}
						else
						{
							the_sresult = KStream.theEmptyStream;
						}
					}
					else
					{
						the_sresult = the_sresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { matchresult }));
					}
				}
				return the_sresult;
			}
		}
		
		/// <summary>
		/// Applies the function bound to StringPredicate to the bound Type value. The caller reads
		/// FALSE as rejection.
		/// </summary>
		public Flowable EvaluateRemainingMatches(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.StringPredicateSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindMatchedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeSymbol, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Returns TRUE only when NullPredicate(GetActiveXToIntrinsicAllSources(Type)) and
		/// IsFromUserLibrary(Type) both give FALSE. When the first is non-FALSE, the second is not
		/// evaluated and FALSE is returned. Example: if the first gives FALSE and the second TRUE,
		/// the result is FALSE.
		/// </summary>
		public Flowable EvaluateCombinedChecks(Environment env, Globals globals)
		{
			return ( Globals.FALSE!=env.lookupVariable(GeneratorSymbols.NullPredicateSymbol).apply(env.lookupVariable(GeneratorSymbols.GetActiveXToIntrinsicAllSourcesSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead()?Globals.FALSE:Globals.TRUE ).getHead() != Globals.FALSE?( Globals.FALSE!=env.lookupVariable(GeneratorSymbols.IsFromUserLibrarySymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).getHead()?Globals.FALSE:Globals.TRUE ):Globals.FALSE;
		}
		
		/// <summary>
		/// Continuation entry point for the promises and internal functions built above. label
		/// selects the step, state holds the values captured at creation in the same order, and arg
		/// is the frame or value being passed along.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Resumes the De-entry scan one element after the position in state[0], starting
				// from the frame without S1.
				case 7:
				{
					return InterleaveSegmentMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				}

				// Binds S3 on the frame produced for the matched entry.
				case 6:
				{
					return MatchRemainingSegment(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}

				// Resumes the entry scan for the field search after the captured position.
				case 5:
				{
					return InterleaveJoinedSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				}

				// Binds S4 on each frame produced by the matched entry.
				case 4:
				{
					return BindJoinedRemainder(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}

				// Resumes the Fld search inside a bag after the captured item.
				case 3:
				{
					return InterleaveJoinedTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				}

				// Requires the remaining FunType arguments to be one empty segment.
				case 2:
				{
					return MatchEmptySegment(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}

				// Runs the combined checks in this closure's env extended with arg's head frame.
				// The extended environment is also stored in InternalFunction.addjoinresult.
				case 1:
				{
					return EvaluateCombinedChecks(InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()), (Globals) state[0]);
				}

				// Filter step for ResolveMatchResult. A FALSE value drops the frame, and any other
				// value passes on the captured frame.
				case 0:
				{
					if ( ! ( arg == Globals.FALSE ) )
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Selects which of the four bodies apply runs. getcopy carries it over to the copy.
		/// </summary>
		public int closureid = (int) 0;
		/// <summary>
		/// globals is not stored; only env goes to the base closure.
		/// </summary>
		public AdodcStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the argument pattern for closureid, then the body in env extended with the match's
		/// head frame. For a closureid outside 0 to 3, no case runs and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable the_sresult = null;
			Flowable result = null;
			switch (closureid)
			{
				case 3:
				{
					the_sresult = BindSingleArgument(args, env, globals);
					if ( the_sresult != KStream.theEmptyStream )
					{
						result = EvaluateFirstArgument(env.adjoin((Frame) the_sresult.getHead()), globals);
					}
					break;
				}

				case 2:
				{
					the_sresult = MatchSingleOperand(args, env, globals);
					if ( the_sresult != KStream.theEmptyStream )
					{
						result = EvaluateJoinedQuery(env.adjoin((Frame) the_sresult.getHead()), globals);
					}
					break;
				}

				case 1:
				{
					the_sresult = MatchFirstOperand(args, env, globals);
					if ( the_sresult != KStream.theEmptyStream )
					{
						result = EvaluateNegatedQuery(env.adjoin((Frame) the_sresult.getHead()), globals);
					}
					break;
				}

				case 0:
				{
					the_sresult = MatchNegatedOperands(args, env, globals);
					if ( the_sresult != KStream.theEmptyStream )
					{
						// For CallXOperatorSymbol, checks run for every surviving frame through
						// label 1 and return a stream. Otherwise only the head frame is used.
						if ( exp != GeneratorSymbols.CallXOperatorSymbol )
						{
							result = EvaluateCombinedChecks(env.adjoin((Frame) the_sresult.getHead()), globals);
						}
						else
						{
							result = the_sresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { globals }));
						}
					}
					break;
				}
			}
			// On an argument mismatch, a CallXOperatorSymbol caller gets the empty stream, a
			// symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if ( the_sresult == KStream.theEmptyStream )
			{
				if ( exp == GeneratorSymbols.CallXOperatorSymbol )
				{
					return KStream.theEmptyStream;
				}
				else
				{
					if ( exp is SymbolAtom )
					{
						return exp;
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
		/// Copies the closure with the same closureid over another environment. globals is passed
		/// as null because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AdodcStream(closureid, env, null);
		}
	}
}
