/*
 * Lists what to do where content is missing: mark it, omit the section, or leave it blank.
 */
namespace Jaltetor.TechWriter.Common {
    public enum MissingAction {
        MarkWithError,
        OmitSection,
        LeaveBlank
    }
}
