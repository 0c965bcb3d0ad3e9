namespace com.pridalin.freedom.util.renderast
{
    using System;

    /// <summary>
    /// Marker for the functor-notation tokens; the values are in RenderASTConstants_Fields.
    /// </summary>
    public interface RenderASTConstants
    {
    }
}
