using NationalInstruments.UI;

namespace UpgradeHelpers.CWUIControls
{
    public partial class CWGraph
    {
        /// <summary>
        /// Raises AnnotationsChange for the annotation being dragged (ContextAnno): its index in the
        /// visible graph's Annotations (-1 when none is held), the part dragged (0, the caption, the
        /// only part DragAnnotationCaption mode moves), whether it is a range annotation, and
        /// whether the drag is still going on.
        /// </summary>
        private void OnAnnotationChange(object sender, bool tracking)
        {
            if (AnnotationsChange != null)
            {
                XYAnnotation annotation = ContextAnno as XYAnnotation;
                int index = annotation == null ? -1 : Annotations.IndexOf(annotation);
                AnnotationsChange(sender, new AnnotationsChangeEventArgs(index, 0, ContextAnno is XYRangeAnnotation, tracking));
            }
        }
    }
}
