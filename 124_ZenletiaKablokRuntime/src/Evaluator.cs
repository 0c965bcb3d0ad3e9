/*
 * Evaluates Kablok source text and builds procedures out of several rule clauses. Globals holds
 * the user environment; reinitializeKablok fills it with the builtins and publishes it in static
 * fields. Interpreter.evaluateText reads every expression and passes each to eval. eval handles
 * the special forms by the head symbol of a compound; any other compound has its operator and
 * operands evaluated and is applied with a null exp. LambdaClosure binds arguments with
 * MUtils.mmpat and runs its body through evalSequence. MethodAtom and PropertyAlternatives merge
 * several clauses or properties under one name, newest first, and ApplyProtocol decides what a
 * call that no clause matches returns.
 */
using System;
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Kablok.Runtime.evaluator
{
    /// <summary>The interpreter state: the user environment with the core primitives.</summary>
    [Serializable]
    public class Globals
    {
        /// <summary>
        /// The interpreter tests conditions by comparing against FALSE, so a condition is false
        /// only when it yields this atom; every other value, including the empty list, counts as
        /// true.
        /// </summary>
        public static BooleanAtom TRUE = new BooleanAtom(true);
        public static BooleanAtom FALSE = new BooleanAtom(false);

        /// <summary>The globals and user environment most recently (re)initialized.</summary>
        public static Globals actualglobals;
        /// <summary>
        /// Static and shared by every Globals instance, so the most recent reinitializeKablok call
        /// overwrites both.
        /// </summary>
        public static Environment actualenv;

        /// <summary>
        /// Null until reinitializeKablok runs.
        /// </summary>
        public Environment THE_USER_ENVIRONMENT;

        public Globals() { }

        /// <summary>Builds a fresh THE_USER_ENVIRONMENT holding the core primitives.</summary>
        public void reinitializeKablok()
        {
            // The builtins are installed before the static fields are set, so actualenv only ever
            // receives an environment that already holds them; if install throws, the statics keep
            // their previous values.
            THE_USER_ENVIRONMENT = new Environment();
            Builtins.install(THE_USER_ENVIRONMENT, this);
            actualglobals = this;
            actualenv = THE_USER_ENVIRONMENT;
        }
    }

    /// <summary>
    /// What a procedure returns when its arguments match none of its rules: the empty stream
    /// when every solution is wanted (exp is callxoperator), exp itself when it is another
    /// symbol, and otherwise OutOfTheLanguageException.
    /// </summary>
    internal static class ApplyProtocol
    {
        /// <summary>
        /// Obtained through SymbolTable so it can be compared with == against the exp a caller
        /// passes in.
        /// </summary>
        public static readonly SymbolAtom CallX = SymbolTable.getSymbol("callxoperator");

        /// <summary>Passed to clauses to learn that they did not match; never interned.</summary>
        public static readonly SymbolAtom NoMatch = new SymbolAtom("#<no-match>");

        /// <summary>
        /// Worked cases: exp CallX gives the empty stream, exp NoMatch is returned unchanged, and
        /// exp null, as passed by Interpreter.eval, throws.
        /// </summary>
        public static Flowable noMatch(Flowable exp)
        {
            if (exp == CallX)
                return KStream.theEmptyStream;
            // This branch lets MethodAtom detect a failed clause: the NoMatch it passes in comes
            // back as the result.
            if (exp is SymbolAtom)
                return exp;
            throw new OutOfTheLanguageException(exp);
        }
    }

    /// <summary>
    /// A procedure made of several rule closures registered under one name; the latest registered
    /// is tried first, falling back to the earlier ones, and the first that matches gives the result.
    /// When every solution is wanted, the solutions of all clauses are concatenated in that order.
    /// </summary>
    [Serializable]
    internal sealed class MethodAtom : ClosureAtom
    {
        private readonly List<ClosureAtom> clauses;

        private MethodAtom(List<ClosureAtom> clauses) { this.clauses = clauses; }

        /// <summary>
        /// True only for rule closures; constructors, properties, native closures and source
        /// lambdas are not treated as clauses.
        /// </summary>
        public static bool isClause(Flowable v)
        {
            return v is ClosureAtom && !(v is TypeConstructor) && !(v is Property) && !(v is NativeClosureAtom) && !(v is LambdaClosure);
        }

        /// <summary>
        /// Builds a new list rather than mutating existing, so the earlier MethodAtom stays valid.
        /// Example: existing A, add B gives [B, A], then add C gives [C, B, A]. A non-method
        /// existing value must be a ClosureAtom or the cast throws.
        /// </summary>
        public static Flowable addClause(Flowable existing, ClosureAtom clause)
        {
            List<ClosureAtom> list = new List<ClosureAtom>();
            if (existing is MethodAtom)
                list.AddRange(((MethodAtom)existing).clauses);
            else
                list.Add((ClosureAtom)existing);
            list.Insert(0, clause);
            return new MethodAtom(list);
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // When all solutions are wanted, every clause runs instead of stopping at the first
            // match.
            if (exp == ApplyProtocol.CallX)
                return allSolutions(0, args, exp, globals);
            foreach (ClosureAtom clause in clauses)
            {
                Flowable r;
                try
                {
                    // NoMatch is passed as exp so that a clause which does not match reports it,
                    // either by returning NoMatch or by throwing with NoMatch.
                    r = clause.apply(args, ApplyProtocol.NoMatch, globals);
                }
                catch (OutOfTheLanguageException e)
                {
                    // A null exp in the exception is also treated as a miss; any other
                    // OutOfTheLanguageException belongs to the caller and is rethrown.
                    if (e.exp == ApplyProtocol.NoMatch || e.exp == null)
                        continue;
                    throw;
                }
                if (r != ApplyProtocol.NoMatch)
                    return r;
            }
            // Every clause missed, so the caller's own exp decides the outcome; for a call from
            // Interpreter.eval exp is null and this throws.
            return ApplyProtocol.noMatch(exp);
        }

        /// <summary>
        /// Clause i's solutions come first, and the remaining clauses are wrapped in a delegate so
        /// append can defer them. Each clause receives CallX, so a clause that does not match
        /// contributes the empty stream. The recursion depth grows with the clause count.
        /// </summary>
        private Flowable allSolutions(int i, Compound args, Flowable exp, Globals globals)
        {
            if (i >= clauses.Count)
                return KStream.theEmptyStream;
            return StreamUtils.append(clauses[i].apply(args, exp, globals), () => allSolutions(i + 1, args, exp, globals));
        }

        /// <summary>
        /// Each clause is copied against env and the newest-first order is kept.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            List<ClosureAtom> list = new List<ClosureAtom>();
            foreach (ClosureAtom c in clauses)
                list.Add(c.getcopy(env));
            return new MethodAtom(list);
        }

        public override string ToString() { return "#<method of " + clauses.Count + " clauses>"; }
    }

    /// <summary>
    /// Several properties registered under one type name: an expression has the type when any of
    /// them gives it a frame. The latest registered is tried first, and the first that matches
    /// gives the result.
    /// </summary>
    [Serializable]
    internal sealed class PropertyAlternatives : Property
    {
        private readonly List<Property> alternatives;

        /// <summary>
        /// Type, env and globals are taken from the newest alternative, at index 0.
        /// </summary>
        private PropertyAlternatives(List<Property> alternatives)
        {
            this.alternatives = alternatives;
            type = alternatives[0].type;
            env = alternatives[0].env;
            globals = alternatives[0].globals;
        }

        /// <summary>
        /// Works like MethodAtom.addClause: a new list with added at index 0, leaving existing
        /// untouched.
        /// </summary>
        public static Property add(Property existing, Property added)
        {
            List<Property> list = new List<Property>();
            if (existing is PropertyAlternatives)
                list.AddRange(((PropertyAlternatives)existing).alternatives);
            else
                list.Add(existing);
            list.Insert(0, added);
            return new PropertyAlternatives(list);
        }

        /// <summary>
        /// The empty stream marks failure. The first non-empty result is returned on its own, so
        /// later alternatives are not merged into it.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            foreach (Property p in alternatives)
            {
                Flowable r = p.smatch(exp, env, globals);
                if (r != KStream.theEmptyStream)
                    return r;
            }
            return KStream.theEmptyStream;
        }

    }

    /// <summary>A procedure written in source text: its parameters are bound like an mmpat pattern.</summary>
    [Serializable]
    internal sealed class LambdaClosure : ClosureAtom
    {
        private readonly Sexp parameters;
        /// <summary>
        /// The forms after the parameter list, run in order by evalSequence.
        /// </summary>
        private readonly Compound body;
        private readonly string name;

        public LambdaClosure(Sexp parameters, Compound body, Environment env, string name) : base(env)
        {
            this.parameters = parameters;
            this.body = body;
            this.name = name;
        }

        /// <summary>
        /// exp is ignored, so the no-match protocol never applies here. The arguments are bound in
        /// the environment the closure captured, which gives lexical scope.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            return Interpreter.evalSequence(body, MUtils.mmpat(parameters, args, env), globals);
        }

        public override string ToString() { return "#<procedure " + (name ?? "lambda") + ">"; }
    }

    /// <summary>Evaluates Kablok source text: the special forms and procedure application.</summary>
    internal static class Interpreter
    {
        /// <summary>
        /// Special forms are recognized by comparing the form's head with these symbols using ==.
        /// </summary>
        public static readonly SymbolAtom Quote = SymbolTable.getSymbol("quote");
        public static readonly SymbolAtom If = SymbolTable.getSymbol("if");
        public static readonly SymbolAtom Define = SymbolTable.getSymbol("define");
        public static readonly SymbolAtom Set = SymbolTable.getSymbol("set!");
        public static readonly SymbolAtom Lambda = SymbolTable.getSymbol("lambda");
        public static readonly SymbolAtom Begin = SymbolTable.getSymbol("begin");
        public static readonly SymbolAtom Let = SymbolTable.getSymbol("let");
        public static readonly SymbolAtom And = SymbolTable.getSymbol("and");
        public static readonly SymbolAtom Or = SymbolTable.getSymbol("or");
        public static readonly SymbolAtom Cond = SymbolTable.getSymbol("cond");
        public static readonly SymbolAtom Else = SymbolTable.getSymbol("else");
        public static readonly SymbolAtom Rest = SymbolTable.getSymbol(".");

        /// <summary>Reads all of source (so a malformed text evaluates nothing), then evaluates each expression.</summary>
        public static Flowable evaluateText(string source, Environment env, Globals globals)
        {
            // Empty source gives Compound.nil; otherwise the result is the fully forced value of
            // the last expression.
            Flowable result = Compound.nil;
            foreach (Sexp x in new Reader(source).readAll())
                result = eval(x, env, globals).forceAllSolutions();
            return result;
        }

        public static Flowable eval(Sexp x, Environment env, Globals globals)
        {
            if (x is SymbolAtom)
                return env.lookupVariable((SymbolAtom)x);
            // Non-symbol atoms and the empty list evaluate to themselves.
            if (!(x is Compound) || x == Compound.nil)
                return x;
            Compound form = (Compound)x;
            Sexp op = form.car;
            if (op == Quote)
                return arg(form, 1);
            if (op == If)
            {
                if (value(arg(form, 1), env, globals) != Globals.FALSE)
                    return eval(arg(form, 2), env, globals);
                // For (if c a), form.cdr.cdr.cdr is nil, so a false test gives FALSE; arg(form, 3)
                // would throw here.
                return form.cdr.cdr.cdr == Compound.nil ? Globals.FALSE : eval(arg(form, 3), env, globals);
            }
            if (op == Define)
            {
                Sexp target = arg(form, 1);
                // (define (f x y) e1 e2) defines f as a LambdaClosure with parameters (x y) and
                // body (e1 e2). The closure captures env, so f can call itself once it is defined.
                if (target is Compound)
                {
                    Compound head = (Compound)target;
                    SymbolAtom name = (SymbolAtom)head.car;
                    return env.defineVariable(name, new LambdaClosure(parameters(head.cdr), form.cdr.cdr, env, name.getName()));
                }
                // (define x e) binds x to the first solution of e.
                return env.defineVariable(symbol(target), value(arg(form, 2), env, globals));
            }
            if (op == Set)
                return env.setVariable(symbol(arg(form, 1)), value(arg(form, 2), env, globals));
            if (op == Lambda)
                return new LambdaClosure(parameters(arg(form, 1)), form.cdr.cdr, env, null);
            if (op == Begin)
                return evalSequence(form.cdr, env, globals);
            if (op == Let)
            {
                Frame f = PairFrame.nil;
                // Each value is evaluated in the outer env, so a let binding cannot see the other
                // bindings; only the body runs in the adjoined frame.
                for (Compound b = (Compound)arg(form, 1); b != Compound.nil; b = b.cdr)
                {
                    Compound pair = (Compound)b.car;
                    f = f.addBinding(new Binding(symbol(pair.car), value(pair.cdr.car, env, globals)));
                }
                return evalSequence(form.cdr.cdr, env.adjoin(f), globals);
            }
            if (op == And)
            {
                // With no operands the result is TRUE; otherwise it is FALSE at the first false
                // operand or the last operand's value.
                Flowable r = Globals.TRUE;
                for (Compound c = form.cdr; c != Compound.nil; c = c.cdr)
                    if ((r = value(c.car, env, globals)) == Globals.FALSE)
                        break;
                return r;
            }
            if (op == Or)
            {
                // Returns the first operand that is not FALSE, skipping the rest.
                for (Compound c = form.cdr; c != Compound.nil; c = c.cdr)
                {
                    Sexp r = value(c.car, env, globals);
                    if (r != Globals.FALSE)
                        return r;
                }
                return Globals.FALSE;
            }
            if (op == Cond)
            {
                for (Compound c = form.cdr; c != Compound.nil; c = c.cdr)
                {
                    Compound clause = (Compound)c.car;
                    // An else clause matches without a test. A matching clause with no body
                    // evaluates an empty sequence and gives Compound.nil.
                    if (clause.car == Else || value(clause.car, env, globals) != Globals.FALSE)
                        return evalSequence(clause.cdr, env, globals);
                }
                return Globals.FALSE;
            }
            // The operator is evaluated first, then the operands left to right, each reduced to
            // its first solution. The null exp makes a procedure that matches no rule throw
            // instead of returning a value.
            Sexp procedure = value(op, env, globals);
            List<Sexp> args = new List<Sexp>();
            for (Compound c = form.cdr; c != Compound.nil; c = c.cdr)
                args.Add(value(c.car, env, globals));
            return procedure.apply(Compound.list(args.ToArray()), null, globals);
        }

        /// <summary>
        /// An empty body gives Compound.nil. Every result but the last is forced so its effects
        /// happen in order; the last is returned unforced for the caller to consume.
        /// </summary>
        public static Flowable evalSequence(Compound body, Environment env, Globals globals)
        {
            Flowable result = Compound.nil;
            for (Compound c = body; c != Compound.nil; c = c.cdr)
            {
                result = eval(c.car, env, globals);
                if (c.cdr != Compound.nil)
                    result.forceAllSolutions();
            }
            return result;
        }

        /// <summary>The first solution of x; an expression without solutions is an error here.</summary>
        private static Sexp value(Sexp x, Environment env, Globals globals)
        {
            // A null head means eval produced no solution.
            Sexp v = eval(x, env, globals).getHead();
            if (v == null)
                throw new UnknownErrorException("No value: " + x);
            return v;
        }

        /// <summary>
        /// arg(form, 0) is the operator. Example: arg((if c a), 3) takes three cdr steps, reaches
        /// nil on the third and throws.
        /// </summary>
        private static Sexp arg(Compound form, int i)
        {
            Compound c = form;
            for (int k = 0; k < i; k++)
            {
                c = c.cdr;
                if (c == Compound.nil)
                    throw new UnknownErrorException("Malformed " + form.car + " form: " + form);
            }
            return c.car;
        }

        private static SymbolAtom symbol(Sexp x)
        {
            if (!(x is SymbolAtom))
                throw new UnknownErrorException("Symbol expected: " + x);
            return (SymbolAtom)x;
        }

        /// <summary>
        /// A lone symbol is returned as it is; for a list, each element must be a symbol or symbol
        /// throws.
        /// </summary>
        private static Sexp parameters(Sexp p)
        {
            if (p is SymbolAtom)
                return p;
            for (Compound c = (Compound)p; c != Compound.nil; c = c.cdr)
                symbol(c.car);
            return p;
        }
    }
}
