/*
 * Runs pattern-matching rewrite rules as a closure whose closureid picks one of four rules. Each
 * rule matches an argument list into frames of bindings, then evaluates a body in the captured
 * environment extended by one frame. Matching and evaluation steps are chained through stream
 * flatmap calls. Each call packs a label and a small state array into a GenericInternalFunction
 * that comes back through call, so call's label switch is the continuation table for apply and the
 * helpers. Rules 3 and 2 walk a parameter list and recurse on its rest through the function bound
 * to ChangeDefaultValuesOptionalParams: rule 3 may replace the default value of a leading AmpArg
 * form, and rule 2 keeps any leading element. Rule 1 turns an empty list into an empty segment,
 * and rule 0 picks the fifth of five arguments.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// The environment captured by the base constructor is the one every rule adjoins its match
    /// frame to.
    /// </summary>
    [Serializable]
	public class SpecialFormClosure : ClosureAtom {
		

        /// <summary>
        /// Continuation entry for GenericInternalFunction: label selects the step, and state holds
        /// the values packed by the caller in the same order. For example, label 4 expects
        /// {remaining args, env, globals} and gets the frame from the previous match step as arg.
        /// Labels 6 and 0 receive a stream element whose head is a frame and run the rule body for
        /// it; a label outside 0 to 6 returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable temp = null;
            switch (label) {
			case 6:
			// The adjoined environment is stored in the static InternalFunction.addjoinresult
			// before the body runs, so every later call with label 6 or 0 overwrites it.
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			temp = EvaluateDefinitions(InternalFunction.addjoinresult, (Globals) state[0] );
			break;
case 5:
			temp = BindSegmentOfArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] );
			break;
case 4:
			temp = BindThreeArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] );
			break;
case 3:
			temp = ReduceCondTrue(arg, (Environment) state[0], (Globals) state[1] );
			break;
case 2:
			temp = ReduceCondFalse(arg, (Environment) state[0], (Globals) state[1] );
			break;
case 1:
			temp = SelectFalseOrArg(arg, (Environment) state[0], (Globals) state[1] );
			break;
case 0:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			temp = BuildAppendResult(InternalFunction.addjoinresult, (Globals) state[0] );
			break;

            }
            return temp;
        }
        

		/// <summary>
		/// Selects the rule apply runs, 0 to 3; any other value leaves bindings null, which the
		/// check after the switch counts as a match, returning null.
		/// </summary>
		public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only the id and the environment handed to the base
        /// are kept.
        /// </summary>
        public SpecialFormClosure ( int cid,
                        Environment env,
                        Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        

        /// <summary>
        /// On a match, an exp other than Callxoperator evaluates the body for the first frame only,
        /// while Callxoperator flatmaps the body over every frame. Without a match, Callxoperator
        /// yields the empty stream, any other symbol is returned unchanged, and a non-symbol exp
        /// throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable temp = null;
			Flowable bindings = null;
			bool test;
			object[] state;
switch(closureid) {
			case 3:
			// Rule 3 matches args shaped as ((AmpArg (AmpOptional) type name default) . rest).
			bindings = ExpandFirstGoal(args, env, globals);
			test = bindings == KStream.theEmptyStream;
			if(!test){
			test = exp == MigrationSymbols.Callxoperator;
			if(!test){
			temp = EvaluateDefinitions(env.adjoin((Frame) bindings.getHead()), globals);
			}
			else{
			Flowable stream = bindings;
			SpecialFormClosure closure = this;
			int labelid = 6;
			state=new object[1];
state[0]=globals;
			// The globals packed here come back as state[0] in call label 6; label 0 for rule 2
			// works the same way.
			temp = stream.flatmap((InternalFunction) new GenericInternalFunction(closure, labelid, state));
			}
			}
			break;
case 2:
			bindings = BindFirstArgument(args, env, globals);
			test = bindings == KStream.theEmptyStream;
			if(!test){
			test = exp == MigrationSymbols.Callxoperator;
			if(!test){
			temp = BuildAppendResult(env.adjoin((Frame) bindings.getHead()), globals);
			}
			else{
			Flowable stream = bindings;
			SpecialFormClosure closure = this;
			int labelid = 0;
			state=new object[1];
state[0]=globals;
			temp = stream.flatmap((InternalFunction) new GenericInternalFunction(closure, labelid, state));
			}
			}
			break;
case 1:
			// Rule 1 has no match step: an empty args list succeeds with the empty frame, and
			// anything else counts as no match.
			test = args != Compound.nil;
			if(!test){
			bindings = PairFrame.nil;
			temp = EmptyResultStream(env.adjoin((Frame) bindings.getHead()), globals);
			}
			else{
			bindings = KStream.theEmptyStream;
			}
			break;
case 0:
			// Rule 0 evaluates for the first frame whatever exp is, since it has no Callxoperator
			// branch.
			bindings = BindFiveArguments(args, env, globals);
			test = bindings == KStream.theEmptyStream;
			if(!test){
			temp = LookupFifthBinding(env.adjoin((Frame) bindings.getHead()), globals);
			}
			break;

}
			// Common fallback for all rules: it acts only when matching produced the empty stream,
			// and a match leaves temp from the switch as the result.
			test = bindings != KStream.theEmptyStream;
			if(!test){
			test = exp != MigrationSymbols.Callxoperator;
			if(!test){
			temp = KStream.theEmptyStream;
			}
			else{
			test = !(exp is SymbolAtom);
			if(!test){
			temp = exp;
			}
			else{
			throw new OutOfTheLanguageException( exp );
			}
			}
			}
			return temp;
        }
        

        /// <summary>
        /// Keeps the rule id but closes over a different environment; globals is passed as null
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure(closureid,env,null);
        }

		

        /// <summary>
        /// Matches the first element through CheckFunctorHead, then continues each resulting frame
        /// at label 5 with the list's tail, so the remainder is bound to Rest. An empty list does
        /// not match.
        /// </summary>
        public Flowable ExpandFirstGoal(Compound exp,Environment env,Globals globals) {
			Frame frame = PairFrame.nil;
if(exp != Compound.nil){
				Flowable test1test2Obtained = CheckFunctorHead(exp.car,frame , env , globals  );
				
SpecialFormClosure checkconditions_options_22closure = this;
int checkconditions_options_22labelid= 5;
object[] checkconditions_options_22state=new object[3];
checkconditions_options_22state[0]= exp.cdr;
checkconditions_options_22state[1]= env;
checkconditions_options_22state[2]= globals;
return test1test2Obtained.flatmap(new GenericInternalFunction(checkconditions_options_22closure,checkconditions_options_22labelid, checkconditions_options_22state));
			}
			else{
			return KStream.theEmptyStream;
}
}

		

        public Flowable BindSegmentOfArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
			return AddSegmentBinding(exp,exp,cframe , env , globals  );
}

		

        /// <summary>
        /// iseg is not read; all of exp becomes a segment bound to Rest, so a tail (a b) binds Rest
        /// to the segment a b. The frame itself is returned directly as the Flowable result.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom( exp , Compound.nil)));
}

		

        /// <summary>
        /// wfeFunctorCheckExpression gives null unless exp is a form headed by AmpArg; on success
        /// the form's arguments go to ExpandRestGoals.
        /// </summary>
        public Flowable CheckFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpArg)) != null ) {
				return ExpandRestGoals(((Compound) exp).cdr,cframe , env , globals  );
			} else {
				return KStream.theEmptyStream;
			} }

		

        /// <summary>
        /// The first argument must be an AmpOptional form; its frames continue at label 4 with the
        /// remaining arguments, which must then be exactly three.
        /// </summary>
        public Flowable ExpandRestGoals(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp != Compound.nil){
				Flowable test1test2Obtained = CheckFunctorTail(exp.car,cframe , env , globals  );
				
SpecialFormClosure checkconditions_option_22closure = this;
int checkconditions_option_22labelid= 4;
object[] checkconditions_option_22state=new object[3];
checkconditions_option_22state[0]= exp.cdr;
checkconditions_option_22state[1]= env;
checkconditions_option_22state[2]= globals;
return test1test2Obtained.flatmap(new GenericInternalFunction(checkconditions_option_22closure,checkconditions_option_22labelid, checkconditions_option_22state));
			}
			else{
			return KStream.theEmptyStream;
}
}

		

        /// <summary>
        /// Binds Type, Name and DefaultValue in that order from a list of exactly three, e.g. (T N
        /// D); two or four elements give the empty stream.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			if ( exp.Length() == 3 ) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car));
exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp.car));
exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.DefaultValue, exp.car));
exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			} }

		

        /// <summary>
        /// Same functor check as CheckFunctorHead, but for AmpOptional; the form's arguments go to
        /// ReturnFrameIfEmpty.
        /// </summary>
        public Flowable CheckFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpOptional)) != null ) {
				return ReturnFrameIfEmpty(((Compound) exp).cdr,cframe , env , globals  );
			} else {
				return KStream.theEmptyStream;
			} }

		

        /// <summary>
        /// Only an AmpOptional with no arguments matches: (AmpOptional) keeps the frame, and
        /// (AmpOptional x) gives the empty stream.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp,Frame cframe,Environment env,Globals globals) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			} }

		

        /// <summary>
        /// Body of rule 3. IsNative is FALSE when DefaultValue is not of type Vb6Ref, and otherwise
        /// is the result of IsVbNative on it. NewValue is GetLiteralValue of DefaultValue. Both are
        /// defined in env before the condition below reads them.
        /// </summary>
        public Flowable EvaluateDefinitions(Environment env,Globals globals) {
			((Sexp) env.defineVariable(MigrationSymbols.IsNative, TestSolutionExists(env , globals  ).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.IsVbNative).apply(
        env.lookupVariable(MigrationSymbols.DefaultValue).crossCons(Compound.nil),
        null,
        globals))).forceAllSolutions();
((Sexp) env.defineVariable(MigrationSymbols.NewValue, env.lookupVariable(MigrationSymbols.GetLiteralValue).apply(
        env.lookupVariable(MigrationSymbols.DefaultValue).crossCons(Compound.nil),
        null,
        globals))).forceAllSolutions();
			// The condition is an or-chain run through labels 3, 2 and 1: DefaultValue equal to
			// NewValue, else IsNull of NewValue, else IsNative. The first non-FALSE value wins,
			// and FALSE results only when all three are FALSE.
			Flowable test00 = env.lookupVariable(MigrationSymbols.IsEqual).apply(
        env.lookupVariable(MigrationSymbols.DefaultValue).crossCons(
        env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)),
        null,
        globals);
			
SpecialFormClosure test00_11closure = this;
int test00_11labelid= 3;
object[] test00_11state=new object[2];
test00_11state[0]= env;
test00_11state[1]= globals;
// Only the head of the condition stream is tested. FALSE rebuilds the AmpArg form with NewValue,
// and any other value keeps DefaultValue. In both cases the rest of the parameters goes through
// ChangeDefaultValuesOptionalParams, whose result is appended after the rebuilt form inside one
// Segment.
return test00.flatmap(new GenericInternalFunction(test00_11closure,test00_11labelid, test00_11state)).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.Segment).apply(
        env.lookupVariable(MigrationSymbols.AmpArg).apply(
        env.lookupVariable(MigrationSymbols.AmpOptional).apply(Compound.nil,
        null,
        globals).crossCons(
        env.lookupVariable(MigrationSymbols.Type).crossCons(
        env.lookupVariable(MigrationSymbols.Name).crossCons(
        env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil)))),
        null,
        globals).crossCons(
        env.lookupVariable(MigrationSymbols.ChangeDefaultValuesOptionalParams).apply(
        env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil),
        null,
        globals).crossAppend(Compound.nil)),
        null,
        globals) : env.lookupVariable(MigrationSymbols.Segment).apply(
        env.lookupVariable(MigrationSymbols.AmpArg).apply(
        env.lookupVariable(MigrationSymbols.AmpOptional).apply(Compound.nil,
        null,
        globals).crossCons(
        env.lookupVariable(MigrationSymbols.Type).crossCons(
        env.lookupVariable(MigrationSymbols.Name).crossCons(
        env.lookupVariable(MigrationSymbols.DefaultValue).crossCons(Compound.nil)))),
        null,
        globals).crossCons(
        env.lookupVariable(MigrationSymbols.ChangeDefaultValuesOptionalParams).apply(
        env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil),
        null,
        globals).crossAppend(Compound.nil)),
        null,
        globals);
}

		

        /// <summary>
        /// Each link of the chain rejects a symbolic value with UnknownErrorException, since the
        /// choice needs a constant.
        /// </summary>
        public Flowable ReduceCondTrue(Sexp arg,Environment env,Globals globals) {
			        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
if(arg == Globals.FALSE){
				return env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(Compound.nil) ,
        null, 
        globals).flatmap(new GenericInternalFunction(this,2, new object[]{ env,  globals}));
}
			else{
			return arg;
}
			 }

		

        /// <summary>
        /// Second link: a FALSE from IsNull moves on to the IsNative value, which is read from the
        /// environment as a stream rather than applied.
        /// </summary>
        public Flowable ReduceCondFalse(Sexp arg,Environment env,Globals globals) {
			        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
if(arg == Globals.FALSE){
				return env.lookupVariable(MigrationSymbols.IsNative) .flatmap(new GenericInternalFunction(this,1, new object[]{ env,  globals}));
}
			else{
			return arg;
}
			 }

		

        /// <summary>
        /// Last link: returns the IsNative value as it stands, FALSE included.
        /// </summary>
        public Flowable SelectFalseOrArg(Sexp arg,Environment env,Globals globals) {
			        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
if(arg == Globals.FALSE){
				return Globals.FALSE;
}
			else{
			return arg;
}
			 }

		

        /// <summary>
        /// Turns the Vb6Ref type check on the head of DefaultValue into Globals.TRUE or
        /// Globals.FALSE, which EvaluateDefinitions uses to skip IsVbNative for values of another
        /// type.
        /// </summary>
        public Flowable TestSolutionExists(Environment env,Globals globals) {
			Sexp exp = env.lookupVariable(MigrationSymbols.DefaultValue).getHead();
Flowable temp = null;
Frame cframe = PairFrame.nil;
if(( temp = RequireTypeMatch(exp,PairFrame.nil,  env , globals  )) != KStream.theEmptyStream){
					return Globals.TRUE;
				} else {
temp = PairFrame.nil;
					return Globals.FALSE; }
		 }

		

        /// <summary>
        /// Yields the given frame when AMHelper.isType finds expr to be of type Vb6Ref in this
        /// environment, otherwise the empty stream.
        /// </summary>
        public Flowable RequireTypeMatch(Sexp expr,Frame cframe,Environment env,Globals globals) {
			if (!AMHelper.isType(MigrationSymbols.Vb6Ref, expr,  env ,  globals )) {
				        return KStream.theEmptyStream;
    }
return cframe; }

		

        /// <summary>
        /// Rule 2 match: binds the first element to Param and the rest to Rest as a segment, so (a
        /// b c) gives Param a and Rest b c. An empty list does not match.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals) {
			Frame frame = PairFrame.nil;
if(exp != Compound.nil){
				frame = frame.addBinding(new Binding(MigrationSymbols.Param, exp.car));
exp = exp.cdr;
			}
			else{
			return KStream.theEmptyStream;
}
			return AddRemainderSegment(exp,exp,frame , env , globals  );
}

		

        public Flowable AddRemainderSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom( exp , Compound.nil)));
}

		

        /// <summary>
        /// Body of rule 2: a Segment of the unchanged Param followed by the result of
        /// ChangeDefaultValuesOptionalParams on the spread Rest.
        /// </summary>
        public Flowable BuildAppendResult(Environment env,Globals globals) {
			return env.lookupVariable(MigrationSymbols.Segment).apply(
        env.lookupVariable(MigrationSymbols.Param).crossCons(
        env.lookupVariable(MigrationSymbols.ChangeDefaultValuesOptionalParams).apply(
        env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil),
        null,
        globals).crossAppend(Compound.nil)),
        null,
        globals);
}

		

        /// <summary>
        /// Body of rule 1: Segment applied to no arguments, the result for an empty parameter list.
        /// </summary>
        public Flowable EmptyResultStream(Environment env,Globals globals) {
			return env.lookupVariable(MigrationSymbols.Segment).apply(
        Compound.nil,
        null,
        globals);
}

		

        /// <summary>
        /// Rule 0 match: exactly five elements are bound in order to ProjectName, ClassName,
        /// MethodName, Implements and ArgsRest; any other length gives the empty stream.
        /// </summary>
        public Flowable BindFiveArguments(Compound exp,Environment env,Globals globals) {
			Frame frame = PairFrame.nil;
if( exp.Length() == 5 ){
				frame = frame.addBinding(new Binding(MigrationSymbols.ProjectName, exp.car));
exp = exp.cdr;
				frame = frame.addBinding(new Binding(MigrationSymbols.ClassName, exp.car));
exp = exp.cdr;
				frame = frame.addBinding(new Binding(MigrationSymbols.MethodName, exp.car));
exp = exp.cdr;
				frame = frame.addBinding(new Binding(MigrationSymbols.Implements, exp.car));
exp = exp.cdr;
				frame = frame.addBinding(new Binding(MigrationSymbols.ArgsRest, exp.car));
exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			} }

		

        /// <summary>
        /// Body of rule 0: the value bound to ArgsRest, which is the fifth argument.
        /// </summary>
        public Flowable LookupFifthBinding(Environment env,Globals globals) {
			return env.lookupVariable(MigrationSymbols.ArgsRest); }

    }
}
