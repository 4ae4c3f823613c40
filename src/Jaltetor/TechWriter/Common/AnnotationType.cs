/*
 * Lists the kinds of annotation, from None through Title, Description, Remarks and Example.
 */
namespace Jaltetor.TechWriter.Common {
    public enum AnnotationType {
        None,
        Title,
        Description,
        Remarks,
        Example
    }
}
