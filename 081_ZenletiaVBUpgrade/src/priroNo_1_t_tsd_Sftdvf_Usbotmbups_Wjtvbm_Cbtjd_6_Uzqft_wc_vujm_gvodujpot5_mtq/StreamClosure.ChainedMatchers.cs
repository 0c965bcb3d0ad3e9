/*
 * Matches parsed s-expressions against a fixed nested pattern and evaluates a few conditions for
 * the enclosing closure. Each matcher takes an expression and a frame of bindings built so far,
 * and returns a stream of frames: the empty stream means no match, and a frame means one match.
 * Functor checkers peel a compound whose head is a given symbol and pass its argument list to a
 * list matcher. The list matcher then either requires exactly one element or walks the list by
 * matching the head and chaining the tail through flatmap continuations. Bindings are added along
 * the way, and alternatives are merged with interleave.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

/// <summary>
/// Walks a non-empty argument list: the first element must satisfy m50612, and every frame it
/// yields is passed to continuation slot 5 together with the unmatched tail. Nil yields the empty
/// stream, so an empty list never matches here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50614(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // Only a non-nil list is split; car and cdr are read solely inside this branch.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                // The tail, environment and globals are packed into the continuation, so it can
                // match the rest against each frame that the head produced.
                return m50612(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Accepts only a list with exactly one element and binds z150613 to that element. For example, (x)
/// passes because it is non-nil and its cdr is nil, while () and (x y) both return the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50586(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                // The frame returned by addBinding is what comes back, so later matchers in the
                // chain can see the new binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150613,exp.car));
                return cframe;
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Succeeds only when exp is a compound headed by z150509, then matches that compound's argument
/// list with z150611.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50612(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // wfeFunctorCheckExpression returns null when the functor does not match. The non-null
            // result is reassigned to exp and then cast to Compound so that its cdr, the argument
            // list, can be taken.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z150509))        != null)        {
                return z150611(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Requires exactly one argument and passes it to m50610; zero or several arguments give no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150611(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                return m50610(exp.car,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Peels a compound headed by z149757 and hands its arguments to z150609.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50610(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z149757))        != null)        {
                return z150609(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Walks a non-empty list: the head must match z150603, and each resulting frame goes to
/// continuation slot 4 along with the tail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150609(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                return z150603(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Exactly-one-element guard that forwards the element to z150607, using the same test as z150611.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150587(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                return z150607(exp.car,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Peels a compound headed by m50608 and gives its whole argument list to m50606.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150607(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608))        != null)        {
                return m50606(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Passes the same list as both the expression and the segment start to m50604.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50606(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return m50604(exp,exp,cframe,env,globals);
        }
/// <summary>
/// Binds z150605 to a SegmentAtom that spans the whole argument list up to nil, so any number of
/// arguments, including none, is captured as a single segment value. The result is always the
/// extended frame and never the empty stream. Once the functor check has passed, this step cannot
/// fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50604(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150605,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
/// <summary>
/// Peels a compound headed by m49768 and walks its arguments with m50602. m50598 checks the same
/// functor but applies a different argument layout.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150603(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m49768))        != null)        {
                return m50602(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Matches the head of a non-empty list with m50598 and chains the tail through continuation slot 3
/// for each frame produced.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50602(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                return m50598(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Exactly-one-element guard that forwards the element to z150601.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50588(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                return z150601(exp.car,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Peels a compound headed by z149749 and checks its arguments with m50600.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150601(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z149749))        != null)        {
                return m50600(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Succeeds only for a one-element list whose element equals the keyword z150599, and then returns
/// the frame unchanged. Nothing is bound, because the literal keyword carries no information for
/// later matchers.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50600(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // The || chain short-circuits, so exp.car is read only after nil has been ruled out.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(Keywords.z150599))))         {
                return cframe;
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Peels a compound headed by m49768, the same functor as z150603, but expects exactly two
/// arguments, which z150597 checks.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50598(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m49768))        != null)        {
                return z150597(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Expects exactly two arguments: it binds m49676 to the first, then requires the remainder to hold
/// exactly one element, which goes to m50596. For example, (a b) binds a and matches b, (a) fails
/// at the second check, and (a b c) fails because the remainder has a non-nil cdr.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150597(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                // The binding is added before the second argument is checked. If that check fails,
                // the empty stream is returned and this extended frame is simply dropped.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676,exp.car));
                // Moves past the bound first argument so that the guard below tests only what
                // follows it.
                exp = exp.cdr;
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                return m50596(exp.car,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Peels a compound headed by z149749 and sends its arguments to z150595.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50596(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z149749))        != null)        {
                return z150595(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Exactly-one-element guard that forwards the element to z150591.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150595(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                return z150591(exp.car,cframe,env,globals);
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Tries alternatives: z150593 is evaluated now, and a second branch is deferred in promise slot 2.
/// Both receive the same expression and the frame as it was on entry.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150591(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // The incoming frame is saved before any branch runs, so the deferred branch does not
            // depend on what the first branch did.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
            result = z150593(exp,cframe,env,globals);
            // interleave merges the immediate results with those the promise yields when forced,
            // so neither branch can starve the other.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,new object[]{exp,savedFrame,env,globals}));
        }
/// <summary>
/// Matches only when exp equals the keyword m50590, and returns the frame unchanged; any other
/// value gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50594(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp.equalp(Keywords.m50590)))         {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
/// <summary>
/// Matches only when exp equals the keyword z150589. Like m50594, it adds no binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150593(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!(exp.equalp(Keywords.z150589)))         {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
/// <summary>
/// Starts from the empty PairFrame instead of taking a frame from the caller, so it can open a
/// match. A one-element list binds z150561 to its element and yields that new frame; any other
/// length yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150581(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))         {
                frame =  frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150561,exp.car));
                return frame;
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
/// <summary>
/// Guard that returns FALSE unless both variables z150579 and m50578 currently hold FALSE. Only in
/// that case does it examine m49762 through continuation slot 1. If that yields FALSE, the result
/// is FALSE. Otherwise it calls the value bound to ApplySymbol on the list formed from the values
/// of m50574 and z150561, with a null second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150573(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstUnset;
            // Negates the variable: a FALSE head sets firstUnset to TRUE, and any other head sets
            // it to FALSE.
            if (env.lookupVariable(SymbolCatalog.z150579).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)        {
                firstUnset = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else             {
                firstUnset = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            if (firstUnset.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)         {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondUnset;
                // m50578 is looked up only when the first test has passed, so its value is never
                // read otherwise.
                if (env.lookupVariable(SymbolCatalog.m50578).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)             {
                    secondUnset = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

                }
                else                 {
                    secondUnset = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                if (secondUnset.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)                 {
                    // Only the head of the flatmapped stream is compared with FALSE. crossCons
                    // builds the argument list in the order m50574 and then z150561, ending in
                    // nil.
                    return env.lookupVariable(SymbolCatalog.m49762).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{env,globals}))
                     .getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m50574).crossCons(env.lookupVariable(SymbolCatalog.z150561).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
                }
                else                 {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
            else             {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
/// <summary>
/// Takes a condition value that must already be constant. A symbolic value throws, FALSE moves on
/// to the value of z150577 through continuation slot 0, and any other value is returned as it is,
/// ending the chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150575(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (arg.symbolicP())         {
                // A symbolic argument cannot be tested against FALSE, so evaluation stops with an
                // exception instead of guessing a branch.
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Compared by reference with the Globals.FALSE instance, not by equalp.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)         {
                return env.lookupVariable(SymbolCatalog.z150577).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{env,globals}));
            }
            else             {
                return arg;
            }
        }
/// <summary>
/// Final step of a condition chain: it applies the same symbolic check as z150575 and then returns
/// the argument. FALSE comes back as Globals.FALSE, and any other value comes back as itself.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50576(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // The symbolic check comes first, so even a symbolic value that would otherwise pass
            // through raises the same exception.
            if (arg.symbolicP())         {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)         {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else             {
                return arg;
            }
        }
    }
}
