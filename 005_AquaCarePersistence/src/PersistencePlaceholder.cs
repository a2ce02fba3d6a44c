/*
 * Declares an empty public class with no members in this namespace.
 */
namespace AquaCare.Persistence;

public class PersistencePlaceholder
{
}
