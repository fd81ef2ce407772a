/*
 * Declares an empty marker interface, which the tests require housing models to implement.
 */
namespace Models.Base
{
    public interface IAuditModel
    {
    }
}
