using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace TyperCorrector.SymbolTables
{
    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class AppendClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.RestRef; case 1: return SymbolNames.BangRef; case 2: return SymbolNames.ArrowRef; case 3: return SymbolNames.PlusRef; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public AppendClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.RestKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.RestRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.BangKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.BangRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.ArrowKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.ArrowRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.PlusKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.PlusRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new AppendClauses(closureid, env, null);
        }
    }

    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class ReverseClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.ArrayRef; case 1: return SymbolNames.TypeRef; case 2: return SymbolNames.InstanceRef; case 3: return SymbolNames.ClassRef; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public ReverseClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.ArrayKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.ArrayRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.TypeKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.TypeRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.InstanceKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.InstanceRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.ClassKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.ClassRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ReverseClauses(closureid, env, null);
        }
    }

    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class MemberClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.NumberRef; case 1: return SymbolNames.DoubleRef; case 2: return SymbolNames.DecimalRef; case 3: return SymbolNames.SingleRef; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public MemberClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.NumberKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.NumberRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.DoubleKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.DoubleRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.DecimalKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.DecimalRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.SingleKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.SingleRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new MemberClauses(closureid, env, null);
        }
    }

    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class LengthClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.LongRef; case 1: return SymbolNames.LongPredicateRef; case 2: return SymbolNames.ULongRef; case 3: return SymbolNames.EnumRef; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public LengthClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.LongKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.LongRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.LongPredicateKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.LongPredicateRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.ULongKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.ULongRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.EnumKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.EnumRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new LengthClauses(closureid, env, null);
        }
    }

    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class SelectClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.IntegerRef; case 1: return SymbolNames.IntegerPredicateRef; case 2: return SymbolNames.UIntegerRef; case 3: return SymbolNames.UInt32Ref; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public SelectClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.IntegerKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.IntegerRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.IntegerPredicateKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.IntegerPredicateRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.UIntegerKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.UIntegerRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.UInt32Keyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.UInt32Ref, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SelectClauses(closureid, env, null);
        }
    }

    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class PermuteClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.ZeroRef; case 1: return SymbolNames.ByteRef; case 2: return SymbolNames.CharRef; case 3: return SymbolNames.StringRef; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public PermuteClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.ZeroKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.ZeroRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.ByteKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.ByteRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.CharKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.CharRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.StringKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.StringRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PermuteClauses(closureid, env, null);
        }
    }

    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class DeleteClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.BooleanRef; case 1: return SymbolNames.BooleanPredicateRef; case 2: return SymbolNames.DateRef; case 3: return SymbolNames.DatePredicateRef; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public DeleteClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.BooleanKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.BooleanRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.BooleanPredicateKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.BooleanPredicateRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.DateKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.DateRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.DatePredicateKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.DatePredicateRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new DeleteClauses(closureid, env, null);
        }
    }

    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class UnionClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.CurrencyRef; case 1: return SymbolNames.CurrencyPredicateRef; case 2: return SymbolNames.VariantRef; case 3: return SymbolNames.EmptyRef; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public UnionClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.CurrencyKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.CurrencyRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.CurrencyPredicateKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.CurrencyPredicateRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.VariantKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.VariantRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.EmptyKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.EmptyRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new UnionClauses(closureid, env, null);
        }
    }

    /// <summary>
    /// Four get-type-symbol clauses, written as NthClauses 0 to 2 are: each takes exactly one
    /// argument, the type keyword form with no operands, and applies the matching &amp; type.
    /// RuleBase registers them in order; together with NthClauses they run through the keywords in
    /// the reverse of their order in SymbolNames.
    /// </summary>
    [Serializable]
    public class SortClauses : ClosureAtom{
        
        public Flowable MatchKeywordForm(Compound exp, SymbolAtom keyword, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchKeywordFunctor(exp.car, keyword, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchKeywordFunctor(Sexp exp, SymbolAtom keyword, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, keyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        public Flowable EvalEmptyCall(SymbolAtom type, Environment env, Globals globals) {
            return env.lookupVariable(type).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// The type each clause applies, by closureid.
        /// </summary>
        public SymbolAtom ClauseType(int cid) {
            switch (cid) { case 0: return SymbolNames.VoidRef; case 1: return SymbolNames.NullRef; case 2: return SymbolNames.RemRef; case 3: return SymbolNames.BottomRef; }
            return null;
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Continuation under CallXOperator: label is the clause; it adjoins each solution frame and runs
// that clause's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(ClauseType(label), InternalFunction.addjoinresult, (Globals)state[0]);
return res;}

		
		public int closureid = 0;
        /// <summary>
        /// cid selects the clause run by apply. globals is not stored.
        /// </summary>
        public SortClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// closureid picks the clause. If nothing matches, the result is an empty stream under
        /// CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) {
 case 0:
goalresult = MatchKeywordForm(args, SymbolNames.VoidKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.VoidRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

 case 1:
goalresult = MatchKeywordForm(args, SymbolNames.NullKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.NullRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 2:
goalresult = MatchKeywordForm(args, SymbolNames.RemKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.RemRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 3:
goalresult = MatchKeywordForm(args, SymbolNames.BottomKeyword, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(SymbolNames.BottomRef, env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// The copy keeps the same clause but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SortClauses(closureid, env, null);
        }
    }

}
