/*
 * Splits qualified names and looks up, checks and rewrites entries in lists kept in a hash under
 * InterfaceInfo, as four interpreter closures chosen by closureid. apply matches the argument list
 * into a Frame, adjoins it to the environment and runs the chosen body. Each body fetches a list
 * through GetHash, wraps it with EPair and pattern-matches it with a family of Match methods that
 * return lazy streams of Frames. Segment matchers try successive split points and defer the
 * remaining splits as GenericPromise objects, while per-item continuations run as
 * GenericInternalFunction callbacks. Both kinds of callback come back through call with a label
 * and a saved state array, so label numbers and state layouts must stay in step with the places
 * that create them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// One closure class serves four predicates, distinguished only by closureid. Its many Match
    /// methods are shared building blocks that thread a Frame of bindings through each step and
    /// return either a stream of frames or KStream.theEmptyStream on failure.
    /// </summary>
    [Serializable()]
    public class PredicateProcedures : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Resumes deferred matching work. Labels created by a GenericPromise (17, 15, 13, 12, 11,
        /// 9, 8, 5, 3, 0) carry five state slots: the position where a match succeeded, the segment
        /// start, the frame from before the segment variable was bound, env and globals. They
        /// restart the segment loop one element further on, so the segment grows by one. Labels
        /// created by a GenericInternalFunction (16, 14, 10, 7, 6, 4, 2, 1) receive each produced
        /// value in arg, usually a Frame, and continue matching with it. An unknown label yields
        /// null.
        /// </summary>
        public override Flowable call (int label, System.Object[] state, Sexp arg)
        {
            Flowable result = null;

            switch ((int)label)
            {
                // Restarting at exp.cdr with the saved start frame makes the resumed
                // MatchClassNameSegment build a fresh, one-element-longer ClassName segment on a
                // frame that does not yet hold ClassName.
                case 17:
                    result = MatchClassNameSegment
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                // Here state holds an already advanced position and no saved frame. arg is a frame
                // produced for the previous character, and MatchMemberNameSegment binds MemberName
                // on it again, starting from exp.
                case 16:
                    result = MatchMemberNameSegment
                        (
                            (Compound)state[0]/*exp*/, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)arg, 
                            (Environment)state[2]/*env*/, 
                            (Globals)state[3]/*globals*/
                        );
                    break;
                case 15:
                    result = MatchPropItemsPrefix
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                // Binds the items after a matched property marker as S2Marker on each frame
                // produced for that marker; labels 10, 7 and 2 do the same for the sub, access and
                // indexer item lists.
                case 14:
                    result = MatchPropItemsRest
                        (
                            (Compound)state[0]/*exp*/, 
                            (Frame)arg, 
                            (Environment)state[1]/*env*/, 
                            (Globals)state[2]/*globals*/
                        );
                    break;
                case 13:
                    result = MatchPropMarkerPrefix
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                case 12:
                    result = MatchPropMarkerParams
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                case 11:
                    result = MatchSubItemsPrefix
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                case 10:
                    result = MatchSubItemsRest
                        (
                            (Compound)state[0]/*exp*/, 
                            (Frame)arg, 
                            (Environment)state[1]/*env*/, 
                            (Globals)state[2]/*globals*/
                        );
                    break;
                case 9:
                    result = MatchSubDeclPrefix
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                case 8:
                    result = MatchAccessItemsPrefix
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                case 7:
                    result = MatchAccessItemsRest
                        (
                            (Compound)state[0]/*exp*/, 
                            (Frame)arg, 
                            (Environment)state[1]/*env*/, 
                            (Globals)state[2]/*globals*/
                        );
                    break;
                // arg is a frame that FilterAccessType has accepted; the marker's remaining fields
                // are matched on it.
                case 6:
                    result = MatchAccessPropFields
                        (
                            (Compound)state[0]/*exp*/, 
                            (Frame)arg, 
                            (Environment)state[1]/*env*/, 
                            (Globals)state[2]/*globals*/
                        );
                    break;
                case 5:
                    result = MatchAccessPropParams
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                // arg is one value from the AccessTypeMatches stream. The saved frame passes
                // through unless that value is Globals.FALSE, in which case the empty stream is
                // returned straight away.
                case 4:
                    if (arg != Globals.FALSE)
                    {
                    result = (Flowable)state[0]/*matchresult*/;
                    }
                    else
                    return KStream.theEmptyStream;
                    break;
                case 3:
                    result = MatchIndexerItemsPrefix
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                case 2:
                    result = MatchIndexerItemsRest
                        (
                            (Compound)state[0]/*exp*/, 
                            (Frame)arg, 
                            (Environment)state[1]/*env*/, 
                            (Globals)state[2]/*globals*/
                        );
                    break;
                // state[0] is the whole property marker item, not a cdr. It is stored as
                // CurrentInterfacePropInfo on each frame that the marker match produced.
                case 1:
                    result = BindCurrentPropInfo
                        (
                            (Sexp)state[0]/*exp*/, 
                            (Frame)arg, 
                            (Environment)state[1]/*env*/, 
                            (Globals)state[2]/*globals*/
                        );
                    break;
                case 0:
                    result = MatchIndexerPropParams
                        (
                            ((Compound)state[0]/*exp*/).cdr, 
                            (Compound)state[1]/*iseg*/, 
                            (Frame)state[2]/*cframe*/, 
                            (Environment)state[3]/*env*/, 
                            (Globals)state[4]/*globals*/
                        );
                    break;
                default:
                    break;
            }
            // Return the result as well
            return result;
        }
        
		/// <summary>
		/// Chooses the predicate apply runs: 3 the member-type lookup, 2 the function check, 1 the
		/// access check, 0 the indexer update. getcopy carries it over.
		/// </summary>
		public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only env goes to the base class and cid to
        /// closureid.
        /// </summary>
        public PredicateProcedures(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the selected predicate's argument pattern. On success only the
        /// first frame of the bindings stream is adjoined to env, and the body runs in that
        /// extended environment. When the arguments do not fit, the outcome depends on exp: the
        /// CallXOperator symbol gives the empty stream, any other SymbolAtom is returned as is, and
        /// anything else raises OutOfTheLanguageException. A closureid outside 0 to 3 leaves
        /// bindings null, so neither path runs and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid)
			{
				 case 3 :
					bindings = MatchMemberTypeArgs(args, env, globals);
					if(!(bindings == KStream.theEmptyStream))
					{
						result = MemberTypeBody(env.adjoin(((Frame)(bindings.getHead()))), globals);
					}
					break;
				case 2 :
					bindings = MatchFunctionArgs(args, env, globals);
					if(!(bindings == KStream.theEmptyStream))
					{
						result = FunctionBody(env.adjoin(((Frame)(bindings.getHead()))), globals);
					}
					break;
				case 1 :
					bindings = MatchAccessArgs(args, env, globals);
					if(!(bindings == KStream.theEmptyStream))
					{
						result = AccessBody(env.adjoin(((Frame)(bindings.getHead()))), globals);
					}
					break;
				case 0 :
					bindings = MatchIndexerArgs(args, env, globals);
					if(!(bindings == KStream.theEmptyStream))
					{
						result = IndexerBody(env.adjoin(((Frame)(bindings.getHead()))), globals);
					}
					break;
			}
		if(bindings == KStream.theEmptyStream)
		{
			// The operator symbol is compared by reference, not with equalp.
			if((object)exp == (object)MigrationSymbols.CallXOperator)
			{
				return KStream.theEmptyStream;
			}
			else if(exp is SymbolAtom)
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
        /// Rebinds the same predicate to another environment; globals is passed as null, which the
        /// constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy (Environment env)
        {
			return new PredicateProcedures(closureid, env, null);
        }


        /// <summary>
        /// Accepts exactly one argument: a nil list, or a list with a second element, gives the
        /// empty stream. The single argument is bound to InterfaceMemberName in a fresh frame, and
        /// the frame itself is returned as the result stream.
        /// </summary>
        public Flowable MatchMemberTypeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            
            if (!(((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))))
            {
                result = result.addBinding(new Binding(MigrationSymbols.InterfaceMemberName, ((Flowable)(exp.car))));
                return result;
            }
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MemberTypeBody(Environment env, Globals globals)
        {
            return MemberTypeLambda(env, globals);
        }
        
        /// <summary>
        /// Splits the qualified name bound to InterfaceMemberName at its last dot and asks for the
        /// member's type. A value that is not a StringAtom, or a string with no dot, yields
        /// Compound.nil without any lookup.
        /// </summary>
        public Flowable MemberTypeLambda(Environment env, Globals globals)
        {
            Sexp qualifiedName = ((Sexp)(env.lookupVariable(MigrationSymbols.InterfaceMemberName).getHead()));
            Flowable matchResult = null;
            Frame missBindings = PairFrame.nil;
            
            // Only the head frame is used. Because a member name cannot contain a dot, the split
            // at the last dot is the only one that can succeed.
            if (!((matchResult = MatchQualifiedNameString(qualifiedName, missBindings, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(matchResult.getHead())));
                // The ClassName and MemberName segments are each passed through StringKeyword, and
                // both results go to GetInterfaceMemberTypeInInterfaceInfo. The segments are
                // joined in with crossAppend, not consed as single values the way the other
                // arguments are.
                return env.lookupVariable(MigrationSymbols.GetInterfaceMemberTypeInInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassName).crossAppend(Compound.nil), ((Flowable)(null)), globals).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.MemberName).crossAppend(Compound.nil), ((Flowable)(null)), globals).crossCons(Compound.nil)), ((Flowable)(null)), globals);
            }
            else
            {
                matchResult = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Turns the string into a list of characters so the segment matchers can walk it; any
        /// other Sexp gives the empty stream.
        /// </summary>
        public Flowable MatchQualifiedNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp is StringAtom)
				return MatchQualifiedNameChars(((StringAtom)exp).toCharList(), 
								cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts with an empty class segment, because exp and iseg are the same position.
        /// </summary>
        public Flowable MatchQualifiedNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchClassNameSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ClassName to a SegmentAtom running from iseg up to, but not including, exp, and
        /// grows it one character at a time until the rest is a dot followed by a dot-free member
        /// name. Trace for the characters of "A.B.C": with ClassName "A" the member part "B.C"
        /// fails at the second dot. The segment then grows through "A." and "A.B", and at "A.B" the
        /// member "C" matches. On success the frames found so far are interleaved with a label 17
        /// promise that tries longer class segments later.
        /// </summary>
        public Flowable MatchClassNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // This frame lacks the ClassName binding; it is handed to the promise so the resumed
            // search binds a new segment rather than a second ClassName.
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            // The same SegmentAtom object stays in cframe while setEnd below moves its end, so the
            // binding tracks the current split.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassName, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchDotThenMember(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result; 
                    PredicateProcedures owner = this;
                    // The method returns before setEnd runs again, so this loop never changes the
                    // segment held by the returned frames.
                    return pending.interleave(new GenericPromise(owner, 17, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            // After the loop exp is nil. A class segment covering the whole string leaves no dot
            // to match, so this last try yields the empty stream.
            return MatchDotThenMember(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the next character to equal ClassSymbols.DotChar, skips it and matches the rest
        /// as the member name. A nil list or any other character gives the empty stream.
        /// </summary>
        public Flowable MatchDotThenMember(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((((exp == Compound.nil) 
                        || !(exp.car.equalp((Sexp)ClassSymbols.DotChar))))))
                exp = exp.cdr;
            else
            return KStream.theEmptyStream;
            return MatchMemberNameSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds MemberName to the segment starting at iseg and walks forward while characters are
        /// not dots. A dot stops the walk, and MatchEndOfChars then fails because characters
        /// remain, so a member name never contains a dot. Reaching the end of the list succeeds
        /// with the segment covering the rest, which may be empty, as for "A.".
        /// </summary>
        public Flowable MatchMemberNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchResult = null;
            // charFrame is the frame without MemberName. MatchNonDotChar hands it back on success,
            // so the per-character checks never see the segment binding.
            Frame charFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.MemberName, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if((matchResult = MatchNonDotChar(exp.car,  charFrame,  env,  globals)) == KStream.theEmptyStream)
                {
                    return MatchEndOfChars(exp, cframe, env, globals);
                }
                else
                {
                    exp = exp.cdr;

                    // A single frame lets the loop continue in place. A stream of several frames
                    // is continued frame by frame through label 16, which restarts this method at
                    // the advanced position.
                    if (matchResult.isSingletonStream())
                    {
                        charFrame = ((Frame)(matchResult.getHead()));

                    }
                    else
                    {
						return matchResult.flatmap(new GenericInternalFunction(this, 16, 
								new object[]{exp, iseg, env, globals}));
                    }

                }
                // Moves the end past the character just accepted, so the segment grows in step
                // with exp.
                segment.setEnd(exp);
            }
            
            return MatchEndOfChars(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inverts MatchDotChar: any character other than the dot returns the given frame as a
        /// one-frame stream, and a dot gives the empty stream.
        /// </summary>
        public Flowable MatchNonDotChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(!(MatchDotChar(exp, cframe, env, globals) == KStream.theEmptyStream)))
                return cframe;
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only at the end of the character list, returning the frame unchanged.
        /// </summary>
        public Flowable MatchEndOfChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Compares with equalp against ClassSymbols.DotChar, not by reference.
        /// </summary>
        public Flowable MatchDotChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)ClassSymbols.DotChar))
                return KStream.theEmptyStream;
            else
            return cframe;
        }
        
        /// <summary>
        /// Requires exactly two arguments, bound in order to ClassName and FunctionName; any other
        /// count gives the empty stream.
        /// </summary>
        public Flowable MatchFunctionArgs(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            
            if ((exp.Length() == 2))
            {
                result = result.addBinding(new Binding(MigrationSymbols.ClassName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                result = result.addBinding(new Binding(MigrationSymbols.FunctionName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return result;
            }
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Prepares names in the extended environment before the lookup. Each step is forced with
        /// forceAllSolutions so that later steps see its result. FullInterfaceType is defined from
        /// GetFullInterfaceType(ClassName) and, when IsNull on it does not return FALSE, replaced
        /// by TypeMarker(ClassName). ClassModule is then defined from GetLastLeftSide of the
        /// GetModule result for that type, obtained through MUtils.the_sexecuting on
        /// SymbolTableGlobal. When IsCompleteNameFromOtherProject(ClassModule) is not FALSE,
        /// StringAppend rewrites ClassName as ClassModule, DotSeparator and ClassName; otherwise
        /// ClassName stays as passed.
        /// </summary>
        public Flowable FunctionBody(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(MigrationSymbols.FullInterfaceType, env.lookupVariable(MigrationSymbols.GetFullInterfaceType).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), ((Flowable)(null)), globals)))).forceAllSolutions();
            ((env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.FullInterfaceType).crossCons(Compound.nil), ((Flowable)(null)), globals).getHead() == Globals.FALSE) ?
                    (Sexp)Globals.TRUE :
                    (Sexp)env.setVariable(MigrationSymbols.FullInterfaceType, env.lookupVariable(MigrationSymbols.TypeMarker).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), ((Flowable)(null)), globals))).forceAllSolutions();
            ((Sexp)(env.defineVariable(MigrationSymbols.ClassModule, env.lookupVariable(MigrationSymbols.GetLastLeftSide).apply(MUtils.the_sexecuting(MigrationSymbols.GetModule, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.FullInterfaceType).crossCons(Compound.nil), ((Flowable)(null)), globals).crossCons(Compound.nil), ((Flowable)(null)), globals)))).forceAllSolutions();
            ((env.lookupVariable(MigrationSymbols.IsCompleteNameFromOtherProject).apply(env.lookupVariable(MigrationSymbols.ClassModule).crossCons(Compound.nil), ((Flowable)(null)), globals).getHead() == Globals.FALSE) ?
                    (Sexp)Compound.nil :
                    (Sexp)env.setVariable(MigrationSymbols.ClassName, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ClassModule).crossCons(((Sexp)ClassSymbols.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil))), ((Flowable)(null)), globals))).forceAllSolutions();
            return FunctionLambda(env, globals);
        }
        
        /// <summary>
        /// Fetches the list stored for ClassName in InterfaceInfo through GetHash, pairs it with
        /// FunctionName through EPair, and tests it in three stages. A sub declaration whose name
        /// equals FunctionName gives TRUE. Failing that, a property marker whose name equals
        /// FunctionName gives TRUE. Failing both, the answer is whatever
        /// ContainsPropWithArgsInInterfaceInfo returns for ClassName, FunctionName and the same
        /// hashed list.
        /// </summary>
        public Flowable FunctionLambda(Environment env, Globals globals)
        {
            // Only the head of EPair's result is kept. The matchers below take it apart again: the
            // first argument becomes Function or Prop, and the second must be a SegmentAtom or
            // both matchers fail.
            Sexp entry = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.FunctionName).crossCons(env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), ((Flowable)(null)), globals).crossCons(Compound.nil)), ((Flowable)(null)), globals).getHead();
            Flowable subMatchResult = null;
            Frame subMissBindings = PairFrame.nil;
            Flowable propMatchResult = null;
            Frame propMissBindings = PairFrame.nil;
            
            if (!((subMatchResult = MatchSubEntry(entry, subMissBindings, env, globals)) == KStream.theEmptyStream))
                return Globals.TRUE;
            else
            {
                if (!((propMatchResult = MatchPropEntry(entry, propMissBindings, env, globals)) == KStream.theEmptyStream))
                    return Globals.TRUE;
                else
                {
                    propMatchResult = PairFrame.nil;
                    env = env.adjoin(((Frame)(propMatchResult.getHead())));
                    return env.lookupVariable(MigrationSymbols.ContainsPropWithArgsInInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.FunctionName).crossCons(env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), ((Flowable)(null)), globals).crossCons(Compound.nil))), ((Flowable)(null)), globals);
                }
            }
        }
        
        /// <summary>
        /// Accepts only an EPair form, for which wfeFunctorCheckExpression returns non-null, and
        /// matches its arguments.
        /// </summary>
        public Flowable MatchPropEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)MigrationSymbols.EPair)) == null))
                return MatchPropEntryArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the first argument to Prop, then requires exactly one more argument, which goes to
        /// MatchPropEntrySegment. No arguments, one argument, or more than two give the empty
        /// stream.
        /// </summary>
        public Flowable MatchPropEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Prop, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            if (!(((exp == Compound.nil) 
                        || !(exp.cdr == Compound.nil))))
                return MatchPropEntrySegment(exp.car, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a SegmentAtom is searched; its segmentValue list holds the items.
        /// </summary>
        public Flowable MatchPropEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp is SegmentAtom)
				return MatchPropEntryItems(((SegmentAtom)exp).segmentValue(), 
								cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchPropEntryItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPropItemsPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Searches the item list for a property marker. S1Marker is bound to the items skipped so
        /// far, MatchPropItem tries the item at exp, and on success the later positions are
        /// deferred through a label 15 promise. Example: for items (x m y) where only m matches,
        /// S1Marker is (x) and, through label 14, S2Marker is (y).
        /// </summary>
        public Flowable MatchPropItemsPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchPropItem(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result;
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 15, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            // With exp at nil, MatchPropItem returns the empty stream, so running off the end
            // yields no match.
            return MatchPropItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches one item as a property marker and, for each resulting frame, binds everything
        /// after the item as S2Marker through label 14.
        /// </summary>
        public Flowable MatchPropItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil)
			{
				Flowable itemMatches = MatchPropMarker(exp.car,  cframe,  env,  globals);
				PredicateProcedures owner = this;
				return itemMatches.flatmap(new GenericInternalFunction(owner, 14, 
						new object[]{exp.cdr, env, globals}));
			}
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchPropItemsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPropItemsRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// This step cannot fail: S2Marker gets the segment from exp to the end of the list, which
        /// may be empty.
        /// </summary>
        public Flowable BindPropItemsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.S2Marker, new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// The item must be a VbInterfacePropMarker form; its arguments are then matched after a
        /// leading segment of any length.
        /// </summary>
        public Flowable MatchPropMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)MigrationSymbols.VbInterfacePropMarker)) == null))
                return MatchPropMarkerArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchPropMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPropMarkerPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RenMarker to a leading run of marker arguments of growing length, tries the fixed
        /// fields after each length, and defers longer runs to label 13. Each split that puts the
        /// Prop name in the third field position produces a frame, so several frames can come out
        /// when that name occurs more than once.
        /// </summary>
        public Flowable MatchPropMarkerPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.RenMarker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchPropMarkerFields(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result; 
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 13, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            return MatchPropMarkerFields(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Reads the fields after the RenMarker run: AMarker, MMarker, then an element that must
        /// equal the Prop binding under equalp. What follows goes to the parameter matcher, and
        /// running out of elements at any step gives the empty stream. Example: (a m Name p1 t)
        /// with Prop bound to Name binds AMarker a and MMarker m, then continues at (p1 t).
        /// </summary>
        public Flowable MatchPropMarkerFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.AMarker, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.MMarker, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            if (!(((exp == Compound.nil) 
                        || !cframe.getBinding(MigrationSymbols.Prop).firstValue().equalp(exp.car))))
                exp = exp.cdr;
            else
            return KStream.theEmptyStream;
            return MatchPropMarkerParams(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds PMarker to a run of parameters that must be followed by exactly one final element,
        /// bound as TMarker. Shorter runs are tried first. Since MatchPropMarkerLast needs exactly
        /// one element left, only the run that stops just before the last element succeeds: (p1 p2
        /// t) gives PMarker (p1 p2) and TMarker t. Label 12 resumes the search.
        /// </summary>
        public Flowable MatchPropMarkerParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.PMarker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchPropMarkerLast(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result;
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 12, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            return MatchPropMarkerLast(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only on a one-element list, whose element becomes TMarker.
        /// </summary>
        public Flowable MatchPropMarkerLast(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((exp == Compound.nil) 
                        || !((exp.cdr == Compound.nil)))))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TMarker, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same shape as MatchPropEntry, but the first EPair argument is bound to Function and the
        /// items are searched for sub declaration markers.
        /// </summary>
        public Flowable MatchSubEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)MigrationSymbols.EPair)) == null))
                return MatchSubEntryArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSubEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Function, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            if (!(((exp == Compound.nil) 
                        || !((exp.cdr == Compound.nil)))))
                return MatchSubEntrySegment(exp.car, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSubEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp is SegmentAtom)
				return MatchSubEntryItems(((SegmentAtom)exp).segmentValue(), 
								cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSubEntryItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSubItemsPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds an InterfaceSubDeclMarker item, with S1Marker bound to the items before it and
        /// S2Marker to those after. Label 11 resumes the search at later items, and label 10 binds
        /// S2Marker.
        /// </summary>
        public Flowable MatchSubItemsPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchSubItem(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result;
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 11, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            return MatchSubItem(exp, cframe, env, globals);
        }
        
        public Flowable MatchSubItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil)
			{
				Flowable itemMatches = MatchSubDeclMarker(exp.car,  cframe,  env,  globals);
				PredicateProcedures owner = this;
				return itemMatches.flatmap(new GenericInternalFunction(owner, 10, 
						new object[]{exp.cdr, env, globals}));
			}
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSubItemsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSubItemsRest(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSubItemsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.S2Marker, new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        public Flowable MatchSubDeclMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)MigrationSymbols.InterfaceSubDeclMarker)) == null))
                return MatchSubDeclMarkerArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSubDeclMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSubDeclPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// RenMarker absorbs leading marker arguments until exactly five remain; with seven
        /// arguments, for example, the first two become RenMarker. Longer prefixes resumed through
        /// label 9 leave fewer than five and fail.
        /// </summary>
        public Flowable MatchSubDeclPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.RenMarker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchSubDeclFields(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result;
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 9, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            return MatchSubDeclFields(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Only a tail of exactly five elements matches. In order they are MMarker, TMarker, a name
        /// equal to Function, AMarker and PredicateP.
        /// </summary>
        public Flowable MatchSubDeclFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.Length() != 5))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.MMarker, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TMarker, ((Flowable)(exp.car))));
                exp = exp.cdr;
                
                // A name other than the Function binding rejects this split.
                if (!cframe.getBinding(MigrationSymbols.Function).firstValue().equalp(exp.car))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.AMarker, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.PredicateP, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments, bound in order to AccessType and PropName.
        /// </summary>
        public Flowable MatchAccessArgs(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            
            if ((exp.Length() == 2))
            {
                result = result.addBinding(new Binding(MigrationSymbols.AccessType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                result = result.addBinding(new Binding(MigrationSymbols.PropName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return result;
            }
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable AccessBody(Environment env, Globals globals)
        {
            return AccessLambda(env, globals);
        }
        
        /// <summary>
        /// Looks up the current module's list in InterfaceInfo and pairs it with PropName through
        /// EPair. Returns TRUE when some property marker named PropName passes FilterAccessType,
        /// FALSE otherwise. The hash key is CurrentModuleNameGlobal, unlike FunctionLambda, which
        /// keys by ClassName.
        /// </summary>
        public Flowable AccessLambda(Environment env, Globals globals)
        {
            Sexp entry = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.PropName).crossCons(env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), ((Flowable)(null)), globals).crossCons(Compound.nil)), ((Flowable)(null)), globals).getHead();
            Flowable matchResult = null;
            Frame missBindings = PairFrame.nil;
            
            if (!((matchResult = MatchAccessEntry(entry, missBindings, env, globals)) == KStream.theEmptyStream))
                return Globals.TRUE;
            else
            {
                matchResult = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        public Flowable MatchAccessEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)MigrationSymbols.EPair)) == null))
                return MatchAccessEntryArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// NMarker holds the property name that MatchAccessPropFields compares against. Exactly one
        /// more argument, the SegmentAtom of items, must follow.
        /// </summary>
        public Flowable MatchAccessEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.NMarker, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            if (!(((exp == Compound.nil) 
                        || !((exp.cdr == Compound.nil)))))
                return MatchAccessEntrySegment(exp.car, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAccessEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp is SegmentAtom)
				return MatchAccessEntryItems(((SegmentAtom)exp).segmentValue(), 
								cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAccessEntryItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAccessItemsPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same S1Marker and S2Marker search as MatchPropItemsPrefix, resumed by label 8 and closed
        /// by label 7.
        /// </summary>
        public Flowable MatchAccessItemsPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchAccessItem(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result;
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 8, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            return MatchAccessItem(exp, cframe, env, globals);
        }
        
        public Flowable MatchAccessItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil)
			{
				Flowable itemMatches = MatchAccessPropMarker(exp.car,  cframe,  env,  globals);
				PredicateProcedures owner = this;
				return itemMatches.flatmap(new GenericInternalFunction(owner, 7, 
						new object[]{exp.cdr, env, globals}));
			}
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAccessItemsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAccessItemsRest(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindAccessItemsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.S2Marker, new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// The marker's first argument is the access type itself, with no leading RenMarker run as
        /// in MatchPropMarker.
        /// </summary>
        public Flowable MatchAccessPropMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)MigrationSymbols.VbInterfacePropMarker)) == null))
                return MatchAccessPropMarkerArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the first argument as AMarker, keeps the frame only if FilterAccessType accepts
        /// it, then matches the remaining arguments on each surviving frame through label 6. An
        /// empty argument list gives the empty stream.
        /// </summary>
        public Flowable MatchAccessPropMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil)
			{
				Flowable accessMatches = FilterAccessType(BindAccessType(exp.car,  cframe,  env,  globals),  env,  globals);
				PredicateProcedures owner = this;
				return accessMatches.flatmap(new GenericInternalFunction(owner, 6, 
						new object[]{exp.cdr, env, globals}));
			}
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds MMarker, requires the next element to equal NMarker under equalp, then splits the
        /// rest into parameters and a final element.
        /// </summary>
        public Flowable MatchAccessPropFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.MMarker, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            if (!(((exp == Compound.nil) 
                        || !cframe.getBinding(MigrationSymbols.NMarker).firstValue().equalp(exp.car))))
                exp = exp.cdr;
            else
            return KStream.theEmptyStream;
            return MatchAccessPropParams(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits the tail into PMarker and a single TMarker, as MatchPropMarkerParams does; label
        /// 5 resumes.
        /// </summary>
        public Flowable MatchAccessPropParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.PMarker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchAccessPropLast(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result;
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 5, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            return MatchAccessPropLast(exp, cframe, env, globals);
        }
        
        public Flowable MatchAccessPropLast(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((exp == Compound.nil) 
                        || !((exp.cdr == Compound.nil)))))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TMarker, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Evaluates AccessTypeMatches in env extended with the candidate frame; BindAccessType
        /// returns that frame directly, so it can be adjoined as is. The answer becomes a
        /// keep-or-drop decision. A single value other than Globals.FALSE keeps the frame.
        /// Globals.FALSE or an empty answer drops it. A stream of several values is filtered value
        /// by value through label 4, each non-FALSE value yielding the frame once.
        /// </summary>
        public Flowable FilterAccessType(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result;
            
            // An empty candidate stream is passed on without evaluating AccessTypeMatches.
            if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
            result = null;
            result = AccessTypeMatches(env.adjoin(((Frame)(matchresult))), globals);
            
            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else if (result.isSingletonStream())
            {
                
                if (!(result == Globals.FALSE))
                {
                result = matchresult;
                }
                else
                result = KStream.theEmptyStream;
            }
            else
            {
				result = 
					result.flatmap(new GenericInternalFunction(this, 4, 
							new object[]{matchresult}));
            }
            return result;
        }
        
        /// <summary>
        /// Returns Globals.FALSE when IsEqual finds the candidate's AMarker equal to the requested
        /// AccessType, and Globals.TRUE otherwise, so FilterAccessType keeps markers whose access
        /// type differs. Example: with AMarker and AccessType bound to the same value, IsEqual is
        /// not FALSE, this returns FALSE, and the marker is dropped.
        /// </summary>
        public Flowable AccessTypeMatches(Environment env, Globals globals)
        {
            if (((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.AMarker).crossCons(env.lookupVariable(MigrationSymbols.AccessType).crossCons(Compound.nil)), ((Flowable)(null)), globals).getHead() != Globals.FALSE)))
                return Globals.FALSE;
            else
            return Globals.TRUE;
        }
        
        /// <summary>
        /// Binds the raw first marker argument as AMarker; the returned frame serves as a one-frame
        /// stream.
        /// </summary>
        public Flowable BindAccessType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.AMarker, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts exactly one argument, bound to PropName; nil or a longer list gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchIndexerArgs(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            
            if (!(((exp == Compound.nil) 
                        || !((exp.cdr == Compound.nil)))))
            {
                result = result.addBinding(new Binding(MigrationSymbols.PropName, ((Flowable)(exp.car))));
                return result;
            }
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable IndexerBody(Environment env, Globals globals)
        {
            return IndexerLambda(env, globals);
        }
        
        /// <summary>
        /// Finds, in the current module's InterfaceInfo list, the first property marker named
        /// PropName and rewrites it through UpdateIndexerInfo. When none matches, Compound.nil is
        /// returned and nothing is stored. The adjoined frame carries NMarker, S1Marker,
        /// CurrentInterfacePropInfo, AMarker, MMarker, PMarker, TMarker and S2Marker for the
        /// update.
        /// </summary>
        public Flowable IndexerLambda(Environment env, Globals globals)
        {
            Sexp entry = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.PropName).crossCons(env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), ((Flowable)(null)), globals).crossCons(Compound.nil)), ((Flowable)(null)), globals).getHead();
            Flowable matchResult = null;
            Frame missBindings = PairFrame.nil;
            
            if (!((matchResult = MatchIndexerEntry(entry, missBindings, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(matchResult.getHead())));
                return UpdateIndexerInfo(env, globals);
            }
            else
            {
                matchResult = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Builds a replacement marker and stores the edited list. NewInterfacePropInfo is defined
        /// as a VbInterfacePropMarker made from AllSetter() in place of the old AMarker, then
        /// MMarker, NMarker, the PMarker parameters joined in with crossAppend, and TMarker. This
        /// keeps the field order that MatchIndexerPropFields reads. The definition is forced before
        /// the next statement reads it.
        /// </summary>
        public Flowable UpdateIndexerInfo(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(MigrationSymbols.NewInterfacePropInfo, env.lookupVariable(MigrationSymbols.VbInterfacePropMarker).apply(env.lookupVariable(MigrationSymbols.AllSetter).apply((Compound)Compound.nil, ((Flowable)(null)), globals).crossCons(env.lookupVariable(MigrationSymbols.MMarker).crossCons(env.lookupVariable(MigrationSymbols.NMarker).crossCons(env.lookupVariable(MigrationSymbols.PMarker).crossAppend(env.lookupVariable(MigrationSymbols.TMarker).crossCons(Compound.nil))))), ((Flowable)(null)), globals)))).forceAllSolutions();
            // Copies the IsIndexer value of the matched marker onto the new one through
            // SetIsIndexer. The call is forced so the change is made before the list is stored.
            MUtils.the_sexecuting(MigrationSymbols.SetIsIndexer, env.lookupVariable(MigrationSymbols.NewInterfacePropInfo)).apply(MUtils.the_sexecuting(MigrationSymbols.IsIndexer, env.lookupVariable(MigrationSymbols.CurrentInterfacePropInfo)).crossCons(Compound.nil), ((Flowable)(null)), globals).forceAllSolutions();
            // Joins S1Marker, the new marker and S2Marker with Segment and stores the result under
            // the current module in InterfaceInfo. The old marker is thus replaced in place, and
            // the other items keep their order. PutHash's result is the predicate's result.
            return env.lookupVariable(MigrationSymbols.PutHash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S1Marker).crossAppend(env.lookupVariable(MigrationSymbols.NewInterfacePropInfo).crossCons(env.lookupVariable(MigrationSymbols.S2Marker).crossAppend(Compound.nil))), ((Flowable)(null)), globals).crossCons(Compound.nil))), ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Expects an EPair form whose first argument becomes NMarker and whose second must be the
        /// SegmentAtom of items, as in MatchAccessEntry.
        /// </summary>
        public Flowable MatchIndexerEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)MigrationSymbols.EPair)) == null))
                return MatchIndexerEntryArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchIndexerEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.NMarker, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            if (!(((exp == Compound.nil) 
                        || !((exp.cdr == Compound.nil)))))
                return MatchIndexerEntrySegment(exp.car, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchIndexerEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp is SegmentAtom)
				return MatchIndexerEntryItems(((SegmentAtom)exp).segmentValue(), 
								cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchIndexerEntryItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchIndexerItemsPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Searches the items with S1Marker, resumed by label 3. Each matching item gets
        /// CurrentInterfacePropInfo through label 1 and its rest bound as S2Marker through label 2.
        /// </summary>
        public Flowable MatchIndexerItemsPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchIndexerItem(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result;
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 3, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            return MatchIndexerItem(exp, cframe, env, globals);
        }
        
        public Flowable MatchIndexerItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil)
			{
				Flowable itemMatches = MatchAndBindIndexerProp(exp.car,  cframe,  env,  globals);
				PredicateProcedures owner = this;
				return itemMatches.flatmap(new GenericInternalFunction(owner, 2, 
						new object[]{exp.cdr, env, globals}));
			}
            else
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchIndexerItemsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindIndexerItemsRest(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindIndexerItemsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.S2Marker, new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// exp is passed on unchanged, so label 1 stores the item exactly as it stands in the list
        /// as CurrentInterfacePropInfo; MatchIndexerPropMarker reassigns only its own parameter.
        /// </summary>
        public Flowable MatchAndBindIndexerProp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable markerMatches = null;
            markerMatches = MatchIndexerPropMarker(exp, cframe, env, globals);
            Flowable pending = markerMatches;
            PredicateProcedures owner = this;
            return pending.flatmap(new GenericInternalFunction(owner, 1, 
					new object[]{exp, env, globals}));
        }
        
        public Flowable BindCurrentPropInfo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.CurrentInterfacePropInfo, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable MatchIndexerPropMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)MigrationSymbols.VbInterfacePropMarker)) == null))
                return MatchIndexerPropFields(((Compound)(exp)).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reads the fields in order: AMarker, MMarker, then an element equal to NMarker, then the
        /// parameters and a final TMarker. A missing element at any step gives the empty stream.
        /// </summary>
        public Flowable MatchIndexerPropFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.AMarker, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            if (!((exp != Compound.nil)))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.MMarker, ((Flowable)(exp.car))));
            exp = exp.cdr;
            
            // The equalp check against NMarker ties the marker to the property name taken from the
            // EPair entry.
            if (!(((exp == Compound.nil) 
                        || !cframe.getBinding(MigrationSymbols.NMarker).firstValue().equalp(exp.car))))
                exp = exp.cdr;
            else
            return KStream.theEmptyStream;
            return MatchIndexerPropParams(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same PMarker and TMarker split as the property and access matchers, resumed by label 0.
        /// </summary>
        public Flowable MatchIndexerPropParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.PMarker, segment));
            
            while (!(!(exp != Compound.nil)))
            {
                if (!((result = MatchIndexerPropLast(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable pending = result; 
                    PredicateProcedures owner = this;
                    return pending.interleave(new GenericPromise(owner, 0, new object[]{exp, iseg, startFrame, env, globals}));
                }
                
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            
            return MatchIndexerPropLast(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only on a one-element list, binding that element as TMarker.
        /// </summary>
        public Flowable MatchIndexerPropLast(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((exp == Compound.nil) 
                        || !((exp.cdr == Compound.nil)))))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TMarker, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }
    }
}
